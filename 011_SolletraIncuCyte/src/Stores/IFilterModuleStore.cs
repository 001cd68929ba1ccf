using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Stores {
	/// <summary>
	/// Reports on and alters physical system filter module state
	/// </summary>
	public interface IFilterModuleStore
		{
		/// <summary>
		/// If applicable, sense the filter module and persist the change to the device 
		/// </summary>
		/// <returns>Expected and detected cubes, returns null if they are same</returns>
		Task<ExpectedAndDetectedCube> DetectFilterModuleChanged();

		/// <summary>
		/// Resets the device for the filter module type
		/// </summary>
		/// <returns></returns>
		Task<bool> ResetDeviceForNewFilterModule(int userID);

		/// <summary>
		/// Just re-senses the cube
		/// </summary>
		/// <returns></returns>
		Task<bool> SignalOpticsCheck();

		/// <summary>
		/// Get the current acquisition types that can be compatible with the current cube
		/// </summary>
		/// <returns></returns>
		Task<List<AcquisitionTypeSupportData>> GetFilterModuleCompatibleAcquistions();
		}
	}
