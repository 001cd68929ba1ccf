namespace Solletra.IncuCyte.Drawing.DeepView
{
    /// <summary>
    /// Creates the DeepView engine over the native engine (MivoVio's DvEngineInterop), as the desktop
    /// program's deep views and exports ask for it.
    /// </summary>
    public class DvEngineFactory : IDvEngineFactory
    {
        public IDvEngine Create(DvVesselDescription desc, DvResourceLimits limits, IDvTender tender)
        {
            return new MivoVio.DeepView.DvEngineInterop(desc, limits, tender);
        }
    }
}
