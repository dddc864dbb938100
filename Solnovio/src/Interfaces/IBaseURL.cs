/*
 * Returns a base URL string from platform-specific code.
 */
namespace SolnoVio.Interfaces
{
    public interface IBaseUrl
    {
        string Get();
    }
}
