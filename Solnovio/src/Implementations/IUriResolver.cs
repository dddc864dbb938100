/*
 * Platform hook that opens the string passed as schemeoruri.
 */
namespace SolnoVio.Implementations
{
    public interface IUriResolver
    {
        void Open(string schemeoruri);
    }
}
