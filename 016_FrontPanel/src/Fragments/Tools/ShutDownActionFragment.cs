/*
 * Mirrors the restart screen for shutdown: it gives the power-down base the shutDown header,
 * description, action name and prompt word resources, and ISystemToolsService.ShutDownController
 * as the call to run.
 */
using System;
using FrontPanel.Fragments.BaseFragments;
using Task = System.Threading.Tasks.Task;
using Android.Views;
using WebServices.Interfaces;
using Autofac;
using Android.Widget;
using Core;

namespace FrontPanel.Fragments.Tools
{
	public class ShutDownActionFragment : BasePowerDownActionFragment
	{
		private readonly ISystemToolsService _toolsService = App.Container.Resolve<ISystemToolsService>();

		protected override int GetHeaderTextResource()
		{
			return Resource.String.shutDownHeader;
		}

		protected override void SetUpDescription(View view)
		{
			view.FindViewById<TextView>(Resource.Id.textView_activityDescription).SetText(Resource.String.shutDownDescription);
		}

		protected override int ActionNameResource()
		{
			return Resource.String.shutDownName;
		}

		protected override int GetPromptWordResourceId()
		{
			return Resource.String.shutDownPromptWord;
		}

		protected override Func<Task> RunAction()
		{
			// Returned as a method group, so the shutdown request is sent only when the returned
			// delegate is invoked.
			return _toolsService.ShutDownController;
		}
	}
}
