/*
 * Builds the export descriptions of a phase image and a green colour image at one site from faked
 * services. It then passes them through the same filtering the export screens use. The As Stored
 * test loads them into ImageTypeExportSelectionControl. The quick export tests create a
 * DvImageExportContext without running its constructor, give it AllDescriptions and let the quick
 * export type initialise it. They then read the File Format choices through FilterDescriptions and
 * FormatDescriptions. The last test moves a type selected in the As Stored list into the context,
 * so both paths must work on the same description objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Solletra.Drawing;
using Solletra.IO;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Exports;
using Solletra.IncuCyte.Win.Exports.Sequences;
using Solletra.IncuCyte.Win.Mvvm.Views.ImageExport;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// As Stored lists the stored image types of a site (phase, each colour uncalibrated and calibrated)
    /// and selects one; the Deep View's right-click exports give the file format page the formats of their type.
    /// </summary>
    public class AsStoredImageExportTests
    {
        /// <summary>
        /// Every image in these tests shares this single stack identifier.
        /// </summary>
        private static readonly ScanVesselImageStackIdentifier Id = new ScanVesselImageStackIdentifier(1, new ScanDateTime(2026, 12, 1, 9, 0), new Swell(0, 0), new SwellSite(0));

        /// <summary>The stored-type descriptions of a phase and a green image, as the export provider gathers them.</summary>
        private static List<GenericImageFormatProviderDescription> Descriptions()
        {
            // The fake is given an empty table of answers.
            var services = DefinitionPreviewTests.Fake<IScanVesselImageServices>(new Dictionary<string, Func<object[], object>>());
            var retry = new RetrySpec(1, 0);
            var loading = new ColorImageSetLoadingContext(services, new ColorImageType[] { new Color1SinglePlaneImageType() }, new VesselUnmixPair[0],
                AcquisitionTypeCode.Standard.ToAcquisitionType(), Id, retry);
            // Phase comes before colour, and this order is what sets the list order asserted
            // below.
            return new PhaseSinglePlaneImage(services, Id, retry).ExportFormatProviderDescriptions(false)
                .Concat(new Color1SinglePlaneImage(services, loading, Id, "Green", retry).ExportFormatProviderDescriptions(false)).ToList();
        }

        /// <summary>The Select Image Type page's list: the Images group's types the bulk series writes, one per type group.</summary>
        private static ImageTypeExportSelectionControl AsStoredList(IEnumerable<GenericImageFormatProviderDescription> descriptions)
        {
            var factory = new BulkImageSequenceProcessorFactory();
            var list = new ImageTypeExportSelectionControl();
            // Keeps the Images-group descriptions that the bulk factory accepts, then the first of
            // each TypeGroup. This way the png and tiff descriptions of the uncalibrated colour
            // type become one list item.
            list.LoadProviders(ImageExportService.InitializeFormatDiscriptions(descriptions)
                .Where(d => d.ExportFormatGroup == ImageExportFormatGroup.Images && factory.AcceptsExportFormat(d))
                .GroupBy(d => d.TypeGroup).Select(g => g.First()), "");
            return list;
        }

        private static DvImageExportContext QuickExport(DvQuickExport export, List<GenericImageFormatProviderDescription> descriptions)
        {
            // GetUninitializedObject runs no constructor or field initializer. The context holds
            // only AllDescriptions, which is set here through reflection, and whatever
            // InitializeContext sets.
            var context = (DvImageExportContext)FormatterServices.GetUninitializedObject(typeof(DvImageExportContext));
            typeof(DvImageExportContext).GetProperty("AllDescriptions").SetValue(context, descriptions);
            export.InitializeContext(context);
            return context;
        }

        /// <summary>The File Format page's choices for the context's selected type.</summary>
        private static List<IExportFormatProviderDescription> FileFormats(DvImageExportContext context)
        {
            // Filtering by the context's selected type comes before formatting, so only that
            // type's formats are returned.
            var filtered = ImageExportService.FilterDescriptions(context, ImageExportService.InitializeFormatDiscriptions(context.AllDescriptions));
            return ImageExportService.FormatDescriptions(filtered, context).ToList();
        }

        [Fact]
        public void AsStoredListsTheStoredImageTypesAndSelectsTheFirst()
        {
            using (var list = AsStoredList(Descriptions()))
            {
                // One item per type group: phase first, then the uncalibrated and the calibrated
                // colour groups.
                Assert.Equal(new[] { "phasesingleplane_original", "color1singleplane_uncalibrated", "color1singleplane_calibrated" },
                    list.Items.Cast<ExportFormatProviderContentNode>().Select(n => n.MyItem.TypeGroup));
                Assert.Equal("phasesingleplane_original", list.SelectedItem?.TypeGroup);
            }
        }

        [Fact]
        public void QuickExportAsDisplayedGivesTheFileFormatPageItsTypesFormats()
        {
            var vessel = (ScanVessel)FormatterServices.GetUninitializedObject(typeof(ScanVessel));
            // The vessel is created without a constructor, so none of its fields are set.
            var context = QuickExport(new DvAsDisplayedQuickExportType(new ImageSite(0, 0, 0), vessel, new BulkImageSequenceProcessorFactory()), Descriptions());

            // Five formats are expected, and the three tif entries count separately because each
            // is a distinct description.
            Assert.Equal(new[] { "jpg", "png", "tif", "tif", "tif" }, FileFormats(context).Select(f => f.DotlessExtension));
        }

        [Fact]
        public void QuickExportAsStoredOffersTheTypeSelectedInTheAsStoredListWithItsFormats()
        {
            var vessel = (ScanVessel)FormatterServices.GetUninitializedObject(typeof(ScanVessel));
            var descriptions = Descriptions();
            var context = QuickExport(new DvAsStoredQuickExportType(new ImageSite(0, 0, 0), vessel, new BulkImageSequenceProcessorFactory()), descriptions);
            using (var list = AsStoredList(descriptions))
            {
                // Index 1 is the uncalibrated colour group, given the order asserted in the first
                // test.
                list.SelectedIndex = 1;
                context.SelectedImageType = list.SelectedItem;
            }

            // Only the uncalibrated colour type's png and tiff variants remain, with no phase or
            // calibrated entries.
            Assert.Equal(new[] { "color1singleplane_uncalibrated_png", "color1singleplane_uncalibrated_tiff" },
                FileFormats(context).OfType<GenericImageFormatProviderDescription>().Select(f => f.TypeCode));
        }
    }
}
