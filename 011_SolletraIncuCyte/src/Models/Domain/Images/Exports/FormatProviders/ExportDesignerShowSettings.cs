/*
 * Bit flags choosing which options an export designer shows; composite values bundle common sets.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
    [Flags]
    public enum ExportDesignerShowSettings
    {
		None = 0,
        Timestamp = 1, Legend = 2, Quality = 4, Fps = 8, PreviewOptions = 16, Colormap = 64,
		/// <summary>
		/// Members are single bits, except the composites and aliases such as Scale = ShowScale; no
		/// member uses 32. MovieTypical = 1|2|4|8|16 = 31, MovieUncompressed drops Quality for 27,
		/// ImagesSingle is 3 and ImagesTypical is 19.
		/// </summary>
		MovieTypical = Timestamp | Legend | Quality | Fps | PreviewOptions,
		MovieUncompressed = Timestamp | Legend | Fps | PreviewOptions,
		ImagesSingle = Timestamp | Legend,
		ImagesTypical = ImagesSingle | PreviewOptions,
		ShowAddingTimestamp = Timestamp, ShowAddingLegend = Legend, ShowMovieQuality = Quality,
		ShowSourceCropping = 128, ShowScale = 256, Scale = ShowScale, Color = 512,
		ShowTypeSpecific = 1024, ShowImageOverlaysById = 2048, ShowAreasSitesRange = 4096
    }
}
