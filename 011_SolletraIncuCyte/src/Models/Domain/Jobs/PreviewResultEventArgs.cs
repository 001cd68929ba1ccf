/*
 * Event argument that carries one preview result, asserted non-null in the constructor and
 * read-only afterwards.
 */
using System;
using Solletra;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public class PreviewResultEventArgs : EventArgs
    {
        public PreviewResultEventArgs(PreviewResult aValue)
        {
            SnAssert.NotNull(aValue);
            Value = aValue;
        }
        public PreviewResult Value { get; private set; }
    }
}
