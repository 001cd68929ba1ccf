namespace Solletra.Collections.Iterators
{
    public interface IIncrementer
    {
        void Increment();
    }

    /// <summary>
    /// A counter that starts over at 0 on reaching its maximum.
    /// </summary>
    public interface IWrappingIncrementer : IIncrementer
    {
        bool HasWrapped { get; }
    }

    /// <summary>
    /// Told when the counter before it in a chain wraps.
    /// </summary>
    public interface IWrappedObserver
    {
        void HandleWrapped();
    }
}
