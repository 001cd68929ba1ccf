/*
 * Defines the optics test action screen, which runs IOpticsTestService.RunTest as its action. Its
 * description depends on the build configuration: SetUpDescription starts GetBuildConfiguration
 * and, once that task completes, posts SetDescriptionText to the UI thread, which reads BuildType
 * and picks the text.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using WebServices.Interfaces;
using WebServices.DTO;
using Task = System.Threading.Tasks.Task;
using FrontPanel.Fragments.BaseFragments;

namespace FrontPanel.Fragments.Tests
{
    public class OpticsTestActionFragment : BaseActionFragment
    {
        private readonly IOpticsTestService _calibrationService = App.Container.Resolve<IOpticsTestService>();

        protected override int GetHeaderTextResource()
        {
            return Resource.String.opticsTestHeader;
        }

        protected override void SetUpDescription(View view)
        {
            // ContinueWith is given no continuation options, so the text is set whether the
            // configuration task succeeds, faults or is cancelled; t is never inspected.
            GetBuildConfiguration().ContinueWith(t => 
            {                
                // The continuation can run on a pool thread, so the text view is updated through
                // the UI thread.
                Activity.RunOnUiThread(() =>
                {                    
                    SetDescriptionText();
                });
            });
        }

        private void SetDescriptionText()
        {
            // Unknown and unlisted build types are changed to Standard2Colors and get the standard
            // description; only Automation gets the alternate text.
            switch (BuildType)
            {
                case BuildTypeCode.Unknown:
                    BuildType = BuildTypeCode.Standard2Colors;
                    _descriptionText.SetText(Resource.String.opticsTestDescription);
                    break;

                case BuildTypeCode.Standard2Colors:
                case BuildTypeCode.Standard3Colors:
                    _descriptionText.SetText(Resource.String.opticsTestDescription);
                    break;

                case BuildTypeCode.Automation:
                    _descriptionText.SetText(Resource.String.opticsTestDescriptionMight2D);
                    break;

                default:
                    BuildType = BuildTypeCode.Standard2Colors;
                    _descriptionText.SetText(Resource.String.opticsTestDescription);
                    break;
            }
        }

        protected override Func<Task> RunAction()
        {
            // The lambda defers the service call until the returned delegate is invoked.
            return () =>
            {
                return _calibrationService.RunTest();
            };
        }
    }
}
