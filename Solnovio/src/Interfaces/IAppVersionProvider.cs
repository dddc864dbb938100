/*
 * Exposes the app's version as a read-only string.
 */
namespace SolnoVio.Interfaces
{
    public interface IAppVersionProvider
    {
        string AppVersion { get; }
    }
}
