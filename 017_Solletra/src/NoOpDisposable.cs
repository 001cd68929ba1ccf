/*
 * A DisposableBase subclass that adds no resources or disposal work.
 */
namespace Solletra
{
  public class NoOpDisposable : DisposableBase
  {
    public NoOpDisposable()
    {
    }
  }
}
