/*
 * Action screen for spatial calibration. The three drawer radio buttons start invisible. Once
 * GetBuildConfiguration completes, they are either shown or the description is widened in their
 * place. RunAction turns the selection into a DrawerPositionCode and passes it, with the confirm
 * checkbox, to ISpatialCalibrationTestsService.RunTest.
 */
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.DTO;
using WebServices.Interfaces;
using WebServices.IncuCyteWS.Standard;

namespace FrontPanel.Fragments.Tests
{
	public class SpatialCalibrationActionFragment : BaseActionFragment
	{
		private readonly ISpatialCalibrationTestsService _testsService = App.Container.Resolve<ISpatialCalibrationTestsService>();

		private CheckBox _confirmTestsCheckbox;
		private RadioButton _frontRadioButton;
		private RadioButton _middleRadioButton;
		private RadioButton _backRadioButton;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
			_confirmTestsCheckbox = view.FindViewById<CheckBox>(Resource.Id.ConfirmTestsCheckbox);
			_frontRadioButton = view.FindViewById<RadioButton>(Resource.Id.FrontRadioButton);
			_middleRadioButton = view.FindViewById<RadioButton>(Resource.Id.MiddleRadioButton);
			_backRadioButton = view.FindViewById<RadioButton>(Resource.Id.BackRadioButton);
			// Hidden until the build type and edition are known. SetBuildDependentItems shows them
			// only on builds that offer a drawer choice.
			_frontRadioButton.Visibility = ViewStates.Invisible;
			_middleRadioButton.Visibility = ViewStates.Invisible;
			_backRadioButton.Visibility = ViewStates.Invisible;
			// The continuation runs whatever the task's outcome and switches to the UI thread
			// before touching views.
			GetBuildConfiguration().ContinueWith(t => Activity.RunOnUiThread(() => { SetBuildDependentItems(); }));
			return view;
		}

		protected override int LayoutResourceId()
		{
			return Resource.Layout.SpatialCalibrationLayout;
		}

		protected override int GetHeaderTextResource()
		{
			return Resource.String.SpatialCalibrationHeaderText;
		}

		/// <summary>
		/// Left empty because the description here depends on the build configuration and is set by
		/// SetBuildDependentItems.
		/// </summary>
		protected override void SetUpDescription(View view)
		{
		}

		private void SetBuildDependentItems()
		{
			// Automation builds and the limited edition have no drawer choice, so the description widens
			// into the space the radio buttons would use.
			if (BuildType == BuildTypeCode.Automation || Edition == IcEditionCode.LimitedFeatures)
			{
				_descriptionText.LayoutParameters.Width = ViewGroup.LayoutParams.MatchParent;
			}
			else
			{
				_frontRadioButton.Visibility = ViewStates.Visible;
				_middleRadioButton.Visibility = ViewStates.Visible;
				_backRadioButton.Visibility = ViewStates.Visible;
			}
			// The description is set on every build, after the layout choice above.
			SetDescriptionText();
		}

		/// <summary>
		/// Automation is checked before the limited edition, so a build that is both gets the
		/// single-vessel text.
		/// </summary>
		private void SetDescriptionText()
		{
			if (BuildType == BuildTypeCode.Automation)
			{
				_descriptionText.SetText(Resource.String.CalibrationSingleVesselDescriptionText);
			}
			else if (Edition == IcEditionCode.LimitedFeatures)
			{
				_descriptionText.SetText(Resource.String.CalibrationWholePlateDescriptionText);
			}
			else
			{
				_descriptionText.SetText(Resource.String.CalibrationDescriptionText);
			}
		}

		/// <summary>
		/// The tray is read when RunAction is called, while the checkbox is read when the delegate
		/// runs. On a standard build with nothing checked, the default Front is sent. With the back
		/// button checked, Rear is sent.
		/// </summary>
		protected override System.Func<Task> RunAction()
		{
			var selectedTray = DrawerPositionCode.Front;
			// Only the standard builds read the radio buttons; any other build type
			// always sends Front.
			if (BuildType == BuildTypeCode.Standard2Colors || BuildType == BuildTypeCode.Standard3Colors)
			{
				if (_frontRadioButton.Checked) selectedTray = DrawerPositionCode.Front;
				else if (_middleRadioButton.Checked) selectedTray = DrawerPositionCode.Middle;
				else if (_backRadioButton.Checked) selectedTray = DrawerPositionCode.Rear;
			}
			return () => _testsService.RunTest(selectedTray, _confirmTestsCheckbox.Checked);
		}
	}
}
