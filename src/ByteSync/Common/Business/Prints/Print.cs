/*
 * Pairs a reference string with a state; comparisons use only the reference and ignore the state.
 */
using System;
using System.Text.Json.Serialization;
using ByteSync.Common.Business.Sessions;

namespace ByteSync.Common.Business.Prints;

public class Print
{
    public Print(string reference) : this(reference, PrintState.Unknown)
    {
    }
    
    public Print(string reference, PrintState printState) 
    {
        Reference = reference;
        State = printState;
    }

    public string Reference { get; set; }
        
    public PrintState State { get; set; }

    /// <summary>
    /// Two null references count as equal. A null comparedPrint throws, because its Reference is
    /// read in both branches.
    /// </summary>
    public bool IsEqualTo(Print comparedPrint)
    {
        bool result;
            
        if (Reference == null)
        {
            result = comparedPrint.Reference == null;
        }
        else
        {
            result = Reference.Equals(comparedPrint.Reference);
        }

        return result;
    }

    /// <summary>
    /// String == gives the same result as IsEqualTo, including when both references are null.
    /// </summary>
    public bool IsSameData(Print print)
    {
        return Reference == print.Reference;
    }
}
