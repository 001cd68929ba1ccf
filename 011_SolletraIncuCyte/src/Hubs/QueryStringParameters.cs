namespace Solletra.IncuCyte.Hubs {

    /// <summary>
    /// These are parameters for the QueryString to send to any Spring Connection url.
    /// </summary>

    public class QueryStringParameters {

        /// <summary>
        /// IC project file is locked when navigating to the editor. We will pass in this parameter for any open() call for any JSProxy.
        /// </summary>
        public const string ConsoleUserMode = "consoleUserMode";
    }
}
