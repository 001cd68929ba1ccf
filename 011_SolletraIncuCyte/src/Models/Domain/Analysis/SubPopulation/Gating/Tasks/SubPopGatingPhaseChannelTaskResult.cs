/*
 * Holds the phase channel result of a gating task: the label images, the sub-population objects
 * and the gating metrics. The pass mask is generated from the first label image only when it is
 * first read, and it is disposed together with the labels. The matching state class turns a live
 * result into storable data: TIFF label bytes, a file type, a copy of the metrics and the object
 * list.
 */
using System.Collections.Generic;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks
{
    /// <summary>
    /// The common disposable base for gating channel results.
    /// </summary>
    public abstract class SubPopGatingImageChannelTaskResult : DisposableBase { protected SubPopGatingImageChannelTaskResult() { } }

    public class SubPopGatingPhaseChannelTaskResult : SubPopGatingImageChannelTaskResult
    {
        /// <summary>
        /// Caches the pass mask behind PhaseMask. It is null until the first read and again after
        /// Dispose.
        /// </summary>
        public Fi8Gray _phaseMask;

        public SubPopGatingPhaseChannelTaskResult(Fi32LabeledAndSaveFormat aLabelsContext,
                                                  List<SubPopObject>       subPopObjects,
                                                  SubPopGatingMetrics      subPopGatingMetrics)
        {
            LabelsContext = aLabelsContext;
            SubPopObjects = subPopObjects;
            SubPopGatingMetrics = subPopGatingMetrics;
        }

        public Fi8Gray PhaseMask
        {
            get 
            {
                // Built once from the first label image's size, that image and the objects. Later
                // reads return the same instance.
                if (_phaseMask == null)
                {
                    var first = LabelsContext.Images.First();
                    SnAssert.NotNull(first);
                    _phaseMask = AlysJobMask.GeneratePassMask(first.Size,
                                                              first,
                                                              SubPopObjects);
                }
                return _phaseMask;
            }
        }

        public Fi32LabeledAndSaveFormat LabelsContext { get; private set; }
        public List<SubPopObject> SubPopObjects       { get; private set; }
        public SubPopGatingMetrics SubPopGatingMetrics { get; private set; }

        protected override void Dispose(bool userCalled)
        {
            // Owned images are released only on an explicit dispose, and only once. The object
            // list is dropped, not disposed.
            if (!IsDisposed && userCalled)
            {
                if (_phaseMask != null)
                {
                    _phaseMask.Dispose();
                    _phaseMask = null;
                }
                if (LabelsContext != null)
                {
                    LabelsContext.Dispose();
                    LabelsContext = null;
                }
                SubPopObjects = null;
            }
            base.Dispose(userCalled);
        }
    }
    
    public class SubPopGatingPhaseChannelTaskResultState
    {
        public byte[]                      Labels;
        public ImageFileTypeCode           LabelsFileType;
        public List<SubPopObject>          SubPopObjects;
        public SubPopGatingMetrics         SubPopGatingMetrics;

        public SubPopGatingPhaseChannelTaskResultState()
        {}

        /// <summary>
        /// r must not be disposed, because its labels context would then be null. The labels are
        /// compiled into a single TIFF byte array with their tags.
        /// </summary>
        public SubPopGatingPhaseChannelTaskResultState(SubPopGatingPhaseChannelTaskResult r)
        {
            var labelsSaveFormat = r.LabelsContext.SaveFormat;

            Labels     = MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.LabelsContext.Images, r.LabelsContext.Images.Tags);
            LabelsFileType = IcImageFileType.FromSaveFormat(labelsSaveFormat);

            SubPopGatingMetrics = new SubPopGatingMetrics(r.SubPopGatingMetrics);
            // The metrics are copied, but the object list is the same List instance as in r.
            SubPopObjects       = r.SubPopObjects;
        }
    }
}
