/*
 * Builds delimited text for exporting sub-population object measurements, appending to a
 * StringBuilder the caller owns. FormatHeader writes the column titles once. FormatData is then
 * called once per image site and writes one row per measured object, or a single placeholder row
 * when the site has no data. Both methods write the optional third-fluorescence columns only when
 * supportColor3Cube is true, so the caller must pass the same flag to both to keep rows and header
 * aligned.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.SubPopulation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
    using Solletra.IncuCyte.Models.Domain.Vessels;


    public class SubPopObjectExportFormatter
    {
        /// <summary>
        /// The delimiter goes before every cell except the first, so there is no trailing
        /// delimiter. Without the color-3 columns the header has 11 columns; with them it has 13.
        /// </summary>
        public void FormatHeader(StringBuilder exportContents, string cellDelimiter, bool supportColor3Cube)
        {
            exportContents.Append("Image Row");
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "Image Column"));
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "Image Index"));
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "Object Index"));
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "Area"));
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "Eccentricity"));
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "FLR1IntegratedIntensity"));
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "FLR1MeanIntensity"));
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "FLR2IntegratedIntensity"));
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "FLR2MeanIntensity"));
            // The two FLR3 columns sit between the FLR2 and Texture columns, matching the order
            // FormatData uses.
            if(supportColor3Cube)
            {
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "FLR3IntegratedIntensity"));
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "FLR3MeanIntensity"));
            }
            exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "Texture"));
            // Rows always end in CRLF, whatever the platform.
            exportContents.Append("\r\n");
        }


        /// <summary>
        /// Picks the first ImageSiteSubPopObjects whose ImageSite equals iSite. iSite itself is
        /// dereferenced in both branches, so it must not be null.
        /// </summary>
        public void FormatData(ImageSite iSite, List<ImageSiteSubPopObjects> objData, StringBuilder exportContents, string cellDelimiter, bool supportColor3Cube)
        {
            // If null or not found, build dummy data fields
            var data = objData?.Where(x => x.ImageSite.Equals(iSite)).FirstOrDefault();

            // The placeholder row keeps the site's row, column and site index, then fills the
            // remaining 8 or 10 cells with NA. This gives the same 11 or 13 columns as the header.
            if (data == null)
            {
                exportContents.Append(iSite.Swell.RowString);
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, iSite.Swell.ColumnString));
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, iSite.SwellSite.ToString()));
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                if (supportColor3Cube)
                {
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                }
                exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, "NA"));
                exportContents.Append("\r\n");
            }
            else
            {
                // Each object produces one row carrying its own index and measurements. If a
                // matching entry has an empty Objects list, nothing is written for that site.
                foreach (var obj in data.Objects)
                {
                    exportContents.Append(iSite.Swell.RowString);
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, iSite.Swell.ColumnString));
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, iSite.SwellSite.ToString()));
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.Index));
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.Area.ToString()));
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.Eccentricity.ToString()));
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.FLR1IntegratedIntensity.ToString()));
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.FLR1MeanIntensity.ToString()));
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.FLR2IntegratedIntensity.ToString()));
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.FLR2MeanIntensity.ToString()));
                    if (supportColor3Cube)
                    {
                        exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.FLR3IntegratedIntensity.ToString()));
                        exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.FLR3MeanIntensity.ToString()));
                    }
                    exportContents.Append("{0}{1}".FormatSafe(cellDelimiter, obj.Texture.ToString()));
                    exportContents.Append("\r\n");
                }
            }
        }
    }
}
