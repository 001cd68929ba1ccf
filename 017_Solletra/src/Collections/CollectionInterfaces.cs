using System;

namespace Solletra.Collections
{
    public interface ITotalAndRemainingCount
    {
        int Total { get; }
        int Remaining { get; }
    }

    /// <summary>
    /// A span of values from Start to End.
    /// </summary>
    public interface IRange<T> where T : IComparable<T>
    {
        T Start { get; }
        T End { get; }
        bool IsInclusive { get; }
        bool Contains(T value);
    }
}
