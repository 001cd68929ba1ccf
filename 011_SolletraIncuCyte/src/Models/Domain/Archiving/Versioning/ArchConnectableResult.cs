/*
 * Holds an ArchConnectResultValue together with Title, Text and Details strings, each a plain
 * field-backed property with no validation; a new instance has null strings and Value at its
 * type's default.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Versioning
{
	public class ArchConnectableResult
	{
		private string _title;
		private string _text;
		private string _details;
		private ArchConnectResultValue _value;

		public ArchConnectableResult()
		{
		}

		public string Text
		{
			get
			{
				return _text;
			}

			set
			{
				_text = value;
			}
		}

		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				_title = value;
			}
		}

		public string Details
		{
			get
			{
				return _details;
			}

			set
			{
				_details = value;
			}
		}

		public ArchConnectResultValue Value
		{
			get
			{
				return _value;
			}

			set
			{
				_value = value;
			}
		}
	}
}
