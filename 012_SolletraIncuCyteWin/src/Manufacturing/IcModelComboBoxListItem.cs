/*
 * Wraps a non-null IcModel for combo-box display; ToString shows the build type value, a dash and
 * the model's short name.
 */
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Models;

namespace Solletra.IncuCyte.Win.Manufacturing
{
	public class IcModelComboBoxListItem
	{
		public IcModelComboBoxListItem(IcModel val)
		{
			SnAssert.NotNull(val);
			Model = val;
		}

		public IcModel Model { get; }

		public override string ToString() => string.Format("{0} - {1}", Model.BuildType.TypeCode.ToValue(), Model.ShortName);
	}
}
