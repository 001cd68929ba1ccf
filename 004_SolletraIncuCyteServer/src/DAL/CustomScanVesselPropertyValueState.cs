/*
 * Scan-vessel value row; adds no members and forwards all arguments to its base.
 */
namespace Solletra.IncuCyte.Server.DAL
{
  public class CustomScanVesselPropertyValueState : CustomPropertyValueStateBase
  {
    public CustomScanVesselPropertyValueState( int vesselID, string name, int columnID ) : base( vesselID, name, columnID )
    {
    }
  }
}
