/*
 * Turns an analysis job ID into the interop string holding its image-analysis and
 * histogram-aggregation processing models. Instead of throwing, it reports invalid licensing, a
 * job that is not process pending, or a failed lookup as an error inside the returned string.
 */
namespace Solletra.IncuCyte.Server.ComInterop.Impls
{
    using System;
    using System.Runtime.InteropServices;

    using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
    using Solletra.IncuCyte.Server.ComInterop.Impls.GetProcessingModelMember;
    using Solletra.IncuCyte.Server.ComInterop.Logging;

    [ComVisible(false)]
    public static class SrInteropServicesBasedImpl
    {
        public static string GetProcessingModel(IGetProcessingModelServices services, int alysJobID)
        {
            /// Create Invalid ProcessingModels.
            IProcessingModel retPreModel = ProcessingModel.GetInvalidProcessingModel();
            // Both models start invalid, so whichever lookup does not succeed is sent to the
            // converter as an invalid model.
            IProcessingModel retPostModel = ProcessingModel.GetInvalidProcessingModel();
            // Stays null on success; otherwise it holds the one error encoded into the result.
            Exception exceptionToReport = null;
            if (services.IsLicensingValid)
            {
                try
                {
                    // The pending check runs before either lookup, so a job that is not pending
                    // never has its models read.
                    if (services.IsProcessPendingJob(alysJobID))
                    {
                        retPreModel = services.GetProcessingModel(alysJobID, AlysJobTaskTypeCode.ImageAnalysis);
                        // If this lookup throws, retPreModel keeps the first result while
                        // retPostModel stays invalid, and both go out with the caught exception.
                        retPostModel = services.GetProcessingModel(alysJobID, AlysJobTaskTypeCode.HistogramAggregation);
                    }
                    else
                    {
                        // This error is created but neither thrown nor logged, unlike caught
                        // exceptions.
                        exceptionToReport = new IncuCyteException(
                            string.Format("Analysis Job {0} is not process pending.", alysJobID));
                    }
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    SrInteropErrorLogger.LogErr(ex);
                    exceptionToReport = ex;
                }
            }
            else
            {
                exceptionToReport = new IncuCyteException("Licensing is invalid.");
            }

            // Every path, including both error cases, ends in this one conversion.
            return SrInteropConvert.EntityTypes.ToString(retPreModel, retPostModel, exceptionToReport);
        }
    }
}
