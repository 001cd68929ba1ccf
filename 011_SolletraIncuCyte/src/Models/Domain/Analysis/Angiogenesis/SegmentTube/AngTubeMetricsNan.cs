namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube
{
	//--------------------------------------------------------------
	//
	//	This gives us a base that returns NaN for every value.
	//	Do not add code to the properties, because if you do
	//	you will break everything
	//
	//--------------------------------------------------------------

	public class AngTubeMetricsNan : IAngTubeMetrics
	{
		public float CellArea_umSq						{ get { return float.NaN; } }	
		public float MeanWidthUniformity				{ get { return float.NaN; } }	
		public int BranchPointCount						{ get { return 0; } }	
		public int NetworkCount							{ get { return 0; } }	
		public int Count								{ get { return 0; } }
		public float TubeLength_um						{ get { return float.NaN; } }
		public float TubeArea_umSq						{ get { return float.NaN; } }
		public float ProcessedArea_umSq					{ get { return float.NaN; } }
		public float MeanNetworkLength_mm				{ get { return float.NaN; } }	
		public float NominalTubeWidth_um				{ get { return float.NaN; } }	
		public float BranchPointCount_perMmSq			{ get { return float.NaN; } }	
		public float NetworkCount_perMmSq				{ get { return float.NaN; } }	
		public float TubeLength_mmPerMmSq				{ get { return float.NaN; } }	
		public float TubeArea_mmSqPerMmSq				{ get { return float.NaN; } }	
		public float CellArea_mmSqPerMmSq				{ get { return float.NaN; } }	
	}
}
