namespace Solletra.IncuCyte.Apis.Implementations
{
    /// <summary>
    /// The session's API object taken whole (ApiImpl), for services that reach past IApiSet.
    /// </summary>
    public interface IApiImpl : IApiSet
    {
    }
}
