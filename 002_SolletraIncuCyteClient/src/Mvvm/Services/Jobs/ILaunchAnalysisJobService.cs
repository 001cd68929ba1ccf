/*
 * Single entry point for launching an analysis job: the caller passes the launch action, an API, a
 * wait service, a dialog owner and the flow type.
 */
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Apis;
using Solletra.Mvvm.Services;
using System;
using System.ComponentModel;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Jobs
{
    public interface ILaunchAnalysisJobService
    {
        /// <summary>
        /// The launch work is handed in as an Action, so the caller's code runs only if and when
        /// the service invokes it. The long Description on dialogOwner states intent only, not a
        /// guaranteed behavior.
        /// </summary>
        void Launch(Action launch, ILaunchAnalysisJobApi api, IWaitService WaitService,
            [Description("An API may create a modal message box that is owned by this object. " +
                         "The API may override the owner and take ownership of the message box. " +
                         "Notice that the owner of the 'DialogService' that launches this service is " +
                         "likely to enable the launching 'screen'. This would allow the 'screen' to be " +
                         "interacted with while a non-modal wizard form is displayed. Commonly, after " +
                         "the wizard has been started (and returned control) this is undesirable. It is " +
                         "often preferrable to disable the 'screen'. Again, describing intent but not " +
                         "guaranteeing behavior consistency.")]
            object dialogOwner, LaunchAlysJobFlowType lajFlowtype);
    }
}
