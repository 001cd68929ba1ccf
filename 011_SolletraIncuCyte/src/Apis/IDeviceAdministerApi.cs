/*
 * Exposes only the accessor for setting the active objective.
 */
namespace Solletra.IncuCyte.Apis
{
    public interface IDeviceAdministerApi
    {
        ISetActiveObjectiveApi SetActiveObjectiveApi(); 
    }
}
