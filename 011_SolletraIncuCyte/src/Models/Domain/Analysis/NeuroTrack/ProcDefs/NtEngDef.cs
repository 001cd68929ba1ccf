using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites.Filters;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs
{
    /// <summary>
    /// Engine settings for neurite tracking: which channels are on, the phase filter choice and the
    /// width and sensitivity values with their limits.
    /// </summary>
    public class NtEngDef : ReadOnlyBase
    {
        /// <summary>
        /// The default segmentation type applied to each phase and color channel.
        /// </summary>
        private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.TopHatBackSub;
        
        /// <summary>
        /// The default background subtract radius in pixels.
        /// </summary>
        private const int DefaultBackgroundSubRadius = 20;
        
        /// <summary>
        /// The default color neurite refinement type for when the user adds a color channel.
        /// </summary>
        private const ColorRefinementTypeCode DefaultColorNtRefType = ColorRefinementTypeCode.None;
        
        /// <summary>
        /// The default nucleus refinement type for when the user adds a color channel.
        /// </summary>
        private const ColorRefinementTypeCode DefaultNucleusRefType = ColorRefinementTypeCode.EdgeSplit;
        
        /// <summary>
        /// Are neurites detected from the phase image?
        /// </summary>
        private bool _PhaseNeuritesOn;

        /// <summary>
        /// Are neurites detected from the color image?
        /// </summary>
        private bool _ColorNeuritesOn;
        
        /// <summary>
        /// Is the nucleus detected from the color image?
        /// </summary>
        private bool _NucleusOn;

        private NtNeuriteFilterType _FilterType;

        /// <summary>
        /// The Minimum allowed value for NT width params: the Neurite width (both colour and phase) and minimum cell width (both colour and phase).
        /// IN UM
        /// </summary>
        public const float WidthSigmaMin = 1.0f; // [um]

        #region phase channel

        /// <summary>
        /// The width of neurites selected for detection. 1-? pixels (assuming pixels are [um]).
        /// </summary>
        private float _NeuritesWidthPhase;

        /// <summary>
        /// The sensitivity of the filter.
        /// </summary>
        private float _NeuritesSensitivityPhase;

        /// <summary>
        /// The minimum width of blobs to be eliminated from the cell mask in the postprocessing stage.
        /// </summary>
        private float _MinCellsWidthPhase;
        #endregion

        #region color channel

        /// <summary>
        /// The orientation independent filter parameter; sensitivity. 0-?
        /// </summary>
        private float _NeuritesCoarseSensitivityColor;

        /// <summary>
        /// The orientation dependent filter parameter; sensitivity. 0-?
        /// </summary>
        private float _NeuritesFineSensitivityColor;

        /// <summary>
        /// The width of neurites selected for detection. 1-? pixels (assuming pixels are [um]).
        /// </summary>
        private float _NeuritesWidthColor;

        /// <summary>
        /// The minimum width of blobs to be eliminated from the cell mask in the 
        /// postprocessing stage.
        /// </summary>
        private float _MinCellsWidthColor;

        #endregion

        /// <summary>
        /// New-definition constructor. Phase follows whether the stack set requires phase; colour
        /// channels follow the flags, with the limits below.
        /// </summary>
        public NtEngDef(ProcDefImageStackSet aStackSet, bool colorNeuritesOn, bool nucleusOn)
            : base (false)
        {
            _PhaseNeuritesOn = aStackSet.RequiresPhase;
            
            this.PhaseNeurites = new PhaseEngDef(JobTypeCode.NeuroTrack.ToJobType());
            
            // Both colour channels need a two-color cube; otherwise neither is turned on and both
            // engine definitions stay null.
            if (colorNeuritesOn && nucleusOn)
            {
                if (aStackSet.Cube.Colors.Has2Colors)
                {
                    _ColorNeuritesOn = colorNeuritesOn;
                    this.ColorNeurites = new ColorEngDef (DefaultSegType, DefaultBackgroundSubRadius, DefaultColorNtRefType);
                    
                    _NucleusOn = nucleusOn;
                    this.Nucleus = new ColorEngDef (DefaultSegType, DefaultBackgroundSubRadius, DefaultNucleusRefType);
                }
            }
            else if (colorNeuritesOn)
            {
                _ColorNeuritesOn = colorNeuritesOn;
                this.ColorNeurites = new ColorEngDef(DefaultSegType, DefaultBackgroundSubRadius, DefaultColorNtRefType);
            }
            else if (nucleusOn)
            {
                _NucleusOn = nucleusOn;
                this.Nucleus = new ColorEngDef(DefaultSegType, DefaultBackgroundSubRadius, DefaultNucleusRefType);
            }

            this._NeuritesCoarseSensitivityColor = 10;
            // The setter turns this into PreFilterPhase false and NeuritesFilterPhase true.
            this.FilterType = new BestFilterType();
            // Defaults set directly on the fields skip the setter clamps; 0.5 already lies in the
            // 0..1 range and width 1 equals WidthSigmaMin.
            this._NeuritesFineSensitivityColor = this._NeuritesSensitivityPhase = 0.5f;
            this._NeuritesWidthColor = this._NeuritesWidthPhase = 1;
            this._MinCellsWidthColor = this._MinCellsWidthPhase = 7;
        }

        /// <summary>
        /// Restore constructor from saved state; any missing value becomes 0 or false through
        /// GetValueOrDefault, again bypassing the setter clamps, so a width of 0 can be loaded
        /// below WidthSigmaMin.
        /// </summary>
        public NtEngDef(NtProcDefState aState)
            : base(aState.ReadOnly)
        {
            _PhaseNeuritesOn = aState.PhaseNeuritesOn;
            _ColorNeuritesOn = aState.ColorNeuritesOn;
            _NucleusOn = aState.NucleusOn;
            
            this.PreFilterPhase = aState.PreFilterPhase.GetValueOrDefault();
            this.NeuritesFilterPhase = aState.NeuritesFilterPhase.GetValueOrDefault();
            this._NeuritesWidthPhase = aState.NeuritesWidthPhase_um.GetValueOrDefault();
            this._NeuritesSensitivityPhase = aState.NeuritesSensitivityPhase.GetValueOrDefault();
            this._MinCellsWidthPhase = aState.MinCellsWidthPhase_um.GetValueOrDefault();
            
            this._NeuritesCoarseSensitivityColor = aState.NeuritesCoarseSensitivityColor.GetValueOrDefault();
            this._NeuritesFineSensitivityColor = aState.NeuritesFineSensitivityColor.GetValueOrDefault();
            this._NeuritesWidthColor = aState.NeuritesWidthColor_um.GetValueOrDefault();
            this._MinCellsWidthColor = aState.MinCellsWidthColor_um.GetValueOrDefault();
            
            this.PhaseNeurites = PhaseEngDef.Create(aState.PhaseNeurites, aState.JobType.ToJobType(), aState.ReadOnly);

            this.ColorNeurites = ColorEngDef.Create(aState.ColorNeurites, aState.ReadOnly, 
                DefaultSegType, DefaultBackgroundSubRadius, DefaultColorNtRefType);

            this.Nucleus = ColorEngDef.Create(aState.Nucleus, aState.ReadOnly, 
                DefaultSegType, DefaultBackgroundSubRadius, DefaultNucleusRefType);
            }

        // Common

        /// <summary>
        /// Are neurites detected from the phase image?
        /// </summary>
        public bool PhaseNeuritesOn
        {
            get
            {
                return _PhaseNeuritesOn;
            }
            set
            {
                this.AssertEditable();
                if (_PhaseNeuritesOn != value)
                {
                    _PhaseNeuritesOn = value;
                }
            }
        }

        /// <summary>
        /// Are neurites detected from the color image?
        /// </summary>
        public bool ColorNeuritesOn
        {
            get
            {
                return _ColorNeuritesOn;
            }
            set
            {
                this.AssertEditable();
                if (_ColorNeuritesOn != value)
                {
                    _ColorNeuritesOn = value;
                }
            }
        }
                        
        /// <summary>
        /// Is the nucleus detected from the color image?
        /// </summary>
        public bool NucleusOn
        {
            get
            {
                return _NucleusOn;
            }
            set
            {
                this.AssertEditable();
                if (_NucleusOn != value)
                {
                    _NucleusOn = value;
                }
            }
        }

        /// <summary>
        /// The engine definition used to compute a phase image from phase npng.
        /// </summary>
        public PhaseEngDef PhaseNeurites { get; private set; }

        /// <summary>
        /// The engine definition used to compute a mask from the color neurite npng.
        /// </summary>
        public ColorEngDef ColorNeurites { get; private set; }


        /// <summary>
        /// The engine definition used to compute a mask from the nucleus npng.
        /// </summary>
        public ColorEngDef Nucleus { get; private set; }

        /// <summary>
        /// Derived from the two phase flags each time it is read, so a stored type is replaced by
        /// one matching the flags.
        /// </summary>
        public NtNeuriteFilterType FilterType
        {
            get
            {
                if (!PreFilterPhase && !NeuritesFilterPhase)
                {
                    _FilterType = new NoFilterType();
                }
                else if (!PreFilterPhase && NeuritesFilterPhase)
                {
                    _FilterType = new BestFilterType();
                }
                else if (PreFilterPhase && !NeuritesFilterPhase)
                {
                    _FilterType = new BetterFilterType();
                }
                else
                {
                    // Both flags true has no filter type and throws on read.
                    throw new UnexpectedCaseException();
                }

                return _FilterType;
            }
            // Only the three known filter types are accepted; any other type throws after
            // _FilterType has already been assigned.
            set
            {
                this.AssertEditable();

                _FilterType = value;

                if(_FilterType is NoFilterType)
                {
                    PreFilterPhase = false;
                    NeuritesFilterPhase = false;
                }
                else if(_FilterType is BestFilterType)
                {
                    PreFilterPhase = false;
                    NeuritesFilterPhase = true;
                }
                else if(_FilterType is BetterFilterType)
                {
                    PreFilterPhase = true;
                    NeuritesFilterPhase = false;
                }
                else
                {
                    throw new UnexpectedCaseException("PreFilter: true and NeuriteFilter : true, is not a valid state.");
                }

            
            }
        }


        public bool PreFilterPhase{ get; private set; }

        public bool NeuritesFilterPhase { get; private set; }

        /// <summary>
        /// The width of neurites selected for detection. 1-? IN um.
        /// </summary>
        public float NeuritesWidthPhase
        {
            get
            {
                return _NeuritesWidthPhase;
            }
            set
            {
                this.AssertEditable();
                // Widths below WidthSigmaMin are raised to it, e.g. 0.4 is stored as 1.0.
                value = Math.Max(value, NtEngDef.WidthSigmaMin);
                _NeuritesWidthPhase = value;
            }
        }

        /// <summary>
        /// The sensitivity of the filter.
        /// </summary>
        public float NeuritesSensitivityPhase
        {
            get
            {
                return _NeuritesSensitivityPhase;
            }
            set
            {
                this.AssertEditable();
                // Clamped to 0..1, e.g. 1.7 becomes 1 and -0.2 becomes 0.
                value = Math.Min(Math.Max(value, 0), 1);
                _NeuritesSensitivityPhase = value;
            }
        }

        /// <summary>
        /// The minimum width of blobs to be eliminated from the cell mask in the postprocessing stage.
        /// </summary>
        public float MinCellsWidthPhase
        {
            get
            {
                return _MinCellsWidthPhase;
            }
            // No clamp here, unlike the width setters; any value including negatives is stored.
            set
            {
                this.AssertEditable();                
                _MinCellsWidthPhase = value;
            }
        }

        /// <summary>
        /// The orientation independent filter parameter sensitivity. 0-?
        /// </summary>
        public float NeuritesCoarseSensitivityColor
        {
            get
            {
                return _NeuritesCoarseSensitivityColor;
            }
            // Not clamped, unlike the fine sensitivity; the constructor default is 10.
            set
            {
                this.AssertEditable();
                _NeuritesCoarseSensitivityColor = value;
            }
        }

        /// <summary>
        /// The orientation dependent filter parameter; sensitivity. 0-?
        /// </summary>
        public float NeuritesFineSensitivityColor
        {
            get
            {
                return _NeuritesFineSensitivityColor;
            }
            set
            {
                this.AssertEditable();
                // Clamped to 0..1 like the phase sensitivity.
                value = Math.Min(Math.Max(value, 0), 1);
                _NeuritesFineSensitivityColor = value;
            }
        }

        /// <summary>
        /// The width of neurites selected for detection. 1-? IN um.
        /// </summary>
        public float NeuritesWidthColor
        {
            get
            {
                return _NeuritesWidthColor;
            }
            set
            {
                this.AssertEditable();
                // Raised to at least WidthSigmaMin, as for the phase width.
                value = Math.Max(value, NtEngDef.WidthSigmaMin);
                _NeuritesWidthColor = value;
            }
        }


        /// <summary>
        /// The minimum width of blobs to be eliminated from the cell mask in the 
        /// postprocessing stage.
        /// </summary>
        public float MinCellsWidthColor
        {
            get
            {
                return _MinCellsWidthColor;
            }
            set
            {
                this.AssertEditable();                
                _MinCellsWidthColor = value;
            }
        }
    }
}
