/*
 * Steps a description through formatters ordered from longest text to shortest. Value formats with
 * the current formatter, and each UseFewerCharacters call moves to the next one, returning false
 * once none remain. The list must start with a non-null formatter.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public abstract class VariableWellItemDescription : WellItemDescription
    {
        private IWellItemDescriptionFormatter _previous;

        public VariableWellItemDescription(List<IWellItemDescriptionFormatter> formatters)
        {
            SnAssert.NotNull(formatters);

            FormatEnumerator = formatters.GetEnumerator();
            FormatEnumerator.MoveNext();
            _previous = FormatEnumerator.Current;
            SnAssert.NotNull(FormatEnumerator.Current);
        }

        public override String Value
        {
            get
            {
                if (FormatEnumerator.Current == null)
                    return _previous.Format();
                else
                    return FormatEnumerator.Current.Format();
            }
        }

        public override bool UseFewerCharacters()
        {
            if (FormatEnumerator.Current != null)
                _previous = FormatEnumerator.Current;

            // Remembers the current formatter before advancing, so Value can fall back to it once
            // Current becomes null past the end of the list.
            return FormatEnumerator.MoveNext();
        }

        protected IEnumerator<IWellItemDescriptionFormatter> FormatEnumerator { get; private set; }
    }
}
