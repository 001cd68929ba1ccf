using System;
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using Solletra.Collections;
using Solletra.IncuCyte.DomainModel;

using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Microsoft.VisualBasic.Devices;

namespace Solletra.IncuCyte.Diagnostics
{
	/// <summary>
	/// Estimates bytes needed to display scans and job results and checks them against free
	/// physical, virtual and process memory.
	/// </summary>
	public class IcMemoryUtil
	{
        private static readonly float _reservedMemory_percent = IncuCyteConstants.Thresholds.SecureSystemPerformanceReservedMemoryPercentage;
        private static readonly ulong _availableProcessMemory_bytes = IncuCyteConstants.Thresholds.SecureSystemPerformanceAvailableProcessMemory;
        /// <summary>
        /// Pixel count at or above which the blender works in strips rather than one whole-image
        /// strip; 6,250,000 is 2500 x 2500.
        /// </summary>
        private static readonly ulong _stripBlendModeThreshold_bytes = Convert.ToUInt64(6250000);

        public IcMemoryUtil()
		{
		}

		/// <summary>
		/// Gets num bytes required for the vessel by itself. Does not include processing the Job.
		/// </summary>
		/// <returns>Memory usage in bytes</returns>
		/// <param name="v">ScanVessel with ImageChannels</param>
		public ulong GetMemoryRequiredToViewVessel_bytes(ScanVessel v)
		{
			if (v == null)
				return 0;

			ulong requiredMemory_bytes = 0;

			var phaseMemory = Gui_CalcMemoryRequired_bytes(v.ImageChannels.Phase, v.ImageSize());
			var color1Memory = Gui_CalcMemoryRequired_bytes(v.ImageChannels.Color1, v.ImageSize());
			var color2Memory = Gui_CalcMemoryRequired_bytes(v.ImageChannels.Color2, v.ImageSize());
			requiredMemory_bytes += phaseMemory + color1Memory + color2Memory;

			// Blender memory is added only when at least one channel was collected; color channels
			// count together.
			if (v.ImageChannels.Collected.Any())
			{
				var s = v.ImageSize();
				requiredMemory_bytes += Blender_CalcMemoryRequired_bytes(
					IsChannelCollected(v.ImageChannels.Phase)   ?1:0,
					(IsChannelCollected(v.ImageChannels.Color1) ?1:0) + 
					(IsChannelCollected(v.ImageChannels.Color2) ?1:0),
					0, s.Size_pixels.Width, s.Size_pixels.Height, false);
			}

			return requiredMemory_bytes;
		}

		/// <summary>
		/// Gets num bytes required for the vessel and job in-memory. Also done at the job level but only for existing
		/// vessel (e.g. primary image exists or rescan only loads a few more images and will reuse the existing vessel)
		/// </summary>
		/// <returns>Memory usage in bytes</returns>
		/// <param name="j">Job which should have a valid Vessel.</param>
		public ulong GetMemoryRequiredToViewVesselWithJob_bytes(Job j)
		{
			// Throws if j is null, since j.Vessel is read before the null check in the job method.
			var vesselMemory_bytes = GetMemoryRequiredToViewVessel_bytes(j.Vessel);
			var jobMemory_bytes = GetMemoryRequiredToViewJobInExistingVessel_bytes(j);
			return vesselMemory_bytes + jobMemory_bytes;
		}

		/// <summary>
		/// Gets num bytes required for the job in-memory in an existing vessel
		/// </summary>
		/// <returns>Memory usage in bytes</returns>
		/// <param name="j">Job which should have existing images.</param>
		public ulong GetMemoryRequiredToViewJobInExistingVessel_bytes(Job j)
		{
			if (j == null)
				return 0;

			ulong requiredMemory_bytes = 0;

			int totalNumberOfImages = 0;
			ImageSize s = null;

			//In gui layer this is required to be Phase scan, but not everywhere where job's memory needs to be estimated
			//e.g. LayoutController.EvaluateJobResults
			bool isPhaseMemoryEstimated = false;

            var disposables = new DisposableCollection ();
			using (disposables) {
				var images = j.GetAnyJobImages ().ToArray();
				disposables.AddRange(images);
				
				// Images without Info add nothing and don't count toward the blender mask total.
				foreach (var image in images) {
					if (image.Info != null) {
						s = image.Info.Size;

						// The first image is counted a second time as a phase estimate, only for
						// all-well acquisitions.
						if (!isPhaseMemoryEstimated && j.Vessel.AcquisitionType().AllWell) {
							isPhaseMemoryEstimated = true;
							requiredMemory_bytes += Gui_CalcMemoryRequired_bytes(image.ImageType, s);
							totalNumberOfImages++;
                        }

						// in the gui layer, when the images are displayed, they are stretched to the size
						// of the physical imaging. So only the masks will be taking up potentially large
						// amounts of memory
						bool hasLabels = ((image.ImageType as AlysJobMaskType)?.HoldsLabels ?? false);
                        requiredMemory_bytes += Gui_CalcMemoryRequired_bytes(image.ImageType, s, hasLabels);
						totalNumberOfImages++;
					}
				}
			}

			// background correction image loaded when doing a rescan
			var backgroundBytesPerPixel = BackgroundImage.BytesPerPixel;

			var c1BackgroundImageSize = j.C1BackgroundImageSize;
			if (c1BackgroundImageSize != null) {
				requiredMemory_bytes += Gui_CalcMemoryRequired_bytes(
					hasUnmix: false,
					bytesPerPixel: backgroundBytesPerPixel,
					s: c1BackgroundImageSize
				);
			}

			var c2BackgroundImageSize = j.C2BackgroundImageSize;
			if (c2BackgroundImageSize != null) {
				requiredMemory_bytes += Gui_CalcMemoryRequired_bytes(
					hasUnmix: false,
					bytesPerPixel: backgroundBytesPerPixel,
					s: c2BackgroundImageSize
				);
			}

			// When doing RescanCompare, there are two strips of the Overlay used at once
			if (s != null) {
				// Uses the size of the last image with Info; if none had Info, no blender memory
				// is added.
				requiredMemory_bytes += Blender_CalcMemoryRequired_bytes(0, 0, totalNumberOfImages,
					s.Size_pixels.Width, s.Size_pixels.Height, masksSpecificMemoryOnly: true);
			}

			return requiredMemory_bytes;           
		}

		private bool IsChannelCollected(ScanImageChannel ch) { return ImageChannel.IsCollected(ch); }

		private ulong Gui_CalcMemoryRequired_bytes(
			ScanImageChannel ch, ImageSize imageSize)
		{
			ulong requiredMemory_bytes = 0;
			if (IsChannelCollected(ch)) {
				foreach (var curImageT in ch.GetImageTypes())
				{
					var result = Gui_CalcMemoryRequired_bytes(curImageT, imageSize);
					requiredMemory_bytes += result;
				}

				return requiredMemory_bytes;
			}
			return 0;
		}

		//NOTE: all images exist on the Alys computer, so we override File Image Size since the ImageType is the straightforward and default way to find out the Image Size
		private ulong Gui_CalcMemoryRequired_bytes(ImageType it, ImageSize s, bool hasLabels = false)
		{
			var imageSize = new ImageSizePixels(s.Size_pixels);//note that if everything is not flat, correct this

			bool hasUnmix = it.IsColorSinglePlaneAcq;
			var bytesPerPixel = it.BytesPerPixel;

			return Gui_CalcMemoryRequired_bytes(hasUnmix, bytesPerPixel, imageSize, hasLabels);
		}

		/// <summary>
		/// Example: 1000 x 1000 pixels, 2 bytes per pixel, unmixed, with labels gives 1,000,000 x
		/// (2 x 2 + 4) = 8,000,000 bytes.
		/// </summary>
		private ulong Gui_CalcMemoryRequired_bytes(bool hasUnmix, int bytesPerPixel, ImageSizePixels s, bool hasLabels = false)
		{
			// Width times height is computed in int before widening, so it overflows above about
			// 2.1 billion pixels.
			long imagePixelCount = s.Width * s.Height;
			ulong imageLinesCount = hasUnmix ? 2ul : 1ul;

			// when masks are selected in the vessel display, we want to preload the ConnectedRegions for speed.
			ulong sizeof_int = 4; // the blender C++ .dll/.so expects data packed into ints; i.e. 32-bit instead of 16-bit SHORTS.
			ulong labelsMemory_bytes = hasLabels ? sizeof_int : 0;

			// Unmixed single-plane color images hold two planes, doubling the pixel bytes; labels
			// add 4 bytes per pixel.
			ulong imageMemoryUsageRequired = (ulong)imagePixelCount * ((ulong)bytesPerPixel * imageLinesCount + labelsMemory_bytes);
			return imageMemoryUsageRequired;
		}

		//performance calculations for blender is taken from DisplayedVesselView.MergeLayers ()
		//and also DisplayedVesselView.PrepareAndMergeRescanCompareOverlayandColorLayers
		private ulong Blender_CalcMemoryRequired_bytes(int phaseImageCount, int colorImageCount, int masksCount, int width, int height, bool masksSpecificMemoryOnly = false)
		{
			//C++
			ulong h = Convert.ToUInt64(height);
			ulong w = Convert.ToUInt64(width);

			ulong p = Convert.ToUInt64(phaseImageCount);
			ulong c = Convert.ToUInt64(colorImageCount);
			ulong m = Convert.ToUInt64(masksCount);

			//size of memory for us (C#) -- all types border in arguments except memory offsets which we also give as ulong
			ulong tC = 1;
			ulong tT = 2;
			ulong tI = 4;
			
			//memory required for each specific task
			//backup strip
			ulong backup = 0;

			//load strip
			ulong label = tC + tI;
			//calculate load strip perliminaries for color and masks
			ulong c_load = c * tT + (c > 0 ? 1ul : 0ul) * 3 * tI; //1 short per channel + 3 masks channels uint in color merge
			ulong m_load = m * tC + (m > 0 ? 1ul : 0ul) * (3 * tI + tC); //3 pointers + count in rescanCompare mask channels
			//this is one time, mem offset pointers for all strip directions
			ulong load_offset = 6 * tC + 5 * tI + tI;

			//total memory
			ulong backupStripSize = 1;
			if (h * w < _stripBlendModeThreshold_bytes) //do one strip
			{
				backupStripSize = h * w;
			}
			else //use strips
			{
				// Strip rows are about 1,500,000 / width, rounded to a multiple of 5; width 4000
				// gives 375 rows, so a 1,500,000-pixel strip.
				ulong rowsLength = Convert.ToUInt64(Math.Floor(1500000.0 / w / 5.0 + 0.5) * 5); //from blender
				backupStripSize = rowsLength * w;
				backup = tC + tT + tI; //for AC blender; each has one additional Display Scale variable but we will ignore it here
			}

			ulong generalTotal = 0;
			// The full estimate is the per-pixel sum of all buffers times the strip's pixel count;
			// masks-only counts just the mask load.
			if (!masksSpecificMemoryOnly) //we always use mask memory
			{
				generalTotal = backup + load_offset + label + c_load + m_load;
            }
			else //we need only this specific memory for masks in Ok/No mode
            {
				generalTotal = m_load;
			}

			return generalTotal * backupStripSize;
		}

		/// <summary>
		/// Will return true if the system has potential to load a vessel that we estimate based on available memory
		/// </summary>
		public bool HasEnoughMemoryToViewVessel(ScanVessel v)
		{
			var requiredMemoryToLoad_bytes = GetMemoryRequiredToViewVessel_bytes(v);
			return HasEnoughMemoryToShow(requiredMemoryToLoad_bytes);
		}

		/// <summary>
		/// Will return true if the system has potential to load a vessel that we estimate based on available memory
		/// </summary>
		public bool HasEnoughMemoryToViewVesselWithJob(Job j)
		{
			var requiredMemoryToLoad_bytes = GetMemoryRequiredToViewVesselWithJob_bytes(j);
			return HasEnoughMemoryToShow(requiredMemoryToLoad_bytes);
		}
        
        /// <summary>
        /// Will return true if some operation like loading a rescan image can be done based on pre-loaded vessel
        /// </summary>
        public bool HasEnoughMemoryToViewJobInExistingVessel(Job j)
		{
			var requiredMemoryToLoad_bytes = GetMemoryRequiredToViewJobInExistingVessel_bytes(j);
			return HasEnoughMemoryToShow(requiredMemoryToLoad_bytes);
		}

		/// <summary>
		/// Requires free memory above the reserved percentage plus the request on both physical and
		/// virtual memory.
		/// </summary>
		private bool HasEnoughMemoryToShow(ulong requiredToShow_bytes)
		{
			// Forces a collection first so that garbage counts as available memory.
			GC.Collect();

			bool result = false;
			var memInfo = new ComputerInfo();
			bool hasPhysicalMemory = memInfo.AvailablePhysicalMemory > memInfo.TotalPhysicalMemory * _reservedMemory_percent / 100.0 + requiredToShow_bytes;
			result = memInfo.AvailableVirtualMemory > memInfo.TotalVirtualMemory * _reservedMemory_percent / 100.0 + requiredToShow_bytes;

			// When a process limit is set, this check replaces the virtual-memory result instead
			// of combining with it.
			if (_availableProcessMemory_bytes > 0)
            {
				Process process = Process.GetCurrentProcess ();
				result = _availableProcessMemory_bytes > process.VirtualMemorySize64 * _reservedMemory_percent / 100.0 + requiredToShow_bytes;
            }
			return hasPhysicalMemory & result;
		}

	}  
}
