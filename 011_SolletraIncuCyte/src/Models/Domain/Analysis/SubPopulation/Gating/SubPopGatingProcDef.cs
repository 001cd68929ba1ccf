/*
 * Holds the settings for a cell-by-cell classification run: up to two gates (x and y), the parent
 * phase object name, and per-channel flags for analysis and back-subtraction. The flags live in
 * private fields that Newtonsoft.Json serialises, and a private constructor is used for
 * deserialisation. Gates can be rebuilt from, or turned back into, a SubPopGatingProcDefState.
 * AllGates and EngineDef are computed fresh from XGate and YGate on each access. Static helpers
 * check class names for blanks and case-insensitive duplicates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Optics;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating
{
	[JsonObject]
    public class SubPopGatingProcDef : ProcDef
    {
		/// <summary>
		/// These fields are serialised even though they are private. The public overrides below
		/// only read them and are marked JsonIgnore, so each flag is written once.
		/// </summary>
		[JsonProperty] private bool _analyzePhase;
	    [JsonProperty] private bool _analyzeColor1;
	    [JsonProperty] private bool _analyzeColor2;
	    [JsonProperty] private bool _analyzeColor3;
	    [JsonProperty] private bool _analyzeC1WithBacksub;
        [JsonProperty] private bool _analyzeC2WithBacksub;
        [JsonProperty] private bool _analyzeC3WithBacksub; 


        /// <summary>
        /// For Serializer
        /// </summary>
	    [JsonConstructor]
	    private SubPopGatingProcDef()
	    {
	    }

		/// <summary>
		/// The base receives null as its first argument, an empty string, and a colour object name
		/// set with all seven entries null.
		/// </summary>
		public SubPopGatingProcDef(int id, string name, Cube cube, float micronsPerPixel, ObjectiveMagnification magnification, 
			SubPopGateDef xGate,
			SubPopGateDef yGate,
			User user, bool readOnly, ProcDefUsageTypeCode procDefUsageType, DateTime lastModified,
			string parentPhaseObjName, 
			bool analyzesPhase, bool analyzeColor1, bool analyzeColor2 ,bool analyzeColor3, bool c1Backsub, 
			bool c2Backsub,bool c3Backsub, IEnumerable<ProcDefMetric> metrics, BuildType buildType) : 
			base(null, cube, magnification, name, id, readOnly, user, procDefUsageType, micronsPerPixel, lastModified, string.Empty, new ColorObjectNameSet(null, null, null, null, null, null, null), metrics, buildType)
		{
			XGate = xGate;
			YGate = yGate;
			ParentPhaseObjName = parentPhaseObjName;
			
			_analyzePhase = analyzesPhase;
			_analyzeColor1 = analyzeColor1;
			_analyzeColor2 = analyzeColor2;
            _analyzeColor3 = analyzeColor3;
			_analyzeC1WithBacksub = c1Backsub;
			_analyzeC2WithBacksub = c2Backsub;
            _analyzeC3WithBacksub = c3Backsub;
		}

		/// <summary>
		/// Rebuilds every value object (cube, magnification, user, metrics, build type) from the
		/// stored state and then goes through the main constructor.
		/// </summary>
		public SubPopGatingProcDef(SubPopGatingProcDefState aState) : this(aState.ID, aState.Name, new Cube(aState.Cube), aState.MicronsPerPixel, new ObjectiveMagnification(aState.ObjectiveMagnificationType), 
			aState.XGate,
			aState.YGate,
			new User(aState.User), aState.ReadOnly, aState.ProcDefUsageType, aState.LastModified, aState.ParentPhaseObjName,
			aState.AnalyzePhase, aState.AnalyzeColor1, aState.AnalyzeColor2,aState.AnalyzeColor3, aState.C1Backsub, 
			aState.C2Backsub, aState.C3Backsub , ProcDefMetric.CreateProcDefMetrics(aState.Metrics), aState.BuildTypeCode.ToBuildType())
		{
			//All the prereqs for calling this implicit ctor are done in the above this()
		}

		public override ProcDefState ToProcDefState()
		{
			return new SubPopGatingProcDefState(this);
		}

		/// <summary>
		/// A copy of this definition to use as it is (an exact copy), or else to start a new one
		/// from, owned by the copying user and sized for the selected vessel.
		/// </summary>
		public ProcDef CreateCopy(bool isUseExistingUsage, User copyingUser, Solletra.IncuCyte.Models.Domain.Scans.ScanVessel selectedScanVessel)
		{
			// Delegates to the base overload, passing null and false for its other parameters.
			return CreateCopy(null, isUseExistingUsage, copyingUser, false, selectedScanVessel);
		}

		
		/// <summary>
		/// May be null
		/// </summary>
		[JsonProperty]
		public SubPopGateDef XGate { get; private set; }

		/// <summary>
		/// May be null
		/// </summary>
		[JsonProperty]
		public SubPopGateDef YGate { get; private set; }

		public string ParentPhaseObjName { get; set; }

	    public List<SubPopGateDef> AllGates
	    {
	        get
	        {
	            // Builds a new list on every call, in X then Y order, with null gates removed. So
	            // the count is 0, 1 or 2, and changing the returned list does not change the
	            // definition.
	            return new List<SubPopGateDef> {XGate, YGate}.Where(g=> g!= null).ToList();
	        }
	    }

		public SubPopGatingEngDef EngineDef
		{
			// Built from AllGates on every access, so it reflects the current XGate and YGate.
			get { return SubPopGateDef.CreateGatingEngDef(AllGates); }
		}

		public override JobType JobType{	get {return JobTypeCode.SubPopGating.ToJobType();}	}

		[JsonIgnore]
		public override bool Processes2Color
		{
			get { return false; }
		}

		[JsonIgnore]
		public override bool AnalyzesPhase
		{
			get { return _analyzePhase; }
		}

		[JsonIgnore]
		public override bool AnalyzesColor1
		{
			get
			{
				return _analyzeColor1;
			}
		}

		[JsonIgnore]
		public override ColorSegmentationType Color1SegmentationType
		{
			// This type has no segmentation type for the colour channels, so reading this property
			// or Color2/Color3SegmentationType throws.
			get { throw new IcNotExpectedFunctionalityException(); }
		}

		[JsonIgnore]
		public override bool AnalyzesColor2
		{
			get
			{
				return _analyzeColor2;
			}
		}

		[JsonIgnore]
		public override bool AnalyzesColor3
		{
			get
			{
				return _analyzeColor3;
			}
		}

		[JsonIgnore]
		public override ColorSegmentationType Color2SegmentationType
		{
			get { throw new IcNotExpectedFunctionalityException(); }
		}

		[JsonIgnore]
		public override ColorSegmentationType Color3SegmentationType
		{
			get { throw new IcNotExpectedFunctionalityException(); }
		}

		[JsonIgnore]
		public override string TrainingCollectionName
		{
			get { throw new IcNotExpectedFunctionalityException(); }
		}
		
		[JsonIgnore]
		public override bool HasAtleastOneRequiredChannelOn
		{
			get
			{
				// Reports true whatever the channel flags are.
				return true;
			}
		}

		[JsonIgnore]
		public override string UnableToPreviewMessageHtml
		{
			get { throw new IcNotExpectedFunctionalityException(); }
		}

		public override IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
		{
			throw new IcNotExpectedFunctionalityException();
		}

		public override bool HasAny32BitProhibitedTrainingImages()
		{
			throw new IcNotExpectedFunctionalityException();
		}

		public override bool HasAmbiguousColorChannels(ProcDefImageStackSet set)
		{
			throw new IcNotExpectedFunctionalityException();
		}

		/// <summary>
		/// Colour channels in this type never produce their own masks.
		/// </summary>
		public override bool AnalyzesC1MakesMask
		{
			get { return false; }
		}

		public override bool AnalyzesC2MakesMask
		{
			get { return false; }
		}


		public override bool AnalyzesC1WithBackSub
		{
			get { return _analyzeC1WithBacksub; }
		}

        public override bool AnalyzesC2WithBackSub
        {
			get { return _analyzeC2WithBacksub; }
		}
        public override bool AnalyzesC3WithBackSub
        {
            get { return _analyzeC3WithBacksub; }
        }
		

		//API
		public Image ProperPhaseMaskIcon
		{
			get
			{
			    // With no y gate (single-metric classification) the class10 icon is returned;
			    // otherwise the class0 icon.
			    if (YGate == null)
			    {
			        return Solletra.IncuCyte.Properties.Resources.metric_class10_16x16;
                }
                return Solletra.IncuCyte.Properties.Resources.metric_class0_16x16;


            }
		}

		//-------------static---------------
		public static bool AreAllRequiredClassNamesUnique(GatingMetricType xMetricType, GatingMetricType yMetricType, string lowX, string highX, string lowY, string highY)
		{
			// The two y names are included only when a y metric is chosen, so an unused y gate
			// cannot cause a clash.
			var list = new List<string> { lowX, highX };
			if (yMetricType != GatingMetricType.None){list.AddRange(new List<string> { lowY, highY });}
			// Names are compared in lower case, with null treated as "". For example, lowX "Dim"
			// and highX "dim" give one distinct name against a count of two, so the result is
			// false. A null and an empty name also count as equal.
			return
				list.Select(m => (m == null) ? "" : m.ToLower())
					.Distinct()
					.Count() == list.Count();
		}


		public static bool IsAnyRequiredClassNameBlank(GatingMetricType xMetricType, GatingMetricType yMetricType, string lowX, string highX, string lowY, string highY)
		{
			// Null, empty and whitespace-only names all count as blank. The y names are only
			// counted when a y metric is chosen (not None).
			bool xblank = new[] { lowX, highX }.Any(x=>string.IsNullOrWhiteSpace(x));
			bool yblank = new[] { lowY, highY }.Any(x=>string.IsNullOrWhiteSpace(x));
			if (xblank) {return true;}
			if (yMetricType != GatingMetricType.None && yblank) { return true; }
			return false;
		}

		
	}
}
