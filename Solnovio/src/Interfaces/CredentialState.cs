/*
 * Four credential states: Authorized, Revoked, NotFound and Unknown.
 */
namespace SolnoVio.Interfaces
{
    public enum CredentialState
    {
        Authorized,

        Revoked,

        NotFound,

        Unknown
    }

    
}
