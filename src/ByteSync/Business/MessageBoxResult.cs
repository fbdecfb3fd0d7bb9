/*
 * The answers a message box can give: OK, Yes, No or Cancel.
 */
namespace ByteSync.Business;

public enum MessageBoxResult
{
    OK,
    Yes,
    No,
    Cancel
}
