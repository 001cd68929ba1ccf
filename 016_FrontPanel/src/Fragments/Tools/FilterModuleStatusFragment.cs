/*
 * Shows what the controller detects in the filter module slot, fetched from
 * ISystemToolsService.DetectFilterModule, on the same scrollable information layout the RAID
 * status screen uses. OnCreateView caches the status, results and section views and builds the
 * message builder from Resources. Each OnResume and each footer tap runs GetAndPopulateData, which
 * shows the loading dialog, awaits the fetch, and either passes the DTO to ApplyData or, on an
 * exception, shows the network failure dialog. ApplyData renders on the UI thread through
 * UpdateDisplayToShowResults, which picks one of four combinations of title, colour and message.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using Core;
using FrontPanel.Fragments.BaseFragments;
using WebServices.DTO;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tools
{
	public class FilterModuleStatusFragment : BaseInformationFragment
	{
		private FilterModuleMessageBuilder _messageBuilder;

		private readonly ISystemToolsService _systemToolsService = App.Container.Resolve<ISystemToolsService>();
		private TextView _filterModuleStatusView;
		private TextView _resultsTextView;
		private View _informationSection;
		
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
			SetUpFooter(view);

			// The layout is the one RaidStatusFragment also inflates, so the status text view
			// carries the raidStatus id.
			_filterModuleStatusView = view.FindViewById<TextView>(Resource.Id.raidStatus);
			_resultsTextView = view.FindViewById<TextView>(Resource.Id.resultsText);
			_informationSection = view.FindViewById(Resource.Id.informationResultsSection);

            // Must exist before any fetch result arrives, since every display update reads its
            // titles and messages through it.
            _messageBuilder = new FilterModuleMessageBuilder(Resources);

			return view;
		}

		public override async void OnResume()
		{
			base.OnResume();
			await GetAndPopulateData();
		}	

		protected override int GetHeaderTextResource()
		{
			return Resource.String.filterModuleStatusMenuTitle;
		}

		protected override int GetLoadingTextResourceId()
		{
			return Resource.String.filterModuleStatusCheckingMessage;
		}

		protected override int GetLayoutResourceId()
		{
			return Resource.Layout.InformationFooterWithScrollableContent;
		}

		private Func<Task<DetectFilterModuleDto>> DataFetchAction()
		{
			return _systemToolsService.DetectFilterModule;
		}

		private void ApplyData(DetectFilterModuleDto results)
		{
			Activity.RunOnUiThread(() =>
			{
				UpdateDisplayToShowResults(results);
				ScrollToTop();
			});

			HideLoadingDialog();
			EnableFooterButton();
		}

		private void UpdateDisplayToShowResults(DetectFilterModuleDto results)
		{
			// A null DTO is shown as failed detection, not as a network error.
			if (results == null)
			{
				UpdateDisplayForFailDetection();
				return;
			}

			// Checks run in order: a cube difference wins over a lamp house mismatch, which wins
			// over the unchanged case. For example, detected A and expected B reports a cube
			// change even when LampHouseMismatch is true.
			if (results.DetectedCube != results.ExpectedCube)
			{
				UpdateDisplayForCubeMismatch(results.DetectedCube, results.ExpectedCube);
				return;
			}

			if (results.DetectedCube == results.ExpectedCube && results.LampHouseMismatch)
			{
				UpdateDisplayForLamphouseMismatch(results.DetectedCube);
				return;
			}

			// Only this outcome is coloured statusGood; the other three use statusBad.
			UpdateDisplayForCubeNotChanged(results.DetectedCube);
		}

		private void UpdateDisplayForFailDetection()
		{
			_filterModuleStatusView.SetText(_messageBuilder.GetFailedCubeDetectionTitle(), TextView.BufferType.Normal);
			_filterModuleStatusView.SetTextColor(Resources.GetColor(Resource.Color.statusBad));
			_informationSection.Visibility = ViewStates.Visible;
			_resultsTextView.Text = _messageBuilder.GetFailedCubeDetectionMessage();
		}

		private void UpdateDisplayForCubeMismatch(string detected, string expected)
		{
			_filterModuleStatusView.SetText(_messageBuilder.GetDetectedCubeChangedTitle(), TextView.BufferType.Normal);
			_filterModuleStatusView.SetTextColor(Resources.GetColor(Resource.Color.statusBad));
			_informationSection.Visibility = ViewStates.Visible;
			_resultsTextView.Text = _messageBuilder.GetDetectedCubeChangedMessage(detected, expected);			
		}

		private void UpdateDisplayForLamphouseMismatch(string detected)
		{
			_filterModuleStatusView.SetText(_messageBuilder.GetDetectedLamphouseMismatchedTitle(), TextView.BufferType.Normal);
			_filterModuleStatusView.SetTextColor(Resources.GetColor(Resource.Color.statusBad));
			_informationSection.Visibility = ViewStates.Visible;
			_resultsTextView.Text = _messageBuilder.GetDetectedLamphouseMismatchedMessage(detected);
		}

		private void UpdateDisplayForCubeNotChanged(string detected)
		{
			_filterModuleStatusView.SetText(_messageBuilder.GetDetectedCubeHasNotChangedTitle(), TextView.BufferType.Normal);
			_filterModuleStatusView.SetTextColor(Resources.GetColor(Resource.Color.statusGood));
			_informationSection.Visibility = ViewStates.Visible;
			_resultsTextView.Text = _messageBuilder.GetDetectedCubeHasNotChangedMessage(detected);
		}

		private async Task GetAndPopulateData()
		{
			ShowLoadingDialog();

		    try
		    {
                // DataFetchAction()() first gets the delegate, then calls it to start the request.
                var results = await DataFetchAction()();
                ApplyData(results);
            }
            catch
		    {
				// The catch covers exceptions from the fetch and from ApplyData's own calls; work
				// posted to the UI thread runs outside it. The loading dialog is closed before the
				// network dialog opens.
				HideLoadingDialog();                
                ShowNetworkFailureDialog();
            }
		}

		protected override void SetUpFooter(View view)
		{
			base.SetUpFooter(view);
			view.FindViewById<ImageView>(Resource.Id.imageView_redo).SetImageResource(Resource.Drawable.ic_refresh);
			view.FindViewById<TextView>(Resource.Id.textView_redo).SetText(Resource.String.cubeImplementRefreshDetectedConfig);
		}

		protected override async void FooterButtonOnClick(object sender, EventArgs eventArgs)
		{
			// The footer stays disabled until ApplyData re-enables it after a successful fetch.
			DisableFooterButton();
			await GetAndPopulateData();
		}
	}
}
