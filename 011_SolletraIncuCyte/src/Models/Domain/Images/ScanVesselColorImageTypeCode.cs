/*
 * Colour image type codes are given once per channel and once merged. Each value equals the
 * matching ScanVesselImageTypeCode, so Color1 = 2 = Color1SinglePlane and ChemoColor3Bottom = 19.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
	public enum ScanVesselColor1ImageTypeCode
	{
		Color1 = 2,
		ChemoColor1Top = 6,
		ChemoColor1Bottom = 7
	};

	public enum ScanVesselColor2ImageTypeCode
	{
		Color2 = 3,
		ChemoColor2Top = 8,
		ChemoColor2Bottom = 9
	};

	public enum ScanVesselColor3ImageTypeCode
	{
		Color3 = 17,
		ChemoColor3Top = 18,
		ChemoColor3Bottom = 19
	};

	/// <summary>
	/// The merged enum repeats all nine per-channel values, so casting between it and a per-channel
	/// enum keeps the number.
	/// </summary>
	public enum ScanVesselColorImageTypeCode
	{
		Color1 = 2,
		Color2 = 3,
		Color3 = 17,
		ChemoColor1Top = 6,
		ChemoColor1Bottom = 7,
		ChemoColor2Top = 8,
		ChemoColor2Bottom = 9,
		ChemoColor3Top = 18,
		ChemoColor3Bottom = 19
	};
}
