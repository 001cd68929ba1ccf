/*
 * Groups an analysis job with its image-analysis and histogram-aggregation processing models and
 * an Exception field. It is hidden from COM and exposes public fields with an empty constructor.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using System;
using System.Runtime.InteropServices;

namespace Solletra.IncuCyte.Server.ComInterop.Specialties
{
    [ComVisible(false)]
    public class IcDbJob_TaskTimeEstimationInputs_ProcessingModelEx
    {
        public IcDbJob_TaskTimeEstimationInputs_ProcessingModelEx() { }

        public AlysJob Job;
        public IProcessingModel ImageAnalysisProcessingModel;
        public IProcessingModel HistogramAgregationProcessingModel;
        public Exception ProcessingModelEx;
    }
}
