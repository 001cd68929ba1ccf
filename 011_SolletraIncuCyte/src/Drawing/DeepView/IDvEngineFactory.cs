/*
 * Builds an engine from a vessel description, resource limits and a tender.
 */
namespace Solletra.IncuCyte.Drawing.DeepView {

  public interface IDvEngineFactory {
    IDvEngine Create(DvVesselDescription desc, DvResourceLimits limits, IDvTender tender);
  }
}
