namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>
    /// A graph's data together with the vessel, user and customisations it is drawn for.
    /// </summary>
    public abstract class GraphDataBase
    {
        protected GraphDataBase(GraphSupportData supportData)
        {
            SupportData = supportData;
        }

        public GraphSupportData SupportData { get; }

        public abstract string GraphTitle { get; }
    }
}
