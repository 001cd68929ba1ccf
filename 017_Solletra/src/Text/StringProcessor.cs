/*
 * StringProcessor prefixes text with a settable prefix, and ToStringSourceAndProcessor pairs a
 * source object with such a processor so its ToString returns the processed text. Equality and
 * hashing of the pair follow the source alone; the processor plays no part.
 */
using System;

namespace Solletra.Text
{
	public class StringProcessor : IStringProcessor
	{
		private string _prefix;

		public StringProcessor()
			: this(null)
		{
		}

		public StringProcessor(string prefix)
		{
			_prefix = prefix;
		}

		public string Prefix { get { return _prefix; } set { _prefix = value; } }

		public string Process(string s)
		{
			// A null prefix formats as empty, so the text is returned as is.
			return string.Format("{0}{1}", Prefix, s);
		}
	}

	public class ToStringSourceAndProcessor
	{
		private Object _toStringSource;
		private IStringProcessor _processor;

		public ToStringSourceAndProcessor(Object toStringSource, IStringProcessor processor)
		{
			this.ToStringSource = toStringSource;
			this.Processor = processor;
		}

		public Object ToStringSource
		{
			get { return _toStringSource; }
			set
			{
				SnAssert.NotNull(value);
				_toStringSource = value;
			}
		}

		public IStringProcessor Processor
		{
			get { return _processor; }
			set
			{
				SnAssert.NotNull(value);
				_processor = value;
			}
		}

		public override string ToString()
		{
			return Processor.Process(ToStringSource.ToString());
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{ return false; }

			// When obj is also a wrapper, its wrapped object is compared, so two wrappers of
			// equal values are equal.
			ToStringSourceAndProcessor other = obj as ToStringSourceAndProcessor;
			// A bare object equal to the source also counts as equal, so a pair around "a" equals
			// "a".
			return ToStringSource.Equals(other != null ? other.ToStringSource : obj);
		}

		public override int GetHashCode()
		{
			return ToStringSource.GetHashCode();
		}
	}
}
