namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus
{
	//--------------------------------------------------------------
	//
	//	This gives us a base that returns NaN for every value.
	//	Do not add code to the properties, because if you do
	//	you will break everything
	//
	//--------------------------------------------------------------

	public class AngNucleusMetricsNan : IAngNucleusMetrics
	{
		public AngNucleusMetricsNan()
		{
			
		}

		#region IAngNucleusMetrics Members

		public int NucleusCount							{ get { return 0; } }	
		public int Count								{ get { return 0; } }
		public int TubeNucleusCount						{ get { return 0; } }	
		public float NonTubeNucleusCount_perMmSq		{ get { return float.NaN; } }	
		public float TubeLengthPerTubeNuclei			{ get { return float.NaN; } }
		public float ProcessedArea_umSq					{ get { return float.NaN; } }
		public float TubeNucleusCount_perMmSq			{ get { return float.NaN; } }		
		public float NucleusCount_perMmSq				{ get { return float.NaN; } }

		#endregion
	}
}
