/*
 * Defines the warmup action screen with only the basics: header and description resources, and
 * ISystemToolsService.WarmupController as the call to run. ActionClickAction is not overridden, so
 * click handling stays with BaseActionFragment.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using Task = System.Threading.Tasks.Task;
using WebServices.Interfaces;

namespace FrontPanel.Fragments.Tools
{
    public class WarmupActionFragment : BaseActionFragment
    {
        private readonly ISystemToolsService _toolsService = App.Container.Resolve<ISystemToolsService>();

        protected override int GetHeaderTextResource()
        {
            return Resource.String.warmupHeader;
        }

        protected override void SetUpDescription(View view)
        {
            view.FindViewById<TextView>(Resource.Id.textView_activityDescription).SetText(Resource.String.warmupDescription);
        }

        protected override Func<Task> RunAction()
        {
            // Returned as a method group, so the warmup request starts only when the delegate is
            // invoked.
            return _toolsService.WarmupController;
        }
    }
}
