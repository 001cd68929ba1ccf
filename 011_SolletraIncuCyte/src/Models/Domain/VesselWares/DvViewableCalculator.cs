/*
 * Maps between a flat image index and a well-plus-site position, and works out which image fields
 * of view of a scan pattern fall inside a drawing viewport. GetImageSiteFovsInViewport first keeps
 * the pattern's swells whose rectangles touch the viewport. For each kept swell, it places an
 * image-sized rectangle at every site offset of the vessel's current geometry and keeps those that
 * intersect the viewport. Each kept image goes through ReuseDvViewableImageSiteIfPossible, which
 * updates a matching site from the previous set or creates a new one. IndexFromImageSite yields a
 * zero-based index, while ImageSiteFromIndex expects that value plus one.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class DeepViewImageSiteMapper 
	{
		public static uint IndexFromImageSite(ImageSite site, Size sizeInSwells, int imagesPerWell)
		{
			int row = site.Swell.RowZeroBased + 1;
			int col = site.Swell.ColumnZeroBased + 1;
			// Row-major order with imagesPerWell slots per swell; for example, width 3 swells, 4
			// images per well, row 1, column 2, site 3 gives 1*3*4 + 2*4 + 3 = 23.
			return (uint)((row - 1) * sizeInSwells.Width * imagesPerWell + (col - 1) * imagesPerWell + site.SwellSite.ValueZeroBased);
		}

		/// <summary>
		/// Example with width 3 and 4 images per well: index 24 becomes 23 zero-based, giving wn =
		/// 23/12 = 1, re = 11, vn = 11/4 = 2 and site 3, so the result is row 1, column 2, site 3.
		/// </summary>
		public static ImageSite ImageSiteFromIndex(uint index, int heightSwells, int widthSwells, int imagesPerWell)
		{
			// The index is a one based number, and is decomposed as a well number Wn, and a view number Vn
			int wn = (int)(((long)index - 1) / (widthSwells * imagesPerWell));
			// re is the zero-based position within the row of swells, counted in image slots.
			long re = ((long)index - 1) - (wn * widthSwells * imagesPerWell);
			int vn = (int)(re / imagesPerWell);
			// The index is made zero-based before decomposing, so the remainder is the zero-based
			// site.
			long revn = re - ((vn) * imagesPerWell);
			int row = wn;
			int col = vn;
			return new ImageSite(row, col, (int)revn);
		}
	}

	
	public class DvViewableImageSiteCalculator
	{
		private Size _vesselSizeInSwells;
		private int _scanID;

		public DvViewableImageSiteCalculator(ScanVessel vessel, int scanID,  ScanPattern sp)
		{
			SnAssert.NotNull(vessel, vessel.ScanPattern(), vessel.VesselType());

			this.Vessel = vessel;
			this.ScanPattern = sp;

			_vesselSizeInSwells = this.Vessel.GeometryProvider.SizeInSwells;
			_scanID = scanID;
		}

		public ScanPattern ScanPattern { get; private set; }
		public ScanVessel Vessel { get; private set; }

		public List<DvViewableImageSite> GetImageSiteFovsInViewport(RectangleF viewPort, 
			uint pyramidLevel, IEnumerable<DvViewableImageSite> currentSites, IDvEngine dvEngine)
		{

			List<Swell> swellsToRender = new List<Swell>();
			List<DvViewableImageSite> sitesForTiling = new List<DvViewableImageSite>();

			var vesselBounds = this.Vessel.GeometryProvider.Bounds;

			// A swell wholly inside the viewport is also counted as intersecting, so only swells
			// entirely outside it are skipped.
			foreach( Swell swell in this.ScanPattern.Swells )
			{   
				RectangleF swellRect = this.Vessel.GeometryProvider.SwellToRectangleF(swell);
				if(viewPort.Contains(swellRect) || swellRect.IntersectsWith( viewPort))
				{
					swellsToRender.Add(swell);
				}
			}

			foreach (Swell swell in swellsToRender)
			{
				// The offsets are relative to a swell centre, and each offset's position in this
				// list becomes its SwellSite number further down, located by value with IndexOf.
				List<PointF> sitesInSwell = this.Vessel.GetImageSitesForCurrentGeometry().ToList();

				foreach (PointF imageSite in sitesInSwell)
				{
					PointF swellCentreMm = this.Vessel.GeometryProvider.SwellToPointF(swell);
					PointF absImagePoint = new PointF(swellCentreMm.X + imageSite.X, swellCentreMm.Y + imageSite.Y);

					// The image rectangle is centred on the absolute point; for example, centre
					// (10, 5) with a 2 x 1 mm image gives left 9 and top 4.5.
					float left = absImagePoint.X - (this.Vessel.DrawingOrientedImageSize_mm.Width / 2f);
					float top = absImagePoint.Y - (this.Vessel.DrawingOrientedImageSize_mm.Height / 2f);
					RectangleF imageRect = new RectangleF(left, top, this.Vessel.DrawingOrientedImageSize_mm.Width, 
						this.Vessel.DrawingOrientedImageSize_mm.Height);
					if(imageRect.IntersectsWith(viewPort))
					{
						// RectangleF is a value type, so this copy is cropped in place to the
						// visible part of the image while viewPort itself stays unchanged.
						RectangleF vpImageIntersection = viewPort;
						vpImageIntersection.Intersect(imageRect);
					 
						ImageSite imgSite = new ImageSite(swell, new SwellSite(sitesInSwell.IndexOf(imageSite)));

						DvViewableImageSite viewableSite = ReuseDvViewableImageSiteIfPossible(imgSite, vpImageIntersection, imageRect, pyramidLevel,
							this.Vessel.ID(), _scanID, dvEngine, currentSites);
						sitesForTiling.Add(viewableSite);
					}
				}
			}

			return sitesForTiling;
		}

		/// <summary>
		/// Returns the site from currentSites with the same swell row, column and site number,
		/// updated with the new rectangles, level and IDs; with no match, or when currentSites is
		/// null, it builds a new one.
		/// </summary>
		private DvViewableImageSite ReuseDvViewableImageSiteIfPossible(ImageSite site, RectangleF croppedImageRect_mm, 
			RectangleF fullImageRect_mm, uint pyramidLevel, int vesselID, int scanID, IDvEngine dvEngine,
			IEnumerable<DvViewableImageSite> currentSites)
		{
			SnAssert.NotNull(site);
			if(currentSites == null)
			{
				return new DvViewableImageSite(site, croppedImageRect_mm, fullImageRect_mm, pyramidLevel, vesselID, scanID, dvEngine);
			}
			DvViewableImageSite searchedSite = currentSites.Where(x => x.ImageSite.Swell.RowZeroBased == site.Swell.RowZeroBased &&
				x.ImageSite.Swell.ColumnZeroBased == site.Swell.ColumnZeroBased && x.ImageSite.SwellSite.ValueZeroBased == site.SwellSite.ValueZeroBased)
				.FirstOrDefault();

			if(searchedSite != null)
			{
				searchedSite.UpdateView(croppedImageRect_mm, fullImageRect_mm, pyramidLevel, vesselID, scanID);
				return searchedSite;
			}
			else
			{
				return new DvViewableImageSite(site,croppedImageRect_mm,fullImageRect_mm, pyramidLevel,vesselID,scanID, dvEngine);
			}
		}

		private RectangleF ConvertToImageViewport_mm(RectangleF vp, PointF sitePoint)
		{
			float left = vp.Left - sitePoint.X;
			float top = vp.Top - sitePoint.Y;

			return new RectangleF(left,top,vp.Width,vp.Height);
		}
		
	}
}
