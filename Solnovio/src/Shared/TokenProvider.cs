/*
 * Supplies chat tokens. GetTokenWithLastIdentityUsed passes the stored lastIdentityUsed value to
 * GetToken, and GetToken returns a fixed string whatever identity it receives.
 */
using System;
using System.Threading.Tasks;
using SolnoVio.Implementations;
using SolnoVio.Interfaces;

namespace Solnovio.Shared
{
    public class TokenProvider
    {
        readonly IOperations operServices = new Operations();

        private string lastIdentityUsed;

        public TokenProvider()
        {
        }

        public async Task<string> GetTokenWithLastIdentityUsed()
        {
            return await GetToken(lastIdentityUsed);
        }

        /// <summary>
        /// Returns the same literal for every identity, null included, and completes synchronously
        /// although it is declared async.
        /// </summary>
        public async Task<string> GetToken(string identity)
        {
            return "Hola";
            

        }
    }
}
