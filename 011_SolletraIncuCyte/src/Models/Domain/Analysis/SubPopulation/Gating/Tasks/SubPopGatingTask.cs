/*
 * A job task that gates one image stack. It owns a phase mask and a delegate that fetches the
 * parent task's info on demand, keyed by the identifier's scan time and image site. The first call
 * to GetParentTaskInfo runs the delegate and caches the result. Result exposes the base result as
 * a SubPopGatingTaskResult, which CreateNewTaskResult makes sure of. Dispose releases the mask and
 * drops the delegate and the cache.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks
{
    public class SubPopGatingTask : JobTask
    {
        public SubPopGatingTask(ScanVesselImageStackIdentifier aIdentifier
                               ,SubPopPhaseMask mask
                                // Intentionally passing a delegate instead of ConnctedSubPopParentTask to the constructor
                                // because ConnectedSubPopParentTask isn't available at the time that the Subpop task is
                                // created in TaskQueue
                               , Func<ScanDateTime, ImageSite, SubPopGatingParentTaskInfo> funcGetParentInfo
                               , bool aRejectsInjectedImages) : base(aIdentifier, aRejectsInjectedImages)
        {
            PhaseMask = mask;

            _funcGetParentInfo = funcGetParentInfo;
        }

        public SubPopPhaseMask PhaseMask { get; private set; }

        private SubPopGatingParentTaskInfo _parentInfo { get; set; }
        private Func<ScanDateTime, ImageSite, SubPopGatingParentTaskInfo> _funcGetParentInfo { get; set; }

        /// <summary>
        /// Parent task doesn't exist at this time on the main thread, call this in processors on analysis threads only!
        /// </summary>
        [SuppressMessage("ReSharper", "NotResolvedInText")]
        public SubPopGatingParentTaskInfo GetParentTaskInfo()
        {
            // The delegate runs only while nothing is cached. If it returns null, the next call
            // runs it again.
            if (_parentInfo == null)
            {
                _parentInfo = _funcGetParentInfo.Invoke(Identifier.ScanDateTime, Identifier.ToImageSite());
            }

            return _parentInfo;
        }

        /// <summary>
        /// Hides the base Result with a cast. If the base ever holds a result of another type,
        /// reading this throws InvalidCastException.
        /// </summary>
        public new SubPopGatingTaskResult Result
        {
            get { return (SubPopGatingTaskResult) base.Result; }
           
            set { base.Result = value; }
        }

        /// <summary>
        /// Creating this type is what keeps the cast in Result valid.
        /// </summary>
        public override JobTaskResult CreateNewTaskResult()
        {
            return new SubPopGatingTaskResult();
        }

        protected override void Dispose(bool userCalled)
        {
            // Cleanup runs only once, yet base.Dispose is still reached on every call. Once the
            // delegate is cleared, GetParentTaskInfo must not be called while the cache is empty.
            if (!IsDisposed)
            {
                if (userCalled)
                {          
                    if (PhaseMask != null)
                    {
                        PhaseMask.Dispose();
                        PhaseMask = null;
                    }

                    _parentInfo = null;
                    _funcGetParentInfo = null;
                }
            }  

            base.Dispose(userCalled);
        }
    }
}
