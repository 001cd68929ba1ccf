/*
 * Wraps a VelveVo.Drawing.ImageSiteEngineInterop instance built from an objective, a vessel type
 * and an acquisition type, and turns its raw results into drawing types such as Point, PointF,
 * Size and SnSize. Before that engine is built, all-well acquisitions on dishes have their swell
 * replaced by a circle derived from the growth area. Results that need a loop over engine calls
 * are cached. The set of valid image densities is built once, on first use. Site positions and
 * site indices are cached per density, and a request for either fills both caches. Every public
 * member asserts the instance is not disposed. Dispose releases the engine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Images.Rules
{
	public class ImageSiteEngine : DisposableBase
	{
		/// <summary>
		/// Takes magnification, FOV and swell geometry from the objective and vessel type. It
		/// passes false, false, true for rotate-90, flip-X and flip-Y.
		/// </summary>
		public ImageSiteEngine(Solletra.IncuCyte.Models.Devices.Optics.Objective aObjective, IImageSiteVesselType aVesselType, Solletra.IncuCyte.Models.Domain.Acquisition.AcquisitionTypeCode aAcquisitionTypeCode, bool aWideMode) : this(aObjective.Magnification.TypeCode, aObjective.MagnificationFactor, aObjective.CorrectedFov_mm, aVesselType.TypeCode, aVesselType.GrowthArea, aVesselType.SwellCircular, (double)aVesselType.SwellSize.Width, (double)aVesselType.SwellSize.Height, aVesselType.VesselTypeID, aVesselType.SwellCount, aAcquisitionTypeCode, aWideMode, false, false, true)
		{
		}

		public ImageSiteEngine(ObjectiveMagnificationCode aMagnificationCode, float aMagnifactionFactor, SnSizeF aCorrectedFov, VesselTypeCategoryCode aVesselTypeCode, float aGrowthArea, bool aSwellCircular, double aSwellWidthOrDiameter_mm, double aSwellHeight_mm, int aVesselTypeID, int aSwellCount, Solletra.IncuCyte.Models.Domain.Acquisition.AcquisitionTypeCode aAcquisitionTypeCode, bool aWideMode, bool aRotate90, bool aFlipX, bool aFlipY)
		{
			// Overrides are applied first so that Config and the engine both receive the same,
			// possibly replaced, swell values.
			Solletra.IncuCyte.Models.Domain.Images.Rules.ImageSiteEngine.GetAnyOverrides(aAcquisitionTypeCode, aVesselTypeCode, aGrowthArea, ref aSwellCircular, ref aSwellWidthOrDiameter_mm, ref aSwellHeight_mm);
			this.Config = new ImageSiteEngineConfig(aMagnificationCode, aMagnifactionFactor, aSwellCircular, aSwellWidthOrDiameter_mm, aSwellHeight_mm, aVesselTypeID, aSwellCount, aAcquisitionTypeCode, aWideMode, aRotate90, aFlipX, aFlipY);
			int aExperimentType = ImageSiteEngineEnumConverter.Convert(aAcquisitionTypeCode);
			int aMagnification = ImageSiteEngineEnumConverter.Convert(aMagnificationCode);
			// The corrected FOV goes to the engine height first, then width, and the magnification
			// factor is widened to double.
			this._engine = new VelveVo.Drawing.ImageSiteEngineInterop(aSwellCircular, aSwellWidthOrDiameter_mm, aSwellHeight_mm, aVesselTypeID, aExperimentType, aWideMode, aSwellCount, aMagnification, (double)aMagnifactionFactor, (double)aCorrectedFov.Height, (double)aCorrectedFov.Width, aRotate90, aFlipX, aFlipY);
			// Nothing is asked of the engine here; the density set and the two per-density caches
			// fill on first request.
			this._validImageDensitySet = null;
			this._imageSitesForImageDensity = new Dictionary<int, List<PointF>>();
			this._imageSiteIndiciesForImageDensity = new Dictionary<int, List<Point>>();
		}

		/// <summary>
		/// Applies only when the acquisition type is all-well and the vessel is a Dish. The swell
		/// then becomes a circle whose area equals aGrowthArea, and its diameter is scaled by 20,
		/// which is 2 times 10. For example, a growth area of 9.6 gives 20 × √(9.6/π) ≈ 34.96.
		/// Height is set equal to that diameter. Other combinations leave the ref values as they
		/// are.
		/// </summary>
		public static void GetAnyOverrides(Solletra.IncuCyte.Models.Domain.Acquisition.AcquisitionTypeCode aAcquisitionTypeCode, VesselTypeCategoryCode aVesselTypeCode, float aGrowthArea, ref bool aSwellCircular, ref double aSwellWidthOrDiameter_mm, ref double aSwellHeight_mm)
		{
			if (aAcquisitionTypeCode.ToAcquisitionType().AllWell && aVesselTypeCode == VesselTypeCategoryCode.Dish)
			{
				aSwellCircular = true;
				aSwellWidthOrDiameter_mm = 20.0 * Math.Sqrt((double)aGrowthArea / 3.141592653589793);
				aSwellHeight_mm = aSwellWidthOrDiameter_mm;
			}
		}

		/// <summary>
		/// A second call returns early. Otherwise the engine is disposed and nulled, so it is never
		/// released twice.
		/// </summary>
		protected override void Dispose(bool userCalled)
		{
			if (base.IsDisposed)
			{
				return;
			}
			if (this._engine != null)
			{
				this._engine.Dispose();
				this._engine = null;
			}
		}

		public ImageSiteEngineConfig Config { get; private set; }

		public IEnumerable<int> ValidImagesDensities
		{
			get
			{
				base.AssertNotDisposed();
				// The result is ordered by the set's Sorted view, not by the engine's
				// configuration order.
				return from d in this.ValidImageDensitySet.Sorted
				select d.Density;
			}
		}

		/// <summary>
		/// Built lazily, with one GetTotalSites call per engine site configuration, in index order.
		/// Each entry records the total site count as the density and the x-by-y bounding site
		/// extent.
		/// </summary>
		private ValidImageDensitySet ValidImageDensitySet
		{
			get
			{
				base.AssertNotDisposed();
				if (this._validImageDensitySet == null)
				{
					int siteConfigurations = this._engine.GetSiteConfigurations();
					List<ValidImageDensity> list = new List<ValidImageDensity>(siteConfigurations);
					for (int i = 0; i < siteConfigurations; i++)
					{
						VelveVo.Drawing.TotalSitesResult totalSites = this._engine.GetTotalSites(i);
						if (!totalSites.succeeded)
						{
							// Any failed configuration aborts the whole build. Because the field
							// is assigned only after the loop, the next access retries from
							// scratch instead of seeing a partial set.
							throw new IncuCyteException("GetTotalSites failed.", new object[0]);
						}
						list.Add(new ValidImageDensity(totalSites.totalSites, new SnSize(totalSites.xBoundingSites, totalSites.yBoundingSites)));
					}
					this._validImageDensitySet = new ValidImageDensitySet(list);
				}
				return this._validImageDensitySet;
			}
		}

		/// <summary>
		/// A cache hit returns the stored list itself. A miss fills both per-density caches, so a
		/// later GetImageSites for the same density does not call the engine again. An invalid
		/// density throws IncuCyteException.
		/// </summary>
		public IEnumerable<Point> GetImageSiteIndicies(int imageDensity)
		{
			base.AssertNotDisposed();
			List<Point> collection;
			if (this._imageSiteIndiciesForImageDensity.TryGetValue(imageDensity, out collection))
			{
				return collection;
			}
			this.CacheImageSiteInfoFromEngine(imageDensity);
			return this._imageSiteIndiciesForImageDensity[imageDensity];
		}

		public IEnumerable<PointF> GetImageSites(int imageDensity)
		{
			base.AssertNotDisposed();
			List<PointF> collection;
			if (this._imageSitesForImageDensity.TryGetValue(imageDensity, out collection))
			{
				return collection;
			}
			this.CacheImageSiteInfoFromEngine(imageDensity);
			return this._imageSitesForImageDensity[imageDensity];
		}

		/// <summary>
		/// Fetches every site for one density and stores positions and indices under the same key.
		/// </summary>
		private void CacheImageSiteInfoFromEngine(int imageDensity)
		{
			if (this.ValidImageDensitySet.Contains(imageDensity))
			{
				// The position of the density in the set is used as the engine's configuration
				// index, so it must match the order in which the set was built from configurations
				// 0..n-1.
				int imageDensityIndex = this.ValidImageDensitySet.IndexOf(imageDensity);
				VelveVo.Drawing.TotalSitesResult totalSites = this._engine.GetTotalSites(imageDensityIndex);
				if (!totalSites.succeeded)
				{
					throw new IncuCyteException(string.Format("GetTotalSites in GetImageSites failed for imageDensity={0}.", imageDensity), new object[0]);
				}
				// Both lists are filled in step, so entry i of each describes the same site.
				List<PointF> sites = new List<PointF>(totalSites.totalSites);
				List<Point> siteIndices = new List<Point>(totalSites.totalSites);
				for (int i = 0; i < totalSites.totalSites; i++)
				{
					VelveVo.Drawing.SpecificSiteResult specificSite = this._engine.GetSpecificSite(imageDensityIndex, i);
					if (!specificSite.succeeded)
					{
						throw new IncuCyteException(string.Format("GetSpecificSite in GetImageSites failed for imageDensity={0} imageDensityIndex={1} siteIndex={2}.", imageDensity, imageDensityIndex, i), new object[0]);
					}
					sites.Add(new PointF((float)specificSite.X, (float)specificSite.Y));
					siteIndices.Add(new Point(specificSite.xSiteIndex, specificSite.ySiteIndex));
				}
				// The caches are written only after every site succeeded, so a failure part way
				// leaves no entry for this density.
				this._imageSitesForImageDensity[imageDensity] = sites;
				this._imageSiteIndiciesForImageDensity[imageDensity] = siteIndices;
				return;
			}
			// Reached only when the density is not one of the engine's valid densities.
			throw new IncuCyteException(string.Format("{0} is not a valid image density", imageDensity), new object[0]);
		}

		public bool ValidImageDensity(int imageDensity)
		{
			base.AssertNotDisposed();
			return this.ValidImageDensitySet.Contains(imageDensity);
		}

		public ImageSize GetImageSize(ScanVesselImageTypeCode code)
		{
			base.AssertNotDisposed();
			Size imageSize_pixels = this.GetImageSize_pixels(code);
			float imageMicronsPerPixel = this.GetImageMicronsPerPixel(code);
			return new ImageSize(imageSize_pixels, imageMicronsPerPixel);
		}

		private Size GetImageSize_pixels(ScanVesselImageTypeCode itc)
		{
			base.AssertNotDisposed();
			int imageType = ImageSiteEngineEnumConverter.Convert(itc);
			VelveVo.Drawing.ImageSize_pixels savedImageSize_pixels = this._engine.GetSavedImageSize_pixels(imageType);
			return new Size(savedImageSize_pixels.Width, savedImageSize_pixels.Height);
		}

		private float GetImageMicronsPerPixel(ScanVesselImageTypeCode itc)
		{
			base.AssertNotDisposed();
			int imageType = ImageSiteEngineEnumConverter.Convert(itc);
			return this._engine.GetImageMpp(imageType);
		}

		public SizeF OrientForDrawing(SizeF size_mm)
		{
			base.AssertNotDisposed();
			VelveVo.Drawing.ImageSize_mm imageSize_mm = this._engine.OrientForDrawing(size_mm.Width, size_mm.Height);
			return new SizeF((float)imageSize_mm.Width, (float)imageSize_mm.Height);
		}

		public bool WideModeAvailable
		{
			get
			{
				base.AssertNotDisposed();
				return this._engine.GetIsWideModeAvailable();
			}
		}

		public bool ForceWideMode
		{
			get
			{
				base.AssertNotDisposed();
				return this._engine.ForceWideMode();
			}
		}

		public Size GetMosaicTileLayout()
		{
			base.AssertNotDisposed();
			VelveVo.Drawing.TileLayout tiledFovTileLayout = this._engine.GetTiledFovTileLayout();
			return new Size(tiledFovTileLayout.ColumnCount, tiledFovTileLayout.RowCount);
		}

		public Size GetMosaicTileOverlap_pixels(ScanVesselImageTypeCode itc)
		{
			base.AssertNotDisposed();
			int aTiledFovType = ImageSiteEngineEnumConverter.Convert(itc);
			VelveVo.Drawing.TileOverlap tiledFovTileOverlap_pixels = this._engine.GetTiledFovTileOverlap_pixels(aTiledFovType);
			return new Size(tiledFovTileOverlap_pixels.ColumnOverlap, tiledFovTileOverlap_pixels.RowOverlap);
		}

		public Size GetMosaicTileSize_pixels(ScanVesselImageTypeCode itc)
		{
			base.AssertNotDisposed();
			int aTiledFovType = ImageSiteEngineEnumConverter.Convert(itc);
			VelveVo.Drawing.ImageSize_pixels tiledFovTileSize_pixels = this._engine.GetTiledFovTileSize_pixels(aTiledFovType);
			return new Size(tiledFovTileSize_pixels.Width, tiledFovTileSize_pixels.Height);
		}

		/// <summary>
		/// The three sizes are read separately: the layout applies to every image type, while tile
		/// size and overlap depend on itc.
		/// </summary>
		public MosaicConfig GetMosiacConfig(ScanVesselImageTypeCode itc)
		{
			base.AssertNotDisposed();
			Size mosaicTileLayout = this.GetMosaicTileLayout();
			Size mosaicTileSize_pixels = this.GetMosaicTileSize_pixels(itc);
			Size mosaicTileOverlap_pixels = this.GetMosaicTileOverlap_pixels(itc);
			// Null means no mosaic. This is returned only when layout, tile size and overlap are
			// all 0×0. If any one of them is non-empty, a MosaicConfig is built.
			if (mosaicTileLayout.IsEmpty && mosaicTileSize_pixels.IsEmpty && mosaicTileOverlap_pixels.IsEmpty)
			{
				return null;
			}
			return new MosaicConfig(mosaicTileLayout, mosaicTileSize_pixels, mosaicTileOverlap_pixels);
		}

		public bool IsValidAcquisitionType()
		{
			base.AssertNotDisposed();
			return this._engine.IsValidExperimentType();
		}

		public bool SavedImageMirrored
		{
			get
			{
				base.AssertNotDisposed();
				// The scan type is taken from Config, not from a caller argument, so it always
				// reflects the construction parameters.
				return this._engine.GetIsSavedImageMirrored(ImageSiteEngineEnumConverter.Convert(this.Config.VesselScanType));
			}
		}

		public int SavedImageClockwiseRotation
		{
			get
			{
				base.AssertNotDisposed();
				return this._engine.GetSavedImageRotation(ImageSiteEngineEnumConverter.Convert(this.Config.VesselScanType));
			}
		}

		public bool ValidVessel
		{
			get
			{
				base.AssertNotDisposed();
				return this._engine.IsValidVessel();
			}
		}

		/// <summary>
		/// Asks the lazily built density set; no per-density site cache is involved.
		/// </summary>
		public SnSize GetBoundingSize(int imageDensity)
		{
			base.AssertNotDisposed();
			return this.ValidImageDensitySet.GetBoundingSize(imageDensity);
		}

		private VelveVo.Drawing.ImageSiteEngineInterop _engine;

		private ValidImageDensitySet _validImageDensitySet;

		private Dictionary<int, List<PointF>> _imageSitesForImageDensity;

		private Dictionary<int, List<Point>> _imageSiteIndiciesForImageDensity;

		private const bool Rotate90 = false;

		private const bool FlipX = false;

		private const bool FlipY = true;
	}
}
