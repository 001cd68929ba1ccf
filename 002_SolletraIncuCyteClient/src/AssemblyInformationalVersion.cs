namespace Solletra.IncuCyte.Client
{
    /// <summary>
    /// The client's version as text, the one IncuCyteClientAssemblyVersion gives.
    /// </summary>
    public static class AssemblyInformationalVersion
    {
        public static string ClientVersionString
        {
            get { return IncuCyteClientAssemblyVersion.GetVersion().ToString(); }
        }
    }
}
