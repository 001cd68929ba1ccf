using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Stores {

	/// <summary>
	/// Supplies cube, objective, color, and vessel ware related information
	/// </summary>
	public interface IReferenceDataStore {

		/// <summary>
		/// Returns the vessel ware appropriate for the current configuration
		/// </summary>
		/// <returns></returns>
		VesselWare VesselWare();

		/// <summary>
		/// Get the compatible cubes for the device
		/// </summary>
		/// <returns></returns>
		IEnumerable<Cube> AllCubes();

		/// <summary>
		/// Gets all color available os the device
		/// </summary>
		/// <returns></returns>
		IEnumerable<CubeColor> AllCubeColors();

		/// <summary>
		/// Get the supported objectives
		/// </summary>
		/// <returns></returns>
		IEnumerable<Objective> AllObjectives();

		/// <summary>
		/// Gets all objective that can presently be selected for a scan
		/// </summary>
		/// <returns></returns>
		IEnumerable<Objective> ValidObjectives();

		/// <summary>
		/// Allow that next <see cref="IReferenceDataStore"/> to clear the cached results
		/// on calling one of its caching source methods 
		/// </summary>
		void ClearCachedCubesAndObjectives();

		/// <summary>
		/// Get the valid vessel wares for the magnification
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		VesselWare GetVesselWareByMagnification(ObjectiveMagnificationCode code);
		/// <summary>
		/// Gets the objective that matches the given magnification. This is the full magnification
		/// type, unlike GetVesselWareByMagnification, which takes the code. GetStandardChipSize
		/// then takes the returned objective to find its standard image size. Cubes and objectives
		/// may be cached; ClearCachedCubesAndObjectives lets the next caching call reload them.
		/// </summary>
		Objective GetObjective(ObjectiveMagnification mag);

		/// <summary>
		/// Gets the standard chip image size for the objective
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		ImageSize GetStandardChipSize(Objective obj);
		}
	}
