/*
 * Presents a single calibration test image through the ScanVessel interface as a vessel with one
 * well. Create assembles a synthetic ScanVesselState around the test: one swell at (0,0) with one
 * site, a vessel type sized to the image, optics taken from the given config, channel flags
 * derived from the test's image sites and one pyramid level at full pixel size. The private
 * constructor keeps the test and site identifier and builds a geometry provider from that state;
 * the overrides then answer stack, request and hit-test queries against that single swell.
 */
using Solletra.Drawing;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.Optics.Cubes;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics.DeepView
{
    public class CalTestVessel : ScanVessel
    {
        private AdHocVesselGeometryProvider _geomProvider;
        private string _identifier;
        private ViewableCalTest _test;

        public static CalTestVessel Create(ViewableCalTest calTest, OpticsConfig o, ImageSize imageSize, string calTestImageSiteIdentifier)
        {
            calTest.GetTestType().ToCalTestType();

            // True once any phase image site exists; Select is lazy, so GetImageStack runs only
            // for the first site and its Images content is not inspected.
            var hasPhaseChannel = calTest.GetImageSites(CalTestImageTypeCode.CalTestPhase).Select(p => calTest.GetImageStack(CalTestImageTypeCode.CalTestPhase, p).Images).Any();
            var hasColorChannel = calTest.GetImageSites(CalTestImageTypeCode.CalTestColor).Select(c => calTest.GetImageStack(CalTestImageTypeCode.CalTestColor, c).Images).Any();

            var imageSites       = new Dictionary<Swell, SwellSite>();
            var swell            = new Swell(0, 0);

            imageSites.Add(swell, new SwellSite(0));

            // One swell with one image per swell matches the single origin point returned by
            // ImageSites and the lone swell SwellInfoFromPoint tests.
            var scanPattern      = new ScanPatternState
            {
                Swells               = new List<SwellState>(),
                ImagesPerSwell       = 1
            };

            scanPattern.Swells.Add(new SwellState(swell));
            

            var vesselType       = CalTestVesselType.CreateVesselType(imageSize).StateDeepCopy();

            // With no cube in o, Cube stays null and the color overrides below are skipped; ID is
            // 0 and CubeCreatedAt takes the current local time.
            var opticsConfig = new ScanOpticsConfigState
            {
                Cube = o.Cube?.ToCubeState(),
                ID = 0,
                Objective = new ObjectiveState(o.Objective),
                CubeCreatedAt = DateTime.Now
            };

            if (opticsConfig.Cube != null)
            {
                // Both cube colors get identical display color, units and name, overriding
                // whatever ToCubeState produced.
                opticsConfig.Cube.Colors.Color1.DisplayColorARGB = ColorWavelengthConverter.WavelengthToColor(Int32.MinValue).ToArgb();
                opticsConfig.Cube.Colors.Color2.DisplayColorARGB = ColorWavelengthConverter.WavelengthToColor(Int32.MinValue).ToArgb();


                opticsConfig.Cube.Colors.Color1.Units = "CU";
                opticsConfig.Cube.Colors.Color2.Units = "CU";

                opticsConfig.Cube.Colors.Color1.Name = "Color LED";
                opticsConfig.Cube.Colors.Color2.Name = "Color LED";

                // Runs only when a cube exists, after the overrides, with the same site identifier
                // later kept by the vessel.
                CalTestImageSite.GetUnits(opticsConfig, calTestImageSiteIdentifier);
            }

            // ScanTime comes from the test's date, which GetStackIdentifier also uses, while
            // ColorUnmixes is an empty array rather than null.
            var scanState   = new ScanVesselState()
            {
                AcquisitionType = AcquisitionTypeCode.Standard,
                OpticsConfig    = opticsConfig,
                ScanPattern     = scanPattern,
                VesselType      = vesselType,
                ID              = 0,
                ScanTime        = calTest.TestDateTime,
                ColorUnmixes    = new List<VesselUnmixPairState>().ToArray()
            };

            // Channels is not assigned here, so these flags rely on ScanVesselState initializing
            // it; only Color1 is marked collected, never Color2.
            if (hasPhaseChannel)
                scanState.Channels.Phase.Collected = true;

            if (hasColorChannel)
                scanState.Channels.Colors.Color1.Collected = true;

            scanState.ImageSize = new ImageSizeState(imageSize);
            scanState.Documentation = new VesselDocumentationState();
            scanState.ImageInfos = new List<ScanVesselImageInfoState>();
            // A single image info record with zero size, zero bias and scale, median 100 and swell
            // (0,0), site 0; AcquiredAt is the time Create runs, not the test time.
            var imageInfo = new ScanVesselImageInfoState
            {
                ID                          = 1,
                FileType                    =  ImageFileTypeCode.TiffGray16,
                AcquiredAt                  = DateTime.Now,
                Bias                        = 0,
                Scale                       = 0,
                NoiseStd                    = 0,
                VesselID                    = 0,
                Size                        = new ImageSizeState(new ImageSize(0, 0, 0f)),
                ImageMedian                 = 100,
                Swell                       = new SwellState(0, 0),
                SwellSite                   = new SwellSiteState (0)
               
            };

            scanState.ImageInfos.Add(imageInfo);
            // One pyramid level, index 0, at the full pixel size of the image.
            scanState.ImagePyramidLevels = new List<ImagePyramidLevelState>
            {
                new ImagePyramidLevelState(0, new SnSizeState(imageSize.Size_pixels))
            };

            return new CalTestVessel(scanState, calTest, calTestImageSiteIdentifier);
        }

        private CalTestVessel(ScanVesselState state, ViewableCalTest test, string imageSiteIdentifier)
            : base(state)
        {
            _test = test;
            _identifier = imageSiteIdentifier;
            // VesselType() reads the state just passed to the base, and SwellSize there equals
            // imageSize.Size_mm as set by CalTestVesselType.CreateVesselType.
            _geomProvider = new AdHocVesselGeometryProvider(VesselType(), state.VesselType.SwellSize);
        }

        public override IVesselGeometryProvider GeometryProvider
        {
            get { return _geomProvider; }
        }

        public override ImageStackIdentifier GetStackIdentifier(DvImageID id, List<ScanDateTime> sortedScanDateTimes, int jobID)
        {
            // The stack always uses index 0 and the test's own date time; only the swell and site
            // from id.ImageSite and jobID vary.
            ImageSite site = ConvertImageSite(id.ImageSite);
            return new ImageStackIdentifier(0, new ScanDateTime(_test.TestDateTime), site.Swell, site.SwellSite, jobID);
        }

        protected override DvDataRequestType CreateRequestType(ImageSite site)
        {
            // Every site gets the same request type, built with a null argument.
            return new ProcDefImageStackDvDataRequestType(null);
        }

        //Only one must be considered
        public override IEnumerable<PointF> ImageSites
        {
            // Returns a new one-element list on every read, matching the single swell and
            // ImagesPerSwell of 1 set in Create.
            get
            {
                return new List<PointF> { new PointF(0, 0) };
            }
        }


        /// <summary>
        /// Hit-tests pt against the only swell. Outside it, swell and sites stay null, isInSwell is
        /// false and point and bounds stay empty; inside, virtualSite is 0 and site, imagePoint and
        /// bounds depend on the acquisition type.
        /// </summary>
        public override MouseOverSwellInfo SwellInfoFromPoint(PointF pt)
        {
            Swell swell           = null;
            SwellSite site          = null;
            SwellSite virtualSite   = null;
            bool isInSwell          = false;
            var imagePoint          = (PointF)Point.Empty;
            var bounds              = RectangleF.Empty;

            // First() would throw on an empty pattern; Create always adds exactly one swell.
            var swellObj = ScanPattern().Swells.First();
            var swellBounds = GeometryProvider.SwellToRectangleF(swellObj);
            if (this.SwellBoundsContainsPoint(swellBounds, pt))
            {
                swell           = swellObj;
                isInSwell       = true;
                virtualSite     = new SwellSite(0);

                if (!AcquisitionType().AllWell)
                {
                    // Each site offset is added to the swell center and wrapped in an image-sized
                    // rectangle; the loop does not stop on a hit, so when rectangles overlap the
                    // last matching index wins, and a point between sites leaves site null.
                    var sites = GeometryProvider.GetImageSites(Rules, ScanPattern().ImagesPerSwell).ToList();
                    for (int i = 0; i < sites.Count(); i++)
                    {
                        var imageSite = sites[i];
                        PointF centerSite = GeometryProvider.SwellToPointF(swell);
                        PointF centerImage = new PointF(centerSite.X + imageSite.X, centerSite.Y + imageSite.Y);
                        RectangleF imageBounds = new RectangleF(centerImage.X - DrawingOrientedImageSize_mm.Width / 2f,
                            centerImage.Y - DrawingOrientedImageSize_mm.Height / 2f,
                            DrawingOrientedImageSize_mm.Width, DrawingOrientedImageSize_mm.Height);

                        if (imageBounds.Contains(pt))
                        {
                            site = new SwellSite(i); //Must set the corresponding site index 
                            // Coordinates are relative to the rectangle, 0 to 1: with X = -1 and
                            // Width = 2, a point at X = 0.5 gives 0.75.
                            float relativeX = ((float)(pt.X - imageBounds.X)) / imageBounds.Width;
                            float relativeY = ((float)(pt.Y - imageBounds.Y)) / imageBounds.Height;
                            imagePoint = new PointF(relativeX, relativeY);
                            bounds = imageBounds;
                        }
                    }
                }
                else
                {
                    // Whole-well mode maps pt into the swell bounds instead, with site fixed at 0.
                    float relativeX = (pt.X - swellBounds.X) / swellBounds.Width;
                    float relativeY = (pt.Y - swellBounds.Y) / swellBounds.Height;
                    imagePoint = new PointF(relativeX, relativeY);
                    bounds = swellBounds;
                    site = new SwellSite(0);
                }
            }

            return new MouseOverSwellInfo(swell, site, virtualSite, this.VesselType().Terminology, imagePoint, isInSwell, bounds);
        }
    }
}
