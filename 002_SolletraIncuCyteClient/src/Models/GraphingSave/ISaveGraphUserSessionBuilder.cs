/*
 * Fluent builder: SetGraphSaveService and Connect both return the builder, so calls chain,
 * alongside read-only User and UserPrefs.
 */
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingSave;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    public interface ISaveGraphUserSessionBuilder
    {
        User User { get; }

        IncuCyteUserPreferences UserPrefs { get; }

        ISaveGraphUserSessionBuilder SetGraphSaveService(IGraphSaveService graphSaveService);

        ISaveGraphUserSessionBuilder Connect();
    }
}
