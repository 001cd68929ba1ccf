/*
 * Converts color image type codes to the general scan vessel code and type, and finds partner
 * channels. Each conversion is a plain enum cast, so a color code maps to the scan vessel code
 * with the same number. The channel checks follow a chain: cast the code, look up its
 * ScanVesselImageType, cast that to ColorImageType, then read ChannelType.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    using System.Collections.Generic;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

    public static class ScanVesselColorImageTypeCodeExtensions
    {
        public static ScanVesselImageTypeCode ToScanVesselImageTypeCode(this ScanVesselColorImageTypeCode code)
        {
            return (ScanVesselImageTypeCode)code;
        }

        /// <summary>
        /// Yields the other two codes of the same group of three. For example, Color2 gives Color1
        /// then Color3, and ChemoColor1Bottom gives ChemoColor2Bottom then ChemoColor3Bottom. Top
        /// and Bottom codes pair only within their own group. Because this is an iterator, an
        /// unlisted code throws UnexpectedCaseException on the first MoveNext, not at the call.
        /// </summary>
        public static IEnumerable<ScanVesselColorImageTypeCode> ToPartner(this ScanVesselColorImageTypeCode code)
        {
            switch (code)
            {
                case ScanVesselColorImageTypeCode.Color1:
                    yield return ScanVesselColorImageTypeCode.Color2;
                    yield return ScanVesselColorImageTypeCode.Color3;
                    break;

                case ScanVesselColorImageTypeCode.Color2:
                    yield return ScanVesselColorImageTypeCode.Color1;
                    yield return ScanVesselColorImageTypeCode.Color3;
                    break;

                case ScanVesselColorImageTypeCode.Color3:
                    yield return ScanVesselColorImageTypeCode.Color1;
                    yield return ScanVesselColorImageTypeCode.Color2;
                    break;

                case ScanVesselColorImageTypeCode.ChemoColor1Top:
                    yield return ScanVesselColorImageTypeCode.ChemoColor2Top;
                    yield return ScanVesselColorImageTypeCode.ChemoColor3Top;
                    break;

                case ScanVesselColorImageTypeCode.ChemoColor2Top:
                    yield return ScanVesselColorImageTypeCode.ChemoColor1Top;
                    yield return ScanVesselColorImageTypeCode.ChemoColor3Top;
                    break;

                case ScanVesselColorImageTypeCode.ChemoColor3Top:
                    yield return ScanVesselColorImageTypeCode.ChemoColor1Top;
                    yield return ScanVesselColorImageTypeCode.ChemoColor2Top;
                    break;

                case ScanVesselColorImageTypeCode.ChemoColor1Bottom:
                    yield return ScanVesselColorImageTypeCode.ChemoColor2Bottom;
                    yield return ScanVesselColorImageTypeCode.ChemoColor3Bottom;
                    break;

                case ScanVesselColorImageTypeCode.ChemoColor2Bottom:
                    yield return ScanVesselColorImageTypeCode.ChemoColor1Bottom;
                    yield return ScanVesselColorImageTypeCode.ChemoColor3Bottom;
                    break;

                case ScanVesselColorImageTypeCode.ChemoColor3Bottom:
                    yield return ScanVesselColorImageTypeCode.ChemoColor1Bottom;
                    yield return ScanVesselColorImageTypeCode.ChemoColor2Bottom;
                    break;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// IsC1 and IsC2 each resolve the full type through ToColorImageChannelType, so they fail
        /// the same way ToColorImageType does.
        /// </summary>
        public static bool IsC1(this ScanVesselColorImageTypeCode code)
        {
            return code.ToColorImageChannelType().IsColor1;
        }

        public static bool IsC2(this ScanVesselColorImageTypeCode code)
        {
            return code.ToColorImageChannelType().IsColor2;
        }

        public static ColorChannelType ToColorImageChannelType(this ScanVesselColorImageTypeCode code)
        {
            return code.ToColorImageType().ChannelType;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the type resolved for this code is not a
        /// ColorImageType.
        /// </summary>
        public static ColorImageType ToColorImageType(this ScanVesselColorImageTypeCode code)
        {
            return (ColorImageType)code.ToScanVesselImageTypeCode().ToScanVesselImageType();
        }
    }
}
