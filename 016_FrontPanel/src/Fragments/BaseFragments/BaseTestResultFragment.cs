/*
 * Loads test results from a fetch that each subclass supplies, shows one child fragment per result
 * in a shared container, and lets the 4X, 10X and 20X radio buttons switch between them. OnResume
 * and the footer refresh button both run GetAndPopulateData. That method shows a loading dialog
 * and awaits DataFetchAction, then either shows a failure dialog or hands the data to ApplyData.
 * ApplyData rebuilds the fragment list and button handlers, hides the dialog and re-arms the
 * footer button. View changes go through RunOnUiThread because the fetch continuation need not run
 * on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using WebServices.DTO;
using Autofac;
using WebServices.Interfaces;
using FrontPanel.Dialogs;

namespace FrontPanel.Fragments.BaseFragments
{
	public abstract class BaseTestResultFragment : BaseFragment
	{
		private readonly IDashboardService DashService = App.Container.Resolve<IDashboardService>();
		/// <summary>
		/// Holds one TestResultInformationFragment per result, in the order the results arrive. Tab
		/// positions index into this list.
		/// </summary>
		private readonly List<Fragment> _fragments = new List<Fragment>();
		private NormalDialogFragment _loadingDialog;
		private RadioButton _4XButton;
		private RadioButton _10XButton;
		private RadioButton _20XButton;
		/// <summary>
		/// Keep the handlers currently attached so that ApplyData can unsubscribe them before
		/// wiring new ones on a reload.
		/// </summary>
		private EventHandler _4XClick;
		private EventHandler _10XClick;
		private EventHandler _20XClick;
		private RadioGroup _tabGroup;
		private View _footerButton;
		/// <summary>
		/// Index of the fragment now shown. ShowFragment compares against it to choose the slide
		/// direction.
		/// </summary>
		private int _currentFragmentPosition;
		private DashboardConfigurationDto ConfigurationDetails;
		protected abstract Func<Task<TestResultsDto>> DataFetchAction();

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.QualityControlResultsLayout, null);
			SetUpHeader(view);
			SetUpFooter(view);

			_tabGroup = view.FindViewById<RadioGroup>(Resource.Id.QCResultTabGroup);
			_4XButton = view.FindViewById<RadioButton>(Resource.Id.QC4XButton);
			_10XButton = view.FindViewById<RadioButton>(Resource.Id.QC10XButton);
			_20XButton = view.FindViewById<RadioButton>(Resource.Id.QC20XButton);

			return view;
		}

		/// <summary>
		/// Moving to a higher position slides in from the right; a lower or equal position slides
		/// in from the left. For example, moving from 0 to 1 uses SlideInRight and SlideOutLeft.
		/// Clicking the already selected button skips the typeface change but still replaces the
		/// fragment.
		/// </summary>
		private void ShowFragment(object sender, int position)
		{
			
			if (position != _currentFragmentPosition)
			{
				_4XButton.Typeface = Typeface.Default;
				_10XButton.Typeface = Typeface.Default;
				_20XButton.Typeface = Typeface.Default;
				(sender as RadioButton).Typeface = Typeface.DefaultBold;
			}
			using (var fragmentTransaction = FragmentManager.BeginTransaction())
			{
				if (_currentFragmentPosition<position)
				{
					fragmentTransaction.SetCustomAnimations(Resource.Animation.SlideInRight, Resource.Animation.SlideOutLeft);
				}
				else
				{
					fragmentTransaction.SetCustomAnimations(Resource.Animation.SlideInLeft, Resource.Animation.SlideOutRight);
				}
				_currentFragmentPosition = position;
				fragmentTransaction.Replace(Resource.Id.QCResultInfoFragmentContainer, _fragments[position]);
				fragmentTransaction.Commit();
			}
		}

		/// <summary>
		/// Every resume fetches again, so the results refresh whenever the screen comes back into
		/// view.
		/// </summary>
		public override async void OnResume()
		{
			base.OnResume();
			await GetAndPopulateData();
		}

		/// <summary>
		/// Runs GetDeviceStatus on a pool thread and blocks the caller until it completes. A
		/// failure surfaces from Wait as an AggregateException.
		/// </summary>
		protected DashboardConfigurationDto GetConfigurationDetails()
		{
			Task.Run(async () =>
			{
				ConfigurationDetails = (await DashService.GetDeviceStatus()).ConfigurationDetails;
			}).Wait();
			return ConfigurationDetails;
		}

		protected virtual int GetLoadingTextResourceId()
		{
			return Resource.String.QCLoadingText;
		}

		protected virtual int GetLayoutResourceId()
		{
			return Resource.Layout.QualityControlResultsLayout;
		}

		/// <summary>
		/// With zero results the container is left untouched, and the tab group and every button
		/// are hidden. With one result it is shown without tabs. The tab group appears only when
		/// there are two or more results.
		/// </summary>
		protected virtual void ApplyData(TestResultsDto results)
		{
			_fragments.Clear();

			var _4xAvailable = false;
			var _10xAvailable = false;
			var _20xAvailable = false;

			foreach (var result in results.Results)
			{
				var magnification = result.Magnification;
				if (magnification == (int)ObjectiveMagnificationCode.x04)
				{
					_4xAvailable = true;
				}
				if (magnification == (int)ObjectiveMagnificationCode.x10)
				{
					_10xAvailable = true;
				}
				if (magnification == (int)ObjectiveMagnificationCode.x20)
				{
					_20xAvailable = true;
				}
				_fragments.Add(new TestResultInformationFragment(result));
			}

			if (_fragments.Count > 0)
			{
				using (var fragmentTransaction = FragmentManager.BeginTransaction())
				{
					fragmentTransaction.Replace(Resource.Id.QCResultInfoFragmentContainer, _fragments[0]);
					fragmentTransaction.Commit();
				}
			}

			Activity.RunOnUiThread(() =>
			{
				_tabGroup.Visibility = results.Results.Count > 1 ? ViewStates.Visible : ViewStates.Gone;
				_4XButton.Visibility = _10XButton.Visibility = _20XButton.Visibility = ViewStates.Gone;
				_4XButton.Enabled = _10XButton.Enabled = _20XButton.Enabled = false;
				bool isSelectionMade = false;
				// Each available magnification takes the next position in 4X, 10X, 20X order. With
				// only 10X and 20X present, 10X gets 0 and 20X gets 1. The first available button
				// is checked and always gets position 0, which matches the fragment shown above.
				var count = 0;

				if (_4xAvailable)
				{
					// Copied into a local so the lambda captures this value rather than count,
					// which keeps changing.
					var _4xPosition = count;
					_4XButton.Enabled = true;
					_4XButton.Visibility = ViewStates.Visible;
					// The handler from the previous load is replaced, so only one stays on the button.
					if (_4XClick != null) _4XButton.Click -= _4XClick;
					_4XClick = (sender, args) => ShowFragment(sender, _4xPosition);
					_4XButton.Click += _4XClick;
					_4XButton.Checked = true;
					_4XButton.Typeface = Typeface.DefaultBold;
					_currentFragmentPosition = _4xPosition;
					count++;
					isSelectionMade = true;
				}
				if (_10xAvailable)
				{
					var _10xPosition = count;
					_10XButton.Enabled = true;
					_10XButton.Visibility = ViewStates.Visible;
					if (_10XClick != null) _10XButton.Click -= _10XClick;
					_10XClick = (sender, args) => ShowFragment(sender, _10xPosition);
					_10XButton.Click += _10XClick;
					if (!isSelectionMade)
					{
						_10XButton.Checked = true;
						_10XButton.Typeface = Typeface.DefaultBold;
						_currentFragmentPosition = _10xPosition;
						isSelectionMade = true;
					}
					count++;
				}
				if (_20xAvailable)
				{
					var _20xPosition = count;
					_20XButton.Enabled = true;
					_20XButton.Visibility = ViewStates.Visible;
					if (_20XClick != null) _20XButton.Click -= _20XClick;
					_20XClick = (sender, args) => ShowFragment(sender, _20xPosition);
					_20XButton.Click += _20XClick;
					if (!isSelectionMade)
					{
						_20XButton.Checked = true;
						_20XButton.Typeface = Typeface.DefaultBold;
						_currentFragmentPosition = _20xPosition;
					}

				}
			});

			HideLoadingDialog();
			EnableFooterButton();
		}

		private async Task GetAndPopulateData()
		{
			ShowLoadingDialog();
			// A faulted or canceled fetch hides the dialog and shows the network failure dialog
			// instead of applying data. data.Result is read only on success, because reading it
			// from a faulted task would throw.
			await DataFetchAction().Invoke().ContinueWith((data) =>
			 {
				 if (data.IsFaulted || data.IsCanceled)
				 {
					 HideLoadingDialog();
					 ShowNetworkFailureDialog();
					 return;
				 }
				 ApplyData(data.Result);
			 });
		}

		private void SetUpFooter(View view)
		{
			_footerButton = view.FindViewById(Resource.Id.FooterInformationFragment);
			view.FindViewById<ImageView>(Resource.Id.FooterIcon).SetImageResource(Resource.Drawable.RedismissIcon);
			view.FindViewById<TextView>(Resource.Id.FooterText).SetText(Resource.String.QualityControlRefreshText);
		}

		/// <summary>
		/// Removing the handler keeps a click during a load from starting a second fetch.
		/// </summary>
		protected void DisableFooterButton()
		{
			Activity.RunOnUiThread(() =>
			{
				_footerButton.Enabled = false;
				_footerButton.Click -= FooterButtonOnClick;
			});
		}

		/// <summary>
		/// Removing before adding leaves exactly one subscription, however often this is called.
		/// </summary>
		protected void EnableFooterButton()
		{
			Activity.RunOnUiThread(() =>
			{
				_footerButton.Enabled = true;
				_footerButton.Click -= FooterButtonOnClick;
				_footerButton.Click += FooterButtonOnClick;
			});
		}

		/// <summary>
		/// The button is disabled first so clicks can't overlap loads. ApplyData re-enables it once
		/// data arrives.
		/// </summary>
		private async void FooterButtonOnClick(object sender, EventArgs eventArgs)
		{
			DisableFooterButton();
			await GetAndPopulateData();
		}

		/// <summary>
		/// Clearing the field lets the next ShowLoadingDialog create a new dialog.
		/// </summary>
		protected void HideLoadingDialog()
		{
			Activity.RunOnUiThread(() =>
			{
				_loadingDialog?.Dismiss();
				_loadingDialog = null;
			});
		}

		/// <summary>
		/// Returns early if a dialog is already shown, so overlapping loads share one dialog. The
		/// check runs on the UI thread, as the field is set there.
		/// </summary>
		protected void ShowLoadingDialog()
		{
			Activity.RunOnUiThread(() =>
			{
				if (_loadingDialog != null)
				{
					return;
				}

				_loadingDialog = new NormalDialogFragment(this)
					.SetTitle(Resource.String.DialogProgressTitle)
					.SetMessage(GetLoadingTextResourceId())
					.SetCancelable(false);
				_loadingDialog.Show(Activity.FragmentManager, "StatusDialog");
			});
		}
	}
}
