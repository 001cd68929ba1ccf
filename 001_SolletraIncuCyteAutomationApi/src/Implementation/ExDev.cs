namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public static class ExDev
    {
        static ExDev()
        {
#if DEBUG
            IsDebug = true;
#else
            IsDebug = false;
#endif
        }

        public static bool IsDebug { get; private set; }

        public const string DebugSymbol = "DEBUG";
    }
}
