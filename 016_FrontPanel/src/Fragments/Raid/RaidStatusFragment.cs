/*
 * Shows the RAID status fetched from IRaidService.GetResults on a screen with a scrollable results
 * area and a retry footer. OnCreateView inflates through the base, sets up the footer and caches
 * three views. Every OnResume and every footer tap then runs GetAndPopulateData, which shows the
 * loading dialog, awaits the fetch, and either shows the network failure dialog or hands the DTO
 * to ApplyData. ApplyData sets status text, colour and section visibility on the UI thread, then
 * hides the loading dialog and re-enables the footer.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.Fragments.Raid;
using WebServices.DTO;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Raid
{
	public class RaidStatusFragment : BaseInformationFragment
	{
		/// <summary>
		/// Resolved from the application container when the fragment is constructed, so the
		/// container must be built before any instance is created.
		/// </summary>
		private readonly IRaidService _raidService = App.Container.Resolve<IRaidService>();
		private TextView _raidStatusView;
		private TextView _resultsTextView;
		private View _informationSection;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
			SetUpFooter(view);

			_raidStatusView = view.FindViewById<TextView>(Resource.Id.raidStatus);
			_resultsTextView = view.FindViewById<TextView>(Resource.Id.resultsText);
			_informationSection = view.FindViewById(Resource.Id.informationResultsSection);

			return view;
		}

		public override async void OnResume()
		{
			base.OnResume();
			// Runs on every resume, so coming back to this screen fetches the status again.
			await GetAndPopulateData();
		}

		protected override int GetHeaderTextResource()
		{
			return Resource.String.RaidStatusHeader;
		}

		protected override int GetLoadingTextResourceId()
		{		
			return Resource.String.RetrievingRaidStatus;
		}

		protected override int GetLayoutResourceId()
		{
			return Resource.Layout.InformationFooterWithScrollableContent;
		}

		/// <summary>
		/// Returned as a delegate, so the request starts only when GetAndPopulateData invokes it.
		/// </summary>
		private Func<Task<RaidStatusDto>> DataFetchAction()
		{
			return _raidService.GetResults;
		}

		/// <summary>
		/// Colour and text follow status: Optimal green, SubOptimal warning, Fail red; unknown or
		/// null status hides the information section.
		/// </summary>
		private void ApplyData(RaidStatusDto results)
		{
			Activity.RunOnUiThread(() =>
			{
				if (results.RaidStatus != null)
				{
					switch ((RaidStatus)results.RaidStatus)
					{
						case RaidStatus.Optimal:
							_raidStatusView.SetText(Resource.String.raidStatusActive);
							_raidStatusView.SetTextColor(Resources.GetColor(Resource.Color.statusGood));
							_informationSection.Visibility = ViewStates.Visible;					
							break;
						case RaidStatus.SubOptimal:
							_raidStatusView.SetText(Resource.String.raidStatusSilenced);
							_raidStatusView.SetTextColor(Resources.GetColor(Resource.Color.statusWarning));
							_informationSection.Visibility = ViewStates.Visible;					
							break;
						case RaidStatus.Fail:
							_raidStatusView.SetText(Resource.String.raidStatusInactive);
							_raidStatusView.SetTextColor(Resources.GetColor(Resource.Color.statusBad));
							_informationSection.Visibility = ViewStates.Visible;					
							break;
						default:
							_informationSection.Visibility = ViewStates.Gone;
							break;
					}
				}
				else
				{
					_informationSection.Visibility = ViewStates.Gone;
				}

				// Result details are written whatever the status is, including when the section is
				// hidden.
				_resultsTextView.Text = results.ResultDetails;
				ScrollToTop();
			});

			HideLoadingDialog();
			EnableFooterButton();
		}

		private async Task GetAndPopulateData()
		{
			ShowLoadingDialog();

			await DataFetchAction().Invoke()
			.ContinueWith(data =>
			{
				// A faulted or cancelled fetch never reaches ApplyData, so the status views keep
				// their previous contents.
				if (data.IsFaulted || data.IsCanceled)
				{
					HideLoadingDialog();
					ShowNetworkFailureDialog();
					return;
				}

				ApplyData(data.Result);
			});
		}

		protected override void SetUpFooter(View view)
		{
			base.SetUpFooter(view);
			view.FindViewById<ImageView>(Resource.Id.imageView_redo).SetImageResource(Resource.Drawable.ic_refresh);
			view.FindViewById<TextView>(Resource.Id.textView_redo).SetText(Resource.String.raidStatusRetry);
		}

		protected override async void FooterButtonOnClick(object sender, EventArgs eventArgs)
		{
			// Disabled while the new fetch runs; ApplyData re-enables it.
			DisableFooterButton();
			await GetAndPopulateData();
		}
	}
}
