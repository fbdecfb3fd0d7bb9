/*
 * Session options that can be combined as bit flags; for example, HashMode | KamikazeMode gives 6.
 */
using System;
using ByteSync.Common.Business.Synchronizations;

namespace ByteSync.Common.Business.Sessions;

[Flags]
public enum SessionSettings
{
    None = 0, 
    DetectBigInclusions = 1,
    KamikazeMode = 2,
    HashMode = 4,

    ShareConnectionIdentities = 8
}
