using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using System.Collections.Generic;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;

namespace Solletra.IncuCyte.Stores {
	/// <summary>
	/// Provides access to generating and fetching images
	/// </summary>
	public interface IImageStore : 
		IScanVesselImageServices, 
		IScanVesselImagePayloaderServices,
		IScanVesselImageFactoryProvider, 
		IJobImageServices,
		Solletra.IncuCyte.Models.Domain.Jobs.IJobImageFactoryProvider,
		ISwImageServices,
		Models.Domain.Analysis.NeuroTrack.Images.INtImageServices,
		Models.Domain.Analysis.Chemotaxis.Images.IChemoImageServices,
		Models.Domain.Analysis.OrganoidQC.Images.IOqcImageServices,
		ICalTestImageServices
		{
		/// <summary>
		/// Fetch source data for phase
		/// </summary>
		/// <param name="dataSpecs">Should be of multiple identical entities just of ID difference</param>
		/// <returns></returns>
		Task<List<ILockingImage8uC1Data>> FetchCalTestPhaseSourceData(List<DvScanVesselImageRequestSpec> dataSpecs);

		/// <summary>
		/// Fetch source data for phase with auto generated scan requests
		/// </summary>
		/// <param name="dataSpecs"></param>
		/// <returns></returns>
		Task<List<ILockingImage8uC1Data>> FetchPhaseSourceData(List<DvImageRequestSpec> dataSpecs);

		/// <summary>
		/// Fetch source data for cal test color
		/// </summary>
		/// <param name="dataSpecs"></param>
		/// <returns></returns>
		Task<List<ILockingImage16uC1Data>> FetchCalTestColorSourceData(List<DvImageRequestSpec> dataSpecs);
		
		/// <summary>
		/// Fetch source data for color
		/// </summary>
		/// <param name="dataSpecs"></param>
		/// <returns></returns>
		Task<List<ILockingImage16uC1Data>> FetchColorSourceData(List<DvImageRequestSpec> dataSpecs);

		/// <summary>
		/// Fetch source data for labeled
		/// </summary>
		/// <param name="dataSpecs"></param>
		/// <returns></returns>
		Task<List<ILockingImage32uC1Data>> FetchLabeledSourceData(List<DvJobImageRequestSpec> dataSpecs);

		/// <summary>
		/// Gets the mask for a given configuration
		/// </summary>
		/// <param name="specs"></param>
		/// <returns></returns>
		Task<List<ILockingImage8uC1Data>> FetchMaskSourceData(List<DvJobImageRequestSpec> specs);

		/// <summary>
		/// Gets the color metadata for the given identifier and dt
		/// </summary>
		/// <param name="spec"></param>
		/// <returns></returns>
		Task<DvColorMetadata> FetchColorMetaData(DvColorMetaDataRequestSpec spec);

		/// <summary>
		/// Gets the histogram for the given color stack
		/// </summary>
		/// <param name="spec"></param>
		/// <returns></returns>
		Task<LockingByteArray> FetchVesselHistogram(DvMultiDHistogramRequestSpec spec);

		/// <summary>
		/// Gets the swell histogram for a color stack
		/// </summary>
		/// <param name="spec"></param>
		/// <returns></returns>
		Task<LockingByteArray> FetchSwellHistogram(DvMultiDHistogramRequestSpec spec);


		/// <summary>
		/// Gets the color background data for a list of given color stacks
		/// according  to a <see cref="DvImageRequestSpec"></see>
		/// </summary>
		/// <param name="specs"></param>
		/// <returns></returns>
		Task<List<ILockingImage16uC1Data>> FetchColorBackgroundData(List<DvJobImageRequestSpec> specs);
		/// <summary>
		/// Gets the swell histogram for a color stack
		/// </summary>
		/// <param name="spec"></param>
		/// <returns></returns>
		Task<LockingByteArray> FetchSwellHistogram(DvBsHistogramRequestSpec spec);
		/// <summary>
		/// Get the vessel histogram for a color stack
		/// </summary>
		/// <param name="spec"></param>
		/// <returns></returns>
		Task<LockingByteArray> FetchVesselHistogram(DvBsHistogramRequestSpec spec);

		/// <summary>
		/// Get the color metadata for a cal test
		/// </summary>
		/// <param name="req"></param>
		/// <returns></returns>
		Task<DvColorMetadata> FetchCalTestMetaData(CalTestMetaDataRequest req);
		}
	}
