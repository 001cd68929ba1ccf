/*
 * Represents one bright-field object with its index, its pass flag, its area, an integrated
 * intensity for each of three colours, its eccentricity and its bright-field intensity. Each
 * colour's mean intensity is not stored; it is computed on every read as that colour's integrated
 * intensity divided by the area.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using VelveVo.Processing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField
{
    public class SphBfObject : ISphBfObject, IAlysObject, IFilteredObject
	{
		public SphBfObject(){}
		/// <summary>
		/// The float arguments are taken by position, so their order must match: area, colour 1, 2
		/// and 3 integrated intensity, eccentricity, then bright-field intensity.
		/// </summary>
		public SphBfObject(
			int aIndex0,
			bool aPassed,
			float aArea,
			float aColor1IntegratedIntensity,
			float aColor2IntegratedIntensity,
			float aColor3IntegratedIntensity,
			float aEccentricity, float aBrightfieldIntensity)
		{
			Index=aIndex0;
			Passed=aPassed;
			Area=aArea;
			Color1IntegratedIntensity=aColor1IntegratedIntensity;
			Color2IntegratedIntensity=aColor2IntegratedIntensity;
			Color3IntegratedIntensity=aColor3IntegratedIntensity;
			Eccentricity=aEccentricity;

			BrightfieldIntensity = aBrightfieldIntensity;
		}

		public float Area { get; set; }
		public float Color1IntegratedIntensity { get; set; }
		/// <summary>
		/// For example, an integrated intensity of 500 over an area of 250 gives 2. The result for
		/// a zero area is left to IcMath.MetricDivideByZeroBehavior.
		/// </summary>
		public float Color1MeanIntensity { get { return IcMath.MetricDivideByZeroBehavior(Color1IntegratedIntensity, Area); } }
		public float Color2IntegratedIntensity { get; set; }
		public float Color2MeanIntensity { get { return IcMath.MetricDivideByZeroBehavior(Color2IntegratedIntensity, Area); } }
		public float Color3IntegratedIntensity { get; set; }
		public float Color3MeanIntensity { get { return IcMath.MetricDivideByZeroBehavior(Color3IntegratedIntensity, Area); } }
		public float Eccentricity { get; set; }
		public int Index { get; set; }
		public bool Passed { get; set; }
		public float BrightfieldIntensity { get; set; }
	}
}
