/*
 * Prefixes a form's caption with a build description, taken from a settings override when one is
 * set and otherwise from the product version; failures are only traced.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Manufacturing
{
	public static class ConfigFormsExtensions
	{
		public static void SetConfigFormText(this Form f)
		{
			try
			{
				var desc = !string.IsNullOrEmpty(Settings.Default.Config_BuildDescriptionOverride) ? Settings.Default.Config_BuildDescriptionOverride
					: new IncuCyteVersion(Application.ProductVersion).Description;
				// A caption "Setup" with description "D" becomes "D - Setup - D".
				f.Text = string.Format("{0} - {1} - {0}", desc, f.Text);
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
			}
		}
	}
}
