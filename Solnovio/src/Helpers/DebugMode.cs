namespace SolnoVio.Helpers
{
    /// <summary>
    /// Values of App.DebugMode.
    /// </summary>
    public static class DebugMode
    {
        public const int DEV = 0;
        public const int UAT = 1;
        public const int PRODUCCION = 2;
    }
}
