/*
 * Maps a task type code to a shared task type object. Each of the two instances is created on its
 * first request and reused afterwards, so repeated lookups of one code return the same reference.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks
{
    public static class AlysJobTaskTypeCodeExtensions
    {
        private static ImageAnalysisTaskType _ImageAnalysis;
        private static ImageAnalysisTaskType ImageAnalysis
        {
            get
            {
                if (_ImageAnalysis == null)
                {
                    _ImageAnalysis = new ImageAnalysisTaskType();
                }
                return _ImageAnalysis;
            }
        }

        private static HistogramTaskType _Histogram;
        private static HistogramTaskType Histogram
        {
            get
            {
                if (_Histogram == null)
                {
                    _Histogram = new HistogramTaskType();
                }
                return _Histogram;
            }
        }

        public static AlysJobTaskType ToAlysJobTaskType(this AlysJobTaskTypeCode code)
        {
            switch (code)
            {
                case AlysJobTaskTypeCode.ImageAnalysis:
                    return ImageAnalysis;
                case AlysJobTaskTypeCode.HistogramAggregation:
                    return Histogram;
            }
            // Any code other than ImageAnalysis and HistogramAggregation falls out of the switch
            // and throws UnexpectedCaseException instead of returning null.
            throw new UnexpectedCaseException(code);
        }
    }
}
