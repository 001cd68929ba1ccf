namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// Runs third-party setup at client start-up: the client adds nothing of its own to the
    /// shared IncuCyte setup.
    /// </summary>
    public static class IncuCyteClientInitializer
    {
        public static void Initialize3rdParty()
        {
            IncuCyteInitializer.Initialize3rdParty();
        }
    }
}
