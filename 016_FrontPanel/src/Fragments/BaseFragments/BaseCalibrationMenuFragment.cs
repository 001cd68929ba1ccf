/*
 * Base for calibration menus. It supplies an empty default SetUpMenu, a blocking lookup of the
 * device configuration, and a dialog that refuses a named calibration.
 */
using Autofac;
using FrontPanel.Dialogs;
using FrontPanel.Fragments.BaseFragments;
using WebServices.DTO;
using WebServices.Interfaces;
using System.Threading.Tasks;

namespace FrontPanel.Fragments.BaseFragments
{
	public abstract class BaseCalibrationMenuFragment : BaseMenuFragment
	{
		protected override void SetUpMenu()
		{
		}

		private DashboardConfigurationDto ConfigurationDetails;
		private readonly IDashboardService DashService = App.Container.Resolve<IDashboardService>();
		/// <summary>
		/// Runs GetDeviceStatus on a pool thread and blocks until it finishes, so SetUpMenu gets
		/// the details synchronously. A failed call surfaces from Wait as an AggregateException.
		/// </summary>
		protected DashboardConfigurationDto GetConfigurationDetails()
		{
			Task.Run(async () =>
			{
				ConfigurationDetails = (await DashService.GetDeviceStatus()).ConfigurationDetails;
			}).Wait();
			return ConfigurationDetails;
		}
		/// <summary>
		/// The named calibration is formatted into the disabled-warning text. The dialog can't be
		/// cancelled and closes only through OK.
		/// </summary>
		protected void DenyCalibrations(int resourceStringID)
		{
			new ErrorDialogFragment(this)
				.SetTitle(Resource.String.DialogErrorTitle)
				.SetMessage(string.Format(Resources.GetString(Resource.String.CalibrationDisabledWarningText),
					Resources.GetString(resourceStringID)))
				.SetCancelable(false)
				.SetPositiveButton(Resource.String.DialogOKButton, null)
				.Show(Activity.FragmentManager, "ConfirmDialog");
		}
	}
}
