using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Images {
	/// <summary>
	/// Object names used by the procedure definition, together with the cube that fixes which image
	/// types are colour 1, 2 and 3.
	/// </summary>
	public interface IProcDefObjectNameContext {
		string PhaseObjectName { get; }

		string BrightFieldObjectName { get; }

		/// <summary>
		/// The names stored in the ProcDefObjectNameContext are only needed for version 1.8-1.x time frame
		/// Current programs should not use these object names.
		/// </summary>
		ColorObjectNameSet ColorObjectNames { get;  }

		/// <summary>
		/// The cube is needed to determine what is color 1, 2, or 3 image types
		/// </summary>
		Cube Cube { get;  }
	}

}
