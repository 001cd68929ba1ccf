/*
 * Numeric codes for every scan vessel image type, covering single-plane and chemotaxis top/bottom
 * images alike. The values are not in declaration order, and 11, 12 and 14 are not used.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Images
{
	/// <summary>
	/// Leading/inner and chemo image types are distinct
	/// </summary>
	public enum ScanVesselImageTypeCode
	{
		PhaseSinglePlane = 1,
		Color1SinglePlane = 2,
		Color2SinglePlane = 3,
		/// <summary>
		/// Colour 3 codes sit apart from colours 1–2: 17 here, with its chemo pair at 18–19, not
		/// next to 2–3 and 6–9.
		/// </summary>
		Color3SinglePlane = 17,
		BrightFieldSinglePlane = 13,
		BrightFieldZStandardDeviation = 15,
		BrightFieldZMax = 20,
		AdherentSubPopSeed = 16,
		ChemoPhaseTop = 4,
		ChemoPhaseBottom = 5,
		ChemoColor1Top = 6,
		ChemoColor1Bottom = 7,
		ChemoColor2Top = 8,
		ChemoColor2Bottom = 9,
		ChemoColor3Top = 18,
		ChemoColor3Bottom = 19,
		/// <summary>
		/// Pore mask is 10, after the chemo colour 1–2 codes and before the bright-field ones.
		/// </summary>
		ChemoAcquisitionPoreMask = 10
	};
}
