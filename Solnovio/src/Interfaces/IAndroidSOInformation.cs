/*
 * Platform check for whether Android is Oreo or later.
 */
namespace SolnoVio.Interfaces
{
    public interface IAndroidSOInformation
    {
        bool IsOreoVersionOrHigher();
    }
}
