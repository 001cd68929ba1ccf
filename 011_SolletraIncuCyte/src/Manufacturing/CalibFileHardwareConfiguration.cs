using Solletra.IncuCyte.Properties;

namespace Solletra.IncuCyte.Manufacturing
{
	public class CalibFileHardwareConfiguration
	{
		private static string HardwareConfigDescKeyword {
			get { return Settings.Default.Config_CalibFileKey_HardwareConfigDesc; }
		}

		/// <summary>
		/// Expects a line of the form "// &lt;keyword&gt; id -- short -- long". Any other section
		/// count or a non-integer id leaves IsValid false, with ID and descriptions unset.
		/// </summary>
		public CalibFileHardwareConfiguration(string line)
		{
			// get rid of the exacutable command keyword
			line = line.Replace("// " + HardwareConfigDescKeyword, string.Empty);
			
			// now there should be three sections
			// 1. the integer id
			// 2. the short description
			// 3. the long description
			string[] sections = line.Split(new string[] { "--" }, System.StringSplitOptions.None);

			// A description holding "--" adds sections and makes the line invalid.
			if (sections.Length != 3) {
				IsValid = false;
				return;
			}

			int foundID;
			if (!int.TryParse(sections[0].Trim(), out foundID)) {
				IsValid = false;
				return;
			}
			ID = foundID;

			ShortDescription = sections[1].Replace("--", string.Empty).Trim();
			LongDescription = sections[2].Replace("--", string.Empty).Trim();

			IsValid = true;
		}

		public int ID {
			get;
			set;
		}

		public string ShortDescription {
			get;
			set;
		}

		public string LongDescription {
			get;
			set;
		}

		public bool IsValid {
			get;
			set;
		}
	}
}
