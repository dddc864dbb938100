using System;

namespace SolnoVio.Helpers
{
    /// <summary>
    /// Errors whose Message is shown to the user as it is.
    /// </summary>
    public static class MelvetoException
    {
        public static readonly Exception NoConection = new Exception("Necesitas una conexión a internet para continuar, revisa tu conexión e intenta de nuevo");
        public static readonly Exception Generic2 = new Exception("Por el momento no pudimos completar la operación, intenta de nuevo más tarde");
    }

    /// <summary>
    /// The same errors under the other name.
    /// </summary>
    public static class MclubException
    {
        public static readonly Exception NoConection = MelvetoException.NoConection;
        public static readonly Exception Generic2 = MelvetoException.Generic2;
    }
}
