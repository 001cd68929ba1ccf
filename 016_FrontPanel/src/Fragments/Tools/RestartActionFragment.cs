/*
 * Defines the controller restart screen on the power-down base. It supplies the header,
 * description, action name and prompt word resources, and ISystemToolsService.RestartController as
 * the call to run.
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
    public class RestartActionFragment : BasePowerDownActionFragment
    {
        /// <summary>
        /// Resolved from the application container at construction, so the container must exist
        /// before the fragment is created.
        /// </summary>
        private readonly ISystemToolsService _toolsService = App.Container.Resolve<ISystemToolsService>();

		protected override int GetHeaderTextResource()
		{
			return Resource.String.restartHeader;
		}

        protected override void SetUpDescription(View view)
        {
            view.FindViewById<TextView>(Resource.Id.textView_activityDescription).SetText(Resource.String.restartDescription);
		}

        protected override int ActionNameResource()
        {
	        return Resource.String.restartName;
		}

        protected override int GetPromptWordResourceId()
        {
            return Resource.String.restartPromptWord;
        }

        protected override Func<Task> RunAction()
        {
            return _toolsService.RestartController;
        }
    }
}
