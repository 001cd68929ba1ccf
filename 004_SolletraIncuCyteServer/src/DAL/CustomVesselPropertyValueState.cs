/*
 * Vessel value row; adds no members and forwards all arguments to its base.
 */
namespace Solletra.IncuCyte.Server.DAL
{
  public class CustomVesselPropertyValueState : CustomPropertyValueStateBase
  {
    public CustomVesselPropertyValueState( int vesselID, string name, int columnID ) : base( vesselID, name, columnID )
    {
    }
  }
}
