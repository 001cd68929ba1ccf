/*
 * Builds text used to match and describe image types in exports. Only job and scan-vessel image
 * types get a matching name: the text of their type code with every "top" and "bottom" removed,
 * ignoring case, so the top and bottom planes of one type share a name.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Text.RegularExpressions;

namespace Solletra.IncuCyte.Models.Domain.Images
{
  public static class ImageTypeExtensions
  {
    public static bool SupportsImageExportDescriptionMatching(
      this IImageType type ) {
      return type is JobImageType || type is ScanVesselImageType;
    }

    public static string
      ImageExportDescriptionMatchingName(this IImageType type) {
      if (type is JobImageType jobType)
        return ImageExportDescriptionMatchingName(jobType);
      else if (type is ScanVesselImageType vesType)
        return ImageExportDescriptionMatchingName(vesType);
      // Any other image type falls through to the fixed text "Unknown".
      return "Unknown";
    }

    public static string
    ImageExportDescriptionMatchingName(this JobImageType type) {
      if (type == null)
        throw new UnexpectedCaseException();
      return RemoveTopAndBottom(type.TypeCode.ToString());
    }

    public static string ImageExportDescriptionMatchingName(
      this ScanVesselImageType type) {
      if (type == null)
        throw new UnexpectedCaseException();
      return RemoveTopAndBottom(type.TypeCode.ToString());
    }

    private static string RemoveTopAndBottom(string str) {
      // The second replace runs on the first one's output; for example, a code printing as
      // "PhaseTop" becomes "Phase".
      return Regex.Replace(
        Regex.Replace(str, "top", "", RegexOptions.IgnoreCase), "bottom", "",
        RegexOptions.IgnoreCase);
    }

    public static string ImageExportRawImageToolTipDescription(
      this IImageType type) {
      // Single-plane types are checked first and get no suffix; otherwise " Top" or " Bottom" is
      // formatted in, and a type that is neither throws.
      if (type.IsSinglePlaneAcq)
        return "";
      else if (type.IsTop)
        return " {0}".FormatSafe("Top");
      else if (type.IsBottom)
        return " {0}".FormatSafe("Bottom");
      else
        throw new UnexpectedCaseException();
    }
  }
}
