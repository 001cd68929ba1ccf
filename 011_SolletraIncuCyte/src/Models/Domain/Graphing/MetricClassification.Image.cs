/*
 * Maps each MetricClassification to its 16x16 icon from the project resources. The cases cover no
 * class, a single X or Y band, and an X and Y pair. The resource numbers do not follow the case
 * order: for example, None uses metric_class16 and AllXAllY uses metric_class0.
 */
using Solletra.IncuCyte.Properties;
using System.Drawing;
using static Solletra.IncuCyte.Models.Domain.Graphing.MetricClassification;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public static class MetricClassificationExtensions
    {
        public static Image ToIcon(this MetricClassification classification)
        {
            switch (classification)
            {
                case None:
                    return Resources.metric_class16_16x16;
                case AllX:
                    return Resources.metric_class10_16x16;
                case NoneX:
                    return Resources.metric_class11_16x16;
                case LowX:
                    return Resources.metric_class12_16x16;
                case HighX:
                    return Resources.metric_class13_16x16;
                case LowY:
                    return Resources.metric_class14_16x16;
                case HighY:
                    return Resources.metric_class15_16x16;
                case AllXAllY:
                    return Resources.metric_class0_16x16;
                case NoneXNoneY:
                    return Resources.metric_class1_16x16;
                case LowXLowY:
                    return Resources.metric_class2_16x16;
                case LowXHighY:
                    return Resources.metric_class3_16x16;
                case HighXLowY:
                    return Resources.metric_class4_16x16;
                case HighXHighY:
                    return Resources.metric_class5_16x16;
                case LowXAllY:
                    return Resources.metric_class6_16x16;
                case HighXAllY:
                    return Resources.metric_class7_16x16;
                case AllXLowY:
                    return Resources.metric_class8_16x16;
                case AllXHighY:
                    return Resources.metric_class9_16x16;
                default:
                    // Any value without a case, such as an integer cast to the enum that names no
                    // member, throws rather than returning a null image. A classification added to
                    // the enum therefore needs its own case and icon here.
                    throw new UnexpectedCaseException("Unknown Metric classification");
            }
        }
    }
}
