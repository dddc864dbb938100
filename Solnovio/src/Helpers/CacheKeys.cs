/*
 * Each key equals its own field name via nameof, so the User entry is stored under "User".
 */
using SolnoVio.Models;

namespace SolnoVio.Helpers
{
    public static class CacheKeys
    {
        public static readonly string User = nameof(User);
        public static readonly string AppConfig = nameof(AppConfig);
        public static readonly string Plans = nameof(Plans);
        public static readonly string Protocols = nameof(Protocols);
    }
}
