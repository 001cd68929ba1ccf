using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Devices.Drawers;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Drawing.DeepView;

namespace Solletra.IncuCyte.Stores {

	/// <summary>
	/// IncuCyte diagnostics functionality
	/// </summary>
	public interface IDiagnosticsStore
		{
		/// <summary>
		/// Get optics calibration results
		/// </summary>
		/// <returns></returns>
		IEnumerable<SearchOpticsCalTest> OpticsCalTests();

		/// <summary>
		/// Get spatial calibration test result
		/// </summary>
		/// <returns></returns>
		IEnumerable<SearchSpatialCalTest> SpatialCalTests();

		/// <summary>
		/// Get fluorescent level response instrumentation check results
		/// </summary>
		/// <returns></returns>
		IEnumerable<SearchFLRCalTest> FlrCalTests();

		/// <summary>
		/// Run the fluorescent level response instrumentation check
		/// </summary>
		void RunFlrCalTest();

		/// <summary>
		/// Run the spatial instrumentation check
		/// </summary>
		/// <param name="drawerPosition">Your system must not have a vessel loaded into the vessel position nearest the back wall</param>
		/// <param name="confirmTest">Forces the spatial device test phase to start without being user confirmed</param>
		void RunSpatialCalTest(DrawerTrayPositionCode drawerPosition, bool confirmTest);

		/// <summary>
		/// Run the optics instrumentation check
		/// </summary>	
		void RunOpticsCalTest();

		/// <summary>
		/// Run all instrumentation check tests
		/// </summary>
		/// <param name="confirmTest"></param>
		void RunAllCalTests(bool confirmTest);

		/// <summary>
		/// Number of minutes that should be estimated for the flr cal test to be complete
		/// </summary>
		/// <returns></returns>
		int FlrCalTestMinutesForCalibration();

		/// <summary>
		/// Number of minutes that should be estimated for the optics cal test to be complete
		/// </summary>
		/// <returns></returns>
		int OpticsTestMinutesForCalibration();

		/// <summary>
		/// Number of minutes that should be estimated for the spatial cal test to be complete
		/// </summary>
		/// <returns></returns>
		int SpatialTestMinutesForCalibration(bool confirm, DrawerTrayPositionCode drawerPos);

        /// <summary>
        /// Gets all cal tests from available types that can be displayed in the image viewer that may presently be on the device
        /// </summary>
        /// <returns></returns>
        IEnumerable<ViewableCalTest> GetViewableCalTests();

		/// <summary>
		/// Gets DV color range for displaying cal test images
		/// </summary>
		/// <param name="userPrefMin">User-defined minimum display value</param>
		/// <param name="userPrefMax">User-defined maximum display value</param>
		/// <param name="id"></param>
		/// <returns></returns>
		DvColorRange GetCalTestAutoscaleValues(float userPrefMin, float userPrefMax, CalTestImageStackIdentifierState id);
		}
	}
