/*
 * Builds a scan vessel with one swell and one site from a single preview image stack. It creates a
 * ScanVesselState whose channels, image infos, pyramid levels and unmix pairs follow what the
 * stack actually contains. Create fills that state, and the private constructor keeps two maps:
 * one from site to stack, and one from swell to the site the stack really came from. The
 * constructor also wraps the base vessel type in AdHocVesselGeometryProvider. Later, stack lookups
 * and data requests resolve a site through the site map. Mouse hit-testing uses the one swell,
 * which the geometry provider always places at the packed origin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Previewing
{
    /// <remarks>
    /// Lives in the UI
    /// </remarks>
    public class PreviewVessel : ScanVessel
    {
        #region Construction

        /// <summary>
        /// Everything about the vessel is taken from stack.Identifier (vessel ID, scan time, swell
        /// and site), plus the set's magnification, image size and pyramid levels, and the label
        /// passed in.
        /// </summary>
        public static PreviewVessel Create(
            ProcDefImageStackSet set,
            ImageStack stack,
            string vesselLabel)
        {
            Dictionary<ImageSite, ImageStack> siteStacks = new Dictionary<ImageSite, ImageStack>();
            Dictionary<Swell, SwellSite> actualSwellSites = new Dictionary<Swell, SwellSite>();

            ScanPatternState scanPattern = new ScanPatternState();
            scanPattern.Swells = new List<SwellState>();
            // One image per swell matches the single site entry registered below.
            scanPattern.ImagesPerSwell = 1;
            IScanVesselImageStackIdentifier ident = stack.Identifier;
            scanPattern.Swells.Add(new SwellState(ident.Swell));
            // The stack is always keyed under site 0 whatever site it came from; its real site is
            // kept in actualSwellSites. For example, a stack from site 3 is stored at site 0, and
            // mouseover later reports 3 as the actual site.
            siteStacks.Add(new ImageSite(ident.Swell, new SwellSite(0)), stack);
            actualSwellSites.Add(ident.Swell, ident.SwellSite);

            // The vessel type is built from the stack itself, and its state is deep-copied into
            // the vessel state.
            VesselTypeState vtState = PreviewVesselType.Create(stack).StateDeepCopy();
            
            // Only the magnification type code comes from the set; the remaining objective
            // arguments are constants.
            Objective objective = new Objective(0, new SnSizeF(0f, 0f), "preview cube", set.Magnification.TypeCode, 1e6f, 1, true);
            ScanOpticsConfigState oc = new ScanOpticsConfigState();
            // The null-conditional leaves oc.Cube null when the stack's optics configuration has
            // no cube.
            oc.Cube = stack.OpticsConfig.Cube?.ToCubeState();
            oc.CubeCreatedAt = DateTime.Now;
            oc.ID = 0;
            oc.Objective = new ObjectiveState(objective);
            // Phase images decide the phase flag. The same flag is reused for brightfield below,
            // but only when the acquisition type collects brightfield.
            bool hasPhase = stack.Images.AllPhases().Any();

            ScanVesselState vesselState = new ScanVesselState();
            vesselState.AcquisitionType = set.AssertedAcquisitionType();
            vesselState.OpticsConfig = oc;
            vesselState.ScanPattern = scanPattern;
            vesselState.VesselType = vtState;
            vesselState.ID = ident.VesselID;
            vesselState.ScanTime = ident.ScanDateTime.ToDateTime();
            vesselState.ImageSize = new ImageSizeState(set.ImageSize);
            vesselState.Channels.Phase.Collected = hasPhase;
            if (vesselState.AcquisitionType.ToAcquisitionType().CollectsBrightfield)
            {
                vesselState.Channels.BrightField.Collected = hasPhase;
            }
            if (stack.Images.AllC1s().Any())
            {
                vesselState.Channels.Colors.Color1.Collected = true;
            }
            if (stack.Images.AllC2s().Any())
            {
                vesselState.Channels.Colors.Color2.Collected = true;
            }
            if (stack.Images.AllC3s().Any())
            {
                vesselState.Channels.Colors.Color3.Collected = true;
            }
            vesselState.Documentation = new VesselDocumentationState();
            vesselState.Documentation.Label = vesselLabel;
            // GetImageInfos is lazy; ToList runs it once here so the state holds a concrete list.
            vesselState.ImageInfos = GetImageInfos(stack.Images, vesselState.ID).ToList();

            // A chipped preview gets a single level 0 at the set's full pixel size; otherwise
            // every pyramid level of the set is copied with its own size.
            vesselState.ImagePyramidLevels = set.ChippedPreview ?
                new List<ImagePyramidLevelState>{new ImagePyramidLevelState(0, new SnSizeState(set.ImageSize.Size_pixels))}
                : set.ImagePyramidLevels.Select(i => new ImagePyramidLevelState(i.PyramidLevel, new SnSizeState(i.ImageSize))).ToList();

            vesselState.ColorUnmixes = CreateUnmixPairsForCurrentSettings(vesselState).ToArray();

            return new PreviewVessel(vesselState, siteStacks, actualSwellSites);
        }

        /// <summary>
        /// Yields collected channels in fixed C1, C2, C3 order; the indices used by
        /// CreateUnmixPairsForCurrentSettings depend on this order.
        /// </summary>
        private static IEnumerable<ColorChannelTypeCode> GetOnChannels(ScanVesselState st)
        {
            if (st.Channels.Colors.Color1.Collected)
                yield return ColorChannelTypeCode.C1;
            if (st.Channels.Colors.Color2.Collected)
                yield return ColorChannelTypeCode.C2;
            if (st.Channels.Colors.Color3.Collected)
                yield return ColorChannelTypeCode.C3;            
        }

        /// <summary>
        /// Yields every ordered pair of distinct collected channels, each with a 0f coefficient, so
        /// n channels give n*(n-1) pairs. For example, C1 and C3 collected give (C1 from C3) and
        /// (C3 from C1). A single channel or none gives no pairs.
        /// </summary>
        private static IEnumerable<VesselUnmixPairState> CreateUnmixPairsForCurrentSettings(ScanVesselState st)
        {
            List<ColorChannelTypeCode> ons = GetOnChannels(st).ToList();
            // parent-centric pairs
            for (int i = 0; i < ons.Count(); i++)
            {
                ColorChannelTypeCode recipient = ons[i];
                for (int j = 0; j < ons.Count(); j++)
                {
                    if (i != j)
                    {
                        ColorChannelTypeCode parent = ons[j];
                        yield return new VesselUnmixPairState(
                                             recipient.ToColorChannelType().CodeColor,
                                             parent.ToColorChannelType().CodeColor,
                                             0f);
                    }
                }
            }
        } 

        private static IEnumerable<ScanVesselImageInfoState> GetImageInfos(List<IIncuCyteImage> images, int vesselID)
        {
            // Images that are not ScanVesselImage, or that failed to load, are skipped, so
            // ImageInfos can be shorter than stack.Images.
            IEnumerable<ScanVesselImage> iie = from i in images where i is ScanVesselImage && !i.HasLoadException select i as ScanVesselImage;            
            foreach (ScanVesselImage im in iie)
            {
                // Copies each field of the image's info into state form; a null
                // ChipSourceImageSize stays null. VesselID comes from the parameter, not from the
                // image info.
                ScanVesselImageInfoState info = new ScanVesselImageInfoState
                                                    {
                                                        AcquiredAt = im.Info.AcquiredAt.ToDateTime(),
                                                        Bias = im.Info.Bias,
                                                        ChipSourceImageSize = im.Info.ChipSourceImageSize == null ? null : new ImageSizePixelsState(im.Info.ChipSourceImageSize),
                                                        FileType = im.Info.FileType,
                                                        ID = im.Info.ID,
                                                        ImageMedian = im.Info.ImageMedian,
                                                        ImageType = im.Info.ImageType,
                                                        NoiseStd = im.Info.NoiseStd,
                                                        Scale = im.Info.Scale,
                                                        ScanDateTime = im.Info.ScanDateTime.ToDateTime(),
                                                        Size = new ImageSizeState(im.Info.Size),
                                                        Swell = new SwellState(im.Info.Swell),
                                                        SwellSite = new SwellSiteState(im.Info.SwellSite),
                                                        VesselID = vesselID
                                                    };
                                                
                yield return info;
            }
        }

        /// <summary>
        /// This constructor depends on synthesizing a vessel state that matches the 
        /// stacks provided exactly.  The solution that we envision is that this constructor
        /// is hidden in a static factory that wraps up all this logic.  But in this temporary
        /// form, we can depend on an assumption of a single swell with a single site.
        /// </summary>
        private PreviewVessel(ScanVesselState state, Dictionary<ImageSite, ImageStack> siteStacks, Dictionary<Swell, SwellSite> actualSwellSites)
            : base(state)
        {
            // base(state) has already run at this point, so base.VesselType() and
            // state.VesselType.SwellSize are available to build the geometry provider.
            _siteStacks = siteStacks;
            _geomProvider = new AdHocVesselGeometryProvider(
                base.VesselType(), state.VesselType.SwellSize);
            _actualSwellSites = actualSwellSites;
        }

        #endregion

        #region Fields

        private Dictionary<ImageSite, ImageStack> _siteStacks;
        private AdHocVesselGeometryProvider _geomProvider;
        private Dictionary<Swell, SwellSite> _actualSwellSites;

        #endregion

        #region ScanVessel Members

        public override IVesselGeometryProvider GeometryProvider
        {
            get { return _geomProvider; }
        }

        /// <summary>
        /// Returns null for any site not registered in Create; callers treat null as "no image
        /// here".
        /// </summary>
        private ImageStack GetStackForImageSite(ImageSite site)
        {
            ImageStack stack;
            if (_siteStacks.TryGetValue(site, out stack))
                return stack;
            return null;
        }
        
        /// <summary>
        /// all we need to know is the image site (in preview there is only one possibility),
        /// and that the ID is valid, meaning that it has an image that actually exists
        /// </summary>
        public override ImageStackIdentifier GetStackIdentifier(DvImageID id, List<ScanDateTime> sortedScanDateTimes, int jobID)
        {
            // Only the image site of the ID matters for the lookup. The identifier's vessel and
            // scan time come from the found stack, its swell and site from the requested site, and
            // jobID is passed through unchanged.
            ImageSite isite = ConvertImageSite(id.ImageSite);
            ImageStack stack = GetStackForImageSite(isite);
            // stack will be null if the image site doesn't exist in the preview
            if (stack == null)
                return null;

            return new ImageStackIdentifier(
                stack.Identifier.VesselID,
                stack.Identifier.ScanDateTime,
                isite.Swell,
                isite.SwellSite,
                jobID);
        }

        protected override DvDataRequestType CreateRequestType(ImageSite site)
        {
            // A null site, like a site with no stack, produces a request type with a null chip.
            if (site == null)
                return new ProcDefImageStackDvDataRequestType(null);
            ImageStack stack = GetStackForImageSite(site);
            ProcDefImageStackChip chip = null;
            if (stack != null) chip = stack.ChipInfo;            
            return new ProcDefImageStackDvDataRequestType(chip);
        }

        /// <summary>
        /// Create info about the mouseover based not on the hit, but just on the point.
        /// </summary>
        public override MouseOverSwellInfo SwellInfoFromPoint(PointF pt)
        {
            // These defaults describe an invisible mouseover and are returned as-is when the point
            // falls outside the swell.
            Swell swell = null;
            SwellSite swellSite = null;
            SwellSite actualSwellSite = null;
            bool isMouseOverVisible = false;
            PointF mouseOverPointRatio = Point.Empty;
            RectangleF mouseOverRect = RectangleF.Empty;

            // Create always adds exactly one swell, so only that swell is tested and First finds
            // it.
            Swell testSwell = ScanPattern().Swells.First();
            RectangleF testRect = GeometryProvider.SwellToRectangleF(testSwell);
            if (SwellBoundsContainsPoint(testRect, pt))
            {
                swell = testSwell;
                isMouseOverVisible = true;
                // This lookup succeeds because Create registered the same swell in
                // actualSwellSites; any other swell would throw.
                actualSwellSite = _actualSwellSites[swell];

                // For non-whole-well acquisition, each site offset is added to the swell centre,
                // and a rectangle of the drawing-oriented image size is centred there. For
                // example, a centre of (5,5), offset (0,0) and image size 2x1.5 mm give a
                // rectangle at (4,4.25). The point (4.5,5) then yields ratio (0.25,0.5). The loop
                // does not break, so a later matching site overwrites an earlier one.
                if (!AcquisitionType().AllWell)
                {
                    List<PointF> points = GeometryProvider.GetImageSites(Rules, ScanPattern().ImagesPerSwell).ToList();
                    for (int si = 0; si < points.Count(); si++)
                    {
                        PointF sitePointMm = points[si];
                        PointF swellLocationInMm = GeometryProvider.SwellToPointF(swell);
                        PointF siteLocationInMm = new PointF(swellLocationInMm.X + sitePointMm.X, swellLocationInMm.Y + sitePointMm.Y);
                        float siteOriginX = siteLocationInMm.X - DrawingOrientedImageSize_mm.Width / 2f;
                        float siteOriginY = siteLocationInMm.Y - DrawingOrientedImageSize_mm.Height / 2f;
                        RectangleF siteRect = new RectangleF(siteOriginX, siteOriginY, DrawingOrientedImageSize_mm.Width, DrawingOrientedImageSize_mm.Height);
                        if (siteRect.Contains(pt))
                        {
                            swellSite = new SwellSite(si);
                            float ratioX = (pt.X - siteRect.X) / siteRect.Width;
                            float ratioY = (pt.Y - siteRect.Y) / siteRect.Height;
                            mouseOverPointRatio = new PointF(ratioX, ratioY);
                            mouseOverRect = siteRect;
                        }
                    }
                }
                else
                {
                    // now, for the whole well, we don't actually need to mess with sites, since we never allow you
                    // to "see" things in that context in which you would want to manipulate sites
                    float ratioX = (pt.X - testRect.X) / testRect.Width;
                    float ratioY = (pt.Y - testRect.Y) / testRect.Height;
                    mouseOverPointRatio = new PointF(ratioX, ratioY);
                    mouseOverRect = testRect;
                    swellSite = new SwellSite(0);
                }
            }
            // swellSite stays null when the point lies inside the swell but outside every site
            // rectangle.
            return new MouseOverSwellInfo(swell, swellSite, actualSwellSite, VesselType().Terminology, mouseOverPointRatio, isMouseOverVisible, mouseOverRect);
        }

        #endregion
    }

    /// <summary>
    /// Packed geometry that places any swell at the first packed position. The 0f multipliers
    /// cancel the per-swell step, so results never depend on the swell passed in.
    /// </summary>
    public class AdHocVesselGeometryProvider : PackedVesselGeometryProvider
    {
        public AdHocVesselGeometryProvider(IVesselGeometryProvider unpackedGeometry, SizeF totalSwellImagedArea)
            : base(unpackedGeometry, totalSwellImagedArea)
        {
        }

        /// <summary>
        /// Returns the swell centre as Offset plus half the swell size. For example, an Offset of
        /// (1,2) and a SwellSize of (8,6) give (5,5), whichever swell is passed.
        /// </summary>
        public override PointF SwellToPointF(Swell s)
        {
            // if you provided image chip data that was for some other swell, you could
            // see this break, but again, this class definitely will work with the
            // assumptions that we have in using this class: all chip coordinates are of one
            // swell, and that swell is always the 0,0 swell
            return new PointF(Offset.X + 0f * (SwellSize.Width + SwellSeparation.Width) + SwellSize.Width / 2,
                Offset.Y + 0f* (SwellSize.Height + SwellSeparation.Height) + SwellSize.Height / 2);
        }

        /// <summary>
        /// The rectangle starts at Offset and has exactly the swell size; its centre matches
        /// SwellToPointF.
        /// </summary>
        public override RectangleF SwellToRectangleF(Swell s)
        {
            return new RectangleF(Offset.X + 0f * (SwellSize.Width + SwellSeparation.Width),
                Offset.Y + 0f * (SwellSize.Height + SwellSeparation.Height), SwellSize.Width,
                SwellSize.Height);
        }

        /// <summary>
        /// Bounds are computed fresh from InnerVertices on each access.
        /// </summary>
        public override RectangleF SwellBounds
        {
            get
            {
                return InnerVertices.GetBounds();
            }
        }

        /// <summary>
        /// The view rectangle is ignored; the result is always SwellBounds, so the view is limited
        /// to the whole swell.
        /// </summary>
        public override RectangleF DvBoundsConstrainedToView(RectangleF viewRect)
        {
            return SwellBounds;
        }
    }
}
