/*
 * Wraps one scanned vessel: it is built from a saved ScanVesselState, keeps the scan's channels,
 * metrics, image infos and image rules, and converts between vessel millimetres, image sites and
 * image pixels. The constructor must run in order, because ScanPattern, Rules and the image size
 * feed the packed geometry it builds last. GeometryProvider switches between the vessel type's
 * standard layout and that packed layout. Hit-testing (SwellInfoFromPoint), site rectangles and
 * percent-point mapping all use the same site-centre-minus-half-image-size arithmetic. The
 * DeepView request factories pass a request type from the overridable CreateRequestType hook.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;
using System.Linq;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Scans.Channels;
using Solletra.IncuCyte.Models.Domain.Scans.Rules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IO;
using Solletra.Drawing.Sizes;
using Solletra.Statistics;

namespace Solletra.IncuCyte.Models.Domain.Scans
{
	/// <summary>
	/// A vessel whose scan has already happened; most geometry questions defer to Rules and
	/// GeometryProvider, and most acquisition questions defer to AcquisitionType().
	/// </summary>
	public class ScanVessel : Vessel, IPhaseImageChannelScanVessel, IImageChannelScanVessel, IImageChannelVessel, IColorImageChannelScanVessel
	{
		[JsonProperty] private int _ID;
		[JsonProperty] private ScanDateTime _ScanTime;
		[JsonProperty] private ScanImageChannelSet _ImageChannels;
		[JsonProperty] private MetricList _Metrics;
		[JsonProperty] private IEnumerable<ScanVesselImageMarkMetric> _imageMarkMetrics;
		/// <summary>
		/// Tells whether metrics were saved for this vessel, which can differ from whether _Metrics
		/// holds any now; HasNoMetricsSaved reads this flag and HasNoMetricsLoaded reads the list.
		/// </summary>
		[JsonProperty] private bool HasScanVesselMetrics;
		public bool HasSvMetricsForCurrentScanDateTime;
		[JsonProperty] private List<ScanVesselImageInfo> _ImageInfos;

		[JsonProperty] private int ImagePreSaveClockwiseRotation;
	    /// <summary>
	    /// Lazily filled cache for PreviewsChips; null means not computed yet, and because it is a
	    /// JsonProperty a computed value is written out and restored with the object.
	    /// </summary>
	    [JsonProperty] private bool? _previewsChips;

		/// <summary>
		/// Used by Json.NET, which fills the JsonProperty fields and Rules directly and runs none
		/// of the setup in the public constructor.
		/// </summary>
		[JsonConstructor]
		private ScanVessel()
		{
		}

		public ScanVessel(ScanVesselState aState) : base(aState)
		{
			HasScanVesselMetrics = aState.HasScanVesselMetrics;
			_ID = aState.ID;
			// The channel set receives this vessel, and its image size must exist before
			// SetImageSize below, since DrawingOrientedImageSize_mm and the pixel conversions read
			// ImageSize().
			_ImageChannels = aState.Channels.ToScanImageChannelSet(aState, this);

			SetImageSize(_ImageChannels.ImageSize);

			ImagePyramidLevels = aState.ImagePyramidLevels.Select(ip => new ImagePyramidLevel(ip)).ToList();

			_ImageInfos = aState.ImageInfos.Select(ii => new ScanVesselImageInfo(ii)).ToList();

			ImagePreSaveClockwiseRotation = aState.ImagePreSaveClockwiseRotation;

			// When the state carries no metrics, _Metrics stays null, so HasNoMetricsLoaded
			// reports true.
			if (aState.Metrics != null)
			{
				var tmpIngMetrics = aState.Metrics.Select(m => Metric.CreateScanVesselMetric(m));
				_Metrics = new MetricList(tmpIngMetrics);
			}

			// Left null when the state has none, so ImageMarkMetrics() can return null.
			if (aState.ImageMarkMetrics != null)
			{
				_imageMarkMetrics = aState.ImageMarkMetrics.Select(m => new ScanVesselImageMarkMetric(m)).ToList();
			}

            // Rules must be set before the packed geometry step below, because
            // DrawingOrientedImageSize_mm and the image density both go through Rules.
            Rules = new ScanImageRules(this, new ScanOpticsConfig(aState.OpticsConfig));
			_ScanTime = new ScanDateTime(aState.ScanTime);
			HasSvMetricsForCurrentScanDateTime = aState.HasSvMetricsForCurrentScanDateTime;
			//Supports Packed geometry
			var density = GetImageDensityBoundingSizeUsingCurrentRules(ScanPattern().ImagesPerSwell);
			// The bounding size's Height is the number of image rows per swell and its Width the
			// number of columns.
			int rows = density.Height;
			int cols = density.Width;

			// We are still using a spacing adjustment that matches what engine view was doing
			// for phase and mark marking a scan  thumbnail with a tiny gap between cells
			var airGap_mm = new SizeF(this.DrawingOrientedImageSize_mm.Width * IncuCyteConstants.DeepView.PackedModeIntraWellImageSpacingFactor, this.DrawingOrientedImageSize_mm.Height * IncuCyteConstants.DeepView.PackedModeIntraWellImageSpacingFactor);
			// Each packed swell is cols images with cols-1 gaps between them: for 2 mm wide
			// images, a 0.1 mm gap and 3 columns, (2 + 0.1) * 3 - 0.1 = 6.2 mm; rows work the same
			// way on height.
			var swells_mm = new SizeF((DrawingOrientedImageSize_mm.Width + airGap_mm.Width) * cols - airGap_mm.Width,
									(DrawingOrientedImageSize_mm.Height + airGap_mm.Height) * rows - airGap_mm.Height);

			// The packed provider reuses the standard vessel geometry but with swells sized to fit
			// their images.
			PackedGeometry = new PackedVesselGeometryProvider(StandardGeometry, swells_mm);
		}

		public SnSize GetImageDensityBoundingSizeUsingCurrentRules(int imagesPerWell)
		{
			return Rules.ImageDensityBoundingSize(imagesPerWell);
		}

		/// <summary>
		/// Returns early on a second call; Rules is disposed only for an explicit dispose, after
		/// the base class has finished.
		/// </summary>
		protected override void Dispose(bool userCalled)
		{
			if (IsDisposed)
				return;

			base.Dispose(userCalled);
			if (userCalled && Rules != null)
			{
				Rules.Dispose();
			}
		}

		public int ID()
		{
			return _ID;
		}

		/// <summary>
		/// A selection holds a valid vessel when there is one and its ID is not the invalid ID.
		/// </summary>
		public static bool IsValid(ScanVessel vessel)
		{
			// A null vessel is rejected first, so the ID overload is called only for a real
			// vessel.
			return vessel != null && IsValid(vessel.ID());
		}

		public ScanDateTime ScanTime()
		{
			return _ScanTime;
		}

		public AcquisitionTypeCode? AcquisitionTypeCodeValue() => AcquisitionType()?.TypeCode;

		protected override IImageChannelSet GetImageChannels()
		{
			return _ImageChannels;
		}

		[JsonIgnore] public IScanImageChannelSet ImageChannels => _ImageChannels;

		[JsonIgnore] public IVesselGeometryProvider StandardGeometry => this.VesselType();

		public IVesselGeometryProvider PackedGeometry { get; private set; }

		public string ScanVesselWindowDescription(string prefix, string imageSite, DateTime start)
		{
			// windows (viewer, slicer, etc.) descriptions look nicer with relativetime
			var relativeTime = IcTimeSpanExtensions.FormatRelativeTime(ScanTime().ToDateTime() - start, false, false, true);
			// Combines the caller's prefix, the site text, the scan time relative to start and the
			// documentation label into a window title.
			return $"{prefix} for Image {imageSite} @ {relativeTime} <{Documentation().Label}>";
		}

		[JsonIgnore]
		public override IVesselGeometryProvider GeometryProvider => !this.IsPackedView ? StandardGeometry : PackedGeometry;

		[JsonIgnore]
		public override SizeF DrawingOrientedImageSize_mm => 
			ImageChannels.Collected.FirstOrDefault() != null? Rules.OrientForDrawing(ImageSize().Size_mm, ImagePreSaveClockwiseRotation) : new SizeF();

		public IEnumerable<Metric> Metrics() => _Metrics;

		public IEnumerable<ScanVesselImageMarkMetric> ImageMarkMetrics() => _imageMarkMetrics;

		[JsonIgnore]
		public bool HasNoMetricsLoaded => _Metrics == null || !_Metrics.Any();

		[JsonIgnore]
		public bool HasNoMetricsSaved => !HasScanVesselMetrics;

		[JsonIgnore]
		public bool ReasonablyStillProcessingMetrics => Scan.ReasonablyStillProcessingMetrics(ScanTime());

		public bool HasScannedImageInfos(ImageSite site)
		{
			// Keeps only the infos whose swell and swell site both equal the requested site, then
			// lets the acquisition type decide using which phase and color channels were
			// collected.
			var forSite = from i in ImageInfos() where (i.Swell.Equals(site.Swell) && i.SwellSite.Equals(site.SwellSite)) select i;
			return AcquisitionType().HasScannedImageInfos(ImageChannels.Phase.GetCollected(), ImageChannels.Colors.Color1Collected, ImageChannels.Colors.Color2Collected, ImageChannels.Colors.Color3Collected, forSite);
		}

		public void SetMetricOutlierRemovalMethod(OutlierRemovalMethod method)
		{
			// Applies the same outlier removal method to every loaded metric.
			_Metrics.ForEach(m => m.OutlierRemovalStyle = method);
		}

		public IEnumerable<ImagePyramidLevel> ImagePyramidLevels { get; private set; }

		public IEnumerable<ScanVesselImageInfo> ImageInfos() => _ImageInfos;

		[JsonIgnore]
		public bool HasNoImages => ImageInfos() == null || !ImageInfos().Any();

		// provide derivation from the image rules
		[JsonProperty]
		protected ScanImageRules Rules { get; set; }

		[JsonIgnore]
		public override OpticsConfig OpticsConfig => Rules.OpticsConfig;

		/// <summary>
		/// Takes the images per well from the caller, unlike GetImageSitesForCurrentGeometry, which
		/// uses the scan pattern's count and the active geometry provider.
		/// </summary>
		public IEnumerable<PointF> GetImageSitesForForImagesPerWellUsingCurrentRules(int imagesPerWell)
		{
			return this.Rules.GetImageSites(imagesPerWell);
		}

		public IEnumerable<PointF> GetImageSitesForCurrentGeometry()
		{
			return GeometryProvider.GetImageSites(Rules, ScanPattern().ImagesPerSwell);
		}

		[JsonIgnore]
		public override IEnumerable<PointF> ImageSites => Rules.GetImageSites();

		public override string ToString()
		{
			// Compact debug text: ID, then vessel type, acquisition type and scan pattern names.
			return $@"{ID()} vt'{VesselType().Name}' st'{AcquisitionType().CompactDebugName}' sp'{ScanPattern().Name}'";
		}

		[JsonIgnore]
		public override bool HasBeenScanned => true;

		public string DescriptionLabel()
		{
			return "Location";
		}

		public override string DevDescription()
		{
			return ID().ToString();
		}

		public IEnumerable<IScanVesselImage> CreateScanVesselImagesForAsSavedExport(IScanVesselImageFactory f, IScanVesselImageStackIdentifier identifier, Job job, IReadOnlyRetrySpec retrySpec)
		{
			// A job's own unmix pairs, when a job is given, take the place of the vessel's.
			IEnumerable<VesselUnmixPair> unmixPairList = ColorUnmixes;
			if (job != null)
				unmixPairList = job.ColorUnmixes;

			return ImageChannels.CreateScanVesselImagesForAsSavedExport(f, identifier, AcquisitionType(), OpticsConfig.Cube, unmixPairList, retrySpec);
		}

		public void RevertUnmix(IEnumerable<VesselUnmixPair> unmixPairs, bool silent)
		{
			// unmixPairs must not be null; listeners hear OnUnmixChanged only when SetColorUnmixes
			// reports true and silent is false.
			SnAssert.NotNull(unmixPairs);
			if (SetColorUnmixes(unmixPairs))
			{
				if (!silent)
				{
					OnUnmixChanged();
				}
			}
		}

		[JsonIgnore]
		public bool SupportsSpectralUnmixingButNotUsed
		{
			get
			{
				// Starts true so that an empty ColorUnmixes list counts as zeroed; any value not
				// float-equal to 0 clears it.
				var unmixesAreZeroed = true;
				var canSupportUnmixing = ImageChannels.Colors.Collects2Colors;
				foreach (var unmix in ColorUnmixes)
				{
					if (!IcMath.FloatEquals(unmix.ValuePercent, 0))
						unmixesAreZeroed = false;
				}

				var thisAcqSupportsUnmixing = AcquisitionType().SupportsSpectralUnmixing;
				// True only when two colors are collected, every unmix is zero and the acquisition
				// type supports spectral unmixing.
				return canSupportUnmixing && unmixesAreZeroed && thisAcqSupportsUnmixing;
			}
		}

		[JsonIgnore]
		public bool PreviewsChips
		{
			get
			{
				if (_previewsChips == null)
				{
					// Computed once from the acquisition type and image size, then served from the
					// cache.
					_previewsChips = AcquisitionType().ImageRequiresChipping(ImageSize());
				}
				return _previewsChips.Value;
			}
		}

		[JsonIgnore]
		public bool AllowsPrintingMarks { get { return false; } }

		[JsonIgnore]
		public bool ShouldOfferAreasForVesselViewSwellSelector => !RequiresSpecialAllWellLayout;

		[JsonIgnore]
		public bool RequiresSpecialAllWellLayout => AcquisitionType().AllWell && VesselType().IsSectorVesselType;

		[JsonIgnore]
		public bool IsSwellCircular
		{
			get
			{
				// Whole-well and dilution-cloning acquisitions count as circular whatever the
				// vessel type says; other acquisitions use the vessel type's answer.
				if (AcquisitionType().TypeCode == AcquisitionTypeCode.WholeWell || AcquisitionType().TypeCode == AcquisitionTypeCode.DilutionCloning)
				{
					return true;
				}
				return VesselType().IsSwellCircular;
			}
		}

		public float SwellGrowthArea_mmSq()
		{
			// All-well acquisitions use the vessel's growth area; otherwise SwellArea_mmSq must
			// have a value, since .Value is read.
			return AcquisitionType().AllWell ? VesselType().GrowthArea_mmSq() : VesselType().SwellArea_mmSq.Value;
		}

		public RectangleF ImageSiteToRectangle(ImageSite site)
		{
			//Because GetImageSites returns swell sites in 1-based values for all but AcquisitionType.AllWell
			//We need to subtract one from the swell site
			List<PointF> imageSitesZeroOrigin = GeometryProvider.GetImageSites(Rules, ScanPattern().ImagesPerSwell).ToList();

			// An all-well scan has one image covering the swell, so the site rectangle is the
			// swell rectangle.
			if (AcquisitionType().AllWell)
			{
				return GeometryProvider.SwellToRectangleF(site.Swell);
			}

			var swellOrigin_mm = GeometryProvider.SwellToPointF(site.Swell);
			// SwellSite's zero-based value indexes the site list; the site offset is added to the
			// swell origin to give the image centre in vessel mm.
			var imageSiteLocalOffset = imageSitesZeroOrigin[site.SwellSite.ValueZeroBased];
			var imageSiteOffest = new PointF(swellOrigin_mm.X + imageSiteLocalOffset.X,
											 swellOrigin_mm.Y + imageSiteLocalOffset.Y);

			// The rectangle is centred on the site: a centre at (5, 5) with a 2 x 1.5 mm image
			// gives a corner at (4, 4.25).
			float x = imageSiteOffest.X - (DrawingOrientedImageSize_mm.Width / 2);
			float y = imageSiteOffest.Y - (DrawingOrientedImageSize_mm.Height / 2);
			return new RectangleF(x, y, DrawingOrientedImageSize_mm.Width, DrawingOrientedImageSize_mm.Height);
		}

		public RectangleF PixelRectangleToMM(ImageSite site, Rectangle pixelRect)
		{
			SnAssert.NotNull(site);

			// because of chipping we need to take into account that the rectangle is relative to a specific chip rectangle
			// so we will get the chip rectangle and use that for calculating the mm's
			var imageSiteRect = this.ImageSiteToRectangle(site);
			// Without chipping the pixel rectangle is ignored and the whole site rectangle is
			// returned.
			if (!this.PreviewsChips)
			{
				return imageSiteRect;
			}
			// Microns per pixel over 1000 is mm per pixel: at 1.5 um/px, a pixel X of 200 becomes
			// 0.3 mm right of the site rectangle's corner.
			var scale = ImageSize().MicronsPerPixel / 1000; //microns per pixel to mm per pixel
			var xMM = scale * pixelRect.X;
			var yMM = scale * pixelRect.Y;
			var wMM = scale * pixelRect.Width;
			var hMM = scale * pixelRect.Height;

			return new RectangleF(imageSiteRect.X + xMM, imageSiteRect.Y + yMM, wMM, hMM);
		}

		/// <summary>
		/// Same microns-to-mm scale as PixelRectangleToMM, applied to a size with no site offset.
		/// </summary>
		public SizeF PixelSizeToMM(Size sizeInPixel)
		{
			var scale = ImageSize().MicronsPerPixel / 1000;
			var wMM = scale * sizeInPixel.Width;
			var hMM = scale * sizeInPixel.Height;

			return new SizeF(wMM, hMM);
		}

		public Rectangle ImageRectangleFromMM(RectangleF rect_mm, Size rectSize_pixels)
		{
			// The swell and site are chosen from the rectangle's centre, and the whole rectangle
			// is then measured against that site's image.
			var swellInfo = SwellInfoFromPoint(rect_mm.Center());
			Swell swell = swellInfo.Swell;
			SwellSite site = swellInfo.Site;
			if (swell == null || site == null)
			{
				// A centre outside every scanned site gives Rectangle.Empty.
				return Rectangle.Empty;
			}

            var imageSiteRect = this.ImageSiteToRectangle(new ImageSite(swell, site));
			var pixelDiff = new PointF(rect_mm.X - imageSiteRect.X, rect_mm.Y - imageSiteRect.Y);
			var scale = ImageSize().MicronsPerPixel / 1000; //microns per pixel to mm per pixel
			var imageSize_pixels = ImageSize().Size_pixels;
			// The mm offset from the site corner, divided by mm per pixel and rounded, becomes the
			// pixel position, raised to 0 when negative.
			var siteRelative_pixels = new Point
			{
				//ensure that the rect is at least at 0,0
				X = Math.Max(0, (int)Math.Round(pixelDiff.X / scale)),
				Y = Math.Max(0, (int)Math.Round(pixelDiff.Y / scale))
			};
			var newSelectRect = new Rectangle(siteRelative_pixels, rectSize_pixels);

			//ensure that the rectangle snaps against the side of the image
			if (newSelectRect.Right > imageSize_pixels.Width)
			{
				// Shifts the rectangle back so its right edge sits on the image edge: a 1000 px
				// wide image, a 200 px rectangle and X 900 give Right 1100, so X becomes 800.
				newSelectRect.X = imageSize_pixels.Width - rectSize_pixels.Width;
			}
			if (newSelectRect.Bottom > imageSize_pixels.Height)
			{
				newSelectRect.Y = imageSize_pixels.Height - rectSize_pixels.Height;
			}
			return newSelectRect;
		}

		//Converts a position in image coordinate system[0,1] to vessel coordinate system
		//Image coordinate is relative to specific swell site in a specific swell
		//Image percent points are typically using scaling factor V_to_I for converting vessel to image
		public PointF ImagePercentPointToVesselPoint(PointF imgPercentPoint, Swell swell, SwellSite swellSite)
		{
			//For single swell acquisition scans the SwellSite is always set to default SwellSite.One and not taken into account
			var swellOrigin_mm = GeometryProvider.SwellToPointF(swell);
			// Builds the same centred site rectangle as ImageSiteToRectangle, then scales the 0-1
			// point across it.
			var imageSitesZeroOrigin = GeometryProvider.GetImageSites(Rules, ScanPattern().ImagesPerSwell).ToList();
			var imageSiteLocalOffset = imageSitesZeroOrigin[swellSite.ValueZeroBased];
			var imageSiteOffset = new PointF(swellOrigin_mm.X + imageSiteLocalOffset.X, swellOrigin_mm.Y + imageSiteLocalOffset.Y);

			var x_locOffset = imageSiteOffset.X - (DrawingOrientedImageSize_mm.Width / 2);
			var y_locOffset = imageSiteOffset.Y - (DrawingOrientedImageSize_mm.Height / 2);

			var imageSiteRect = new RectangleF(x_locOffset, y_locOffset, DrawingOrientedImageSize_mm.Width, DrawingOrientedImageSize_mm.Height);

			// For a rectangle starting at X 10 mm and 2 mm wide, a percent X of 0.25 gives 10 +
			// 0.25 * 2 = 10.5 mm; this inverts the percent calculation in SwellInfoFromPoint.
			var destOffsetX = imageSiteRect.X + imgPercentPoint.X * imageSiteRect.Width;
			var destOffsetY = imageSiteRect.Y + imgPercentPoint.Y * imageSiteRect.Height;

			return new PointF(destOffsetX, destOffsetY);
		}

		public virtual MouseOverSwellInfo SwellInfoFromPoint(PointF pt)
		{
			//default styles for swells/sites, assumes square well geometry and letterbox scanning
			Swell mouseSwell = null;
			SwellSite mouseSite = null;
			bool hasScanned = false;
			PointF imagePercentPoint = Point.Empty;
			RectangleF imageRect = RectangleF.Empty;

			// Each valid swell is tested, so when bounds overlap the last matching swell wins;
			// mouseSwell is set even for unscanned swells, but a site and percent point only for
			// swells in the scan pattern.
			foreach (var swell in VesselType().ValidSwells)
			{
				RectangleF swellRect = GeometryProvider.SwellToRectangleF(swell);

				if (SwellBoundsContainsPoint(swellRect, pt))
				{
					mouseSwell = swell;

					if (ScanPattern().Swells.Contains(swell))
					{
						hasScanned = true;
						if (!AcquisitionType().AllWell)
						{
							var imageSitesZeroOrigin = GeometryProvider.GetImageSites(Rules, ScanPattern().ImagesPerSwell).ToList();
							// Each site's centred rectangle is tested in turn; when several
							// contain the point, the last one wins.
							for (int i = 0; i < imageSitesZeroOrigin.Count(); i++)
							{
                                //Location of the image in vessel coordinate system before applying the swell offset
                                var imageSiteLocalOffset = imageSitesZeroOrigin[i];
                                var swellOrigin_mm = GeometryProvider.SwellToPointF(mouseSwell);
                                var imageSiteOffset = new PointF(swellOrigin_mm.X + imageSiteLocalOffset.X, swellOrigin_mm.Y + imageSiteLocalOffset.Y);
								float x = imageSiteOffset.X - (DrawingOrientedImageSize_mm.Width / 2);
								float y = imageSiteOffset.Y - (DrawingOrientedImageSize_mm.Height / 2);

								var siteBounds = new RectangleF(x, y, DrawingOrientedImageSize_mm.Width, DrawingOrientedImageSize_mm.Height);

								if (siteBounds.Contains(pt))
								{
									// The site is built from the loop index i, the same index used
									// to read the site list.
									mouseSite = new SwellSite(i); 
									
									var differenceFromSiteCorner = new PointF(pt.X - siteBounds.X, pt.Y - siteBounds.Y);
									// The point's position in the site as a fraction of its size:
									// 0.5 mm into a 2 mm wide site gives 0.25.
									float x_imgPercentPoint = differenceFromSiteCorner.X / siteBounds.Width;
									float y_imgPercentPoint = differenceFromSiteCorner.Y / siteBounds.Height;
									imagePercentPoint = new PointF(x_imgPercentPoint, y_imgPercentPoint);

									imageRect = siteBounds;
								}
							}
						}
						//single site whole well optics
						else
						{
							// For all-well scans the whole swell rectangle acts as the image, and
							// the site is SwellSite(0).
							var differenceFromSwellCorner = new PointF(pt.X - swellRect.X, pt.Y - swellRect.Y);
							float x_imgPercentPoint = differenceFromSwellCorner.X / swellRect.Width;
							float y_imgPercentPoint = differenceFromSwellCorner.Y / swellRect.Height;
							imagePercentPoint = new PointF(x_imgPercentPoint, y_imgPercentPoint);

							imageRect = swellRect;
							mouseSite = new SwellSite(0);
						}
					}
				}
			}

			// When no swell contains the point, the swell and site are null, hasScanned is false
			// and the point and rectangle stay empty.
			return new MouseOverSwellInfo(mouseSwell, mouseSite, VesselType().Terminology, imagePercentPoint, hasScanned, imageRect);
		}

		public bool SwellBoundsContainsPoint(RectangleF swellRect, PointF point)
		{
			//Really should mess with the vessel class so that swell bounds is enscapsulated inside 
			//the vessel but for now add explicit designer scanvessel geometry provider and check IsSwellCircular
			if (this.VesselType().IsSwellCircular && !IsPackedView)
			{
				var center = swellRect.Center();
				float r = swellRect.Width / 2;
				var vec = new PointF(point.X - center.X, point.Y - center.Y);
				return Math.Sqrt((vec.X * vec.X) + (vec.Y * vec.Y)) <= r;
			}

			return swellRect.Contains(point);
		}

		public float GetNonAcquiresEntireSwellImageToSwellScaleFactor()
		{
			// Passes the vessel type and the image area in mm squared, converted from microns
			// squared.
			return Metric.NonAcquiresEntireSwellImageToSwellScaleFactor(VesselType(), ImageSize().Area_micronsSq.ToArea_mmSq());
		}

		protected ImageSite ConvertImageSite(DvImageSite site)
		{
			// Converts each DeepView row, column and site value to int to build the domain
			// ImageSite.
			return new ImageSite(new Swell(Convert.ToInt32(site.Swell.Row), Convert.ToInt32(site.Swell.Col)),
								 new SwellSite(Convert.ToInt32(site.SwellSite)));
		}

		public virtual ImageStackIdentifier GetStackIdentifier(DvImageID id, List<ScanDateTime> sortedScanDateTimes, int jobID)
		{
			var site = ConvertImageSite(id.ImageSite);
			// The request's scan ID is used as an index into the sorted scan times, so the list
			// must cover it, or the indexer throws.
			var scanDate = sortedScanDateTimes[(int)id.ScanID.ScanID];

			return new ImageStackIdentifier(ID(), scanDate, site.Swell, site.SwellSite, jobID);
		}

		/// <summary>
		/// Overridable hook that supplies the request type for each DeepView request built below.
		/// </summary>
		protected virtual DvDataRequestType CreateRequestType(ImageSite site)
		{
			return new ScanVesselDvDataRequestType();
		}

		//Image color
		public virtual DvImageRequestSpec CreateImageRequestSpec(DvSourceDataSpec dataSpec, IDvColorImageImageType type, ImageStackIdentifier identifier, int jobId)
		{
			// Color and phase image requests differ only in the image type that builds the spec;
			// both pass the site from the identifier to CreateRequestType.
			return type.CreateImageRequestSpec(dataSpec, identifier, jobId, CreateRequestType(new ImageSite(identifier.ScanVesselIdentifier.Swell, identifier.ScanVesselIdentifier.SwellSite)));
		}

		public virtual DvImageRequestSpec CreateImageRequestSpec(DvSourceDataSpec dataSpec, IDvPhaseImageType type, ImageStackIdentifier identifier, int jobId)
		{
			return type.CreateImageRequestSpec(dataSpec, identifier, jobId, CreateRequestType(new ImageSite(identifier.ScanVesselIdentifier.Swell, identifier.ScanVesselIdentifier.SwellSite)));
		}
		public virtual DvJobImageRequestSpec CreateJobImageRequestSpec(DvSourceDataSpec dataSpec, JobImageType type, ImageStackIdentifier identifier, IDvJob job)
		{
			// The result is cast with as, so a spec of another type comes back as null.
			return type.CreateImageRequestSpec(dataSpec, identifier, job, CreateRequestType(new ImageSite(identifier.ScanVesselIdentifier.Swell, identifier.ScanVesselIdentifier.SwellSite))) as DvJobImageRequestSpec;
		}

		public IEnumerable<DvColorHistogramSpec> CreateVesselHistogram(int colorChannelCount, IEnumerable<DvEngineColorChannelConfiguration> colorConfigList)
		{
			return AcquisitionType().CreateDvVesselHistogram(colorChannelCount, colorConfigList);
		}

		public virtual Dv3DHistogramRequestSpec Create3DHistogramRequestSpec(DvChannelScanSpec channelSpec, IDvColorImageImageType type)
		{
			// Histogram requests are made for the vessel and scan time as a whole, so
			// CreateRequestType receives a null site.
			return new Dv3DHistogramRequestSpec(ID(), ScanTime(), type.FileNameImageTypeComponent, type.TopBottomOrNoneHistogramChar, CreateRequestType(null));
		}

		public virtual Dv2DHistogramRequestSpec Create2DHistogramRequestSpec(DvChannelScanSpec channelSpec, IDvColorImageImageType type)
		{
			return new Dv2DHistogramRequestSpec(ID(), ScanTime(), type.FileNameImageTypeComponent, type.TopBottomOrNoneHistogramChar, CreateRequestType(null));
		}

		public virtual Dv1DHistogramRequestSpec Create1DHistogramRequestSpec(DvChannelScanSpec channelSpec, int jobID, IDvColorImageImageType type)
		{
			return type.Create1DHistogramRequestSpec(ID(), jobID, ScanTime(), CreateRequestType(null));
		}

		public virtual DvBsHistogramRequestSpec CreateBacksubHistogramRequestSpec(DvChannelScanSpec channelSpec, IDvJob job, ColorBackgroundImageType type)
		{
			// The background image type decides which job ID the histogram request carries.
			int jobId = type.GetJobIdForHistogramRequestSpec(job);
			return new DvBsHistogramRequestSpec(ID(), ScanTime(), jobId, type, CreateRequestType(null));
		}

		public DvColorMetaDataRequestSpec CreateColorMetaDataRequestSpec(uint channelID, IDvColorImageImageType type, int? jobID)
		{
			return type.CreateColorMetaDataRequestSpec(channelID, this, jobID);
		}

		public virtual DvMedianRequestSpec CreateMedianRequestSpec(uint channelID, IDvColorImageImageType type, ImageStackIdentifier identifier)
		{
			// Median requests carry the channel, the stack identifier, this vessel and the image
			// type.
			return new DvMedianRequestSpec(channelID, identifier, this, type);
		}
	}
}
