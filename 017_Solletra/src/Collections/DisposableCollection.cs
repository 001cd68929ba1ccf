using System;
using System.Collections.Generic;

namespace Solletra.Collections
{
    /// <summary>
    /// Disposables owned together: disposing the collection disposes each item, last added first,
    /// and empties it. Removing an item gives up ownership without disposing it.
    /// </summary>
    public class DisposableCollection : List<IDisposable>, IDisposable
    {
        public void Dispose()
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                this[i]?.Dispose();
            }
            Clear();
        }
    }
}
