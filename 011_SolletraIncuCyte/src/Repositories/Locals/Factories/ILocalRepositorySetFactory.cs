/*
 * Creates a LocalRepositorySet through one factory method.
 */
namespace Solletra.IncuCyte.Repositories.Locals.Factories
{
    public interface ILocalRepositorySetFactory
    {
        LocalRepositorySet CreateLocalRepositorySet();
    }
}
