/*
 * Removes every plain space character from a string, leaving tabs and other whitespace untouched.
 */
namespace Syvitia.No.AltinnTransfer.Dal.DbToDtoAdapters
{
    internal class AdapterUtils
    {
        internal static string RemoveSpaces(string stringToClean)
        {
            return stringToClean.Replace(" ", "");
        }
    }
}
