/*
 * Action screen that runs all tests. It reuses the calibration layout and picks its description
 * from the build type and edition once GetBuildConfiguration completes. The run itself is
 * IAllTestsService.RunTest with the confirm checkbox state.
 */
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.DTO;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tests
{
	public class AllTestsActionFragment : BaseActionFragment
	{
		private CheckBox _confirmTestsCheckbox;
		private readonly IAllTestsService _testsService = App.Container.Resolve<IAllTestsService>();

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
			_confirmTestsCheckbox = view.FindViewById<CheckBox>(Resource.Id.ConfirmTestsCheckbox);
			return view;
		}

		protected override int LayoutResourceId()
		{
			return Resource.Layout.CalibrationLayout;
		}

		protected override int GetHeaderTextResource()
		{
			return Resource.String.CalibrationAllText;
		}

		protected override void SetUpDescription(View view)
		{
			// The continuation runs whatever the task's outcome, and it sets the description on
			// the UI thread.
			GetBuildConfiguration().ContinueWith(
			 t => Activity.RunOnUiThread(() => { SetDescriptionText(); }));
		}
		private void SetDescriptionText()
		{
			// Automation is checked before the limited edition, so a build that is both gets the
			// single-vessel text.
			if (BuildType == BuildTypeCode.Automation)
			{
				_descriptionText.SetText(Resource.String.CalibrationAllSingleVesselDescriptionText);
			}
			else if (Edition == IcEditionCode.LimitedFeatures)
			{
				_descriptionText.SetText(Resource.String.CalibrationAllWholePlateDescriptionText);
			}
			else
			{
				_descriptionText.SetText(Resource.String.CalibrationAllDescriptionText);
			}
		}

		protected override System.Func<Task> RunAction()
		{
			// The checkbox is read when the returned delegate runs, not when RunAction is called.
			return () => _testsService.RunTest(_confirmTestsCheckbox.Checked);
		}
	}
}
