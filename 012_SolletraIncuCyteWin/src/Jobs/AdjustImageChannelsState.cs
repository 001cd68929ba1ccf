/*
 * Holds, as plain settable properties, the user's channel blending and brightness choices for a
 * blend job. These cover phase, two color channels, a mask for each, and the blend mode. The
 * constructor only seeds defaults, and nothing here validates or links the values to one another.
 */
namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// Class that holds the user choices in tuning the channel blending and brightness of an image blend job.
    /// </summary>
	public class AdjustImageChannelsState
	{
		/// <summary>
		/// The constructor sets every weight and BlendInputWeight to 1 and phase brightness and
		/// contrast to 0. Both colors start auto-scaled with a placeholder label, each mask is
		/// outlined at width 1 in blue, and BlendMode is on. Properties not set here keep the C#
		/// defaults. So Phase, Color1, Color2, MultiplyByColor1Mask, MultiplyByColor2Mask and every
		/// mask switch start false, and the min, max and initial intensity values start at 0.
		/// </summary>
		public AdjustImageChannelsState()
		{
		    PhaseWeight = 1;
            PhaseBrightness = 0;
            PhaseContrast = 0;

		    Color1Weight = 1;
            Color1AutoScale = true;
            Color1Label = "[to be set]";

		    Color2Weight = 1;
            Color2AutoScale = true;
            Color2Label = "[to be set]";

		    PhaseMaskOutlines = true;
            PhaseMaskOutlineWidth = 1;
            PhaseMaskColor = System.Drawing.Color.Blue;

		    Color1MaskOutlines = true;
            Color1MaskOutlineWidth = 1;
            Color1MaskColor = System.Drawing.Color.Blue;

		    Color2MaskOutlines = true;
            Color2MaskOutlineWidth = 1;
            Color2MaskColor = System.Drawing.Color.Blue;

            BlendMode = true;
		    BlendInputWeight = 1;
		}
		public bool Phase{get;set;}
		public float PhaseWeight {get;set;}
		public float PhaseBrightness { get; set; }
		public float PhaseContrast { get; set; }
		public bool Color1{get;set;}
		public float Color1Weight { get; set; }
		/// <summary>
		/// Color1Min and Color1Max start at 0 while Color1AutoScale starts true, so a new state
		/// holds no real manual range until both are set.
		/// </summary>
		public float Color1Min { get; set; }
		public float Color1Max { get; set; }
		public bool Color1AutoScale { get; set; }
		public bool MultiplyByColor1Mask { get; set; }
		public string Color1Label { get; set; }
		public float Color1InitialIntensityBias { get; set; }
		public float Color1InitialIntensityScale { get; set; }
		public bool Color2 { get; set; }
		public float Color2Weight { get; set; }
		public float Color2Min { get; set; }
		public float Color2Max { get; set; }
		public bool Color2AutoScale { get; set; }
		public bool MultiplyByColor2Mask { get; set; }
		public string Color2Label { get; set; }
		public float Color2InitialIntensityBias { get; set; }
		public float Color2InitialIntensityScale { get; set; }
        public bool PhaseMask { get; set; }
	    public bool PhaseMaskOutlines{get;set;}
        public int PhaseMaskOutlineWidth { get; set; }
        public System.Drawing.Color PhaseMaskColor { get; set; }
        public bool Color1Mask { get; set; }
		public bool Color1MaskOutlines { get; set; }
        public int Color1MaskOutlineWidth { get; set; }
        public System.Drawing.Color Color1MaskColor { get; set; }
        public bool Color2Mask { get; set; }
        public bool Color2MaskOutlines { get; set; }
        public int Color2MaskOutlineWidth { get; set; }
        public System.Drawing.Color Color2MaskColor { get; set; }
        public bool BlendMode { get; set; }
		public float BlendInputWeight { get; set; }
    }
}
