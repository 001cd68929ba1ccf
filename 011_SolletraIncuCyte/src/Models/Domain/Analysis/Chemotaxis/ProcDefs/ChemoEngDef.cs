/*
 * Holds the chemotaxis engine settings shared by its subclasses: the phase definition, which
 * channels are on, per-color engine settings, and integer tuning values for keepout, pore size
 * adjustment, phase threshold and hysteresis. It is built either from an image stack set and job
 * type, with defaults taken from the job type, or from a saved state. Each setter calls
 * AssertEditable first, so edits fail once the object is read-only. The keepout is stored unbiased
 * and exposed biased by a constant offset, and changing it calls a virtual hook that subclasses
 * override.
 */
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes.Ons;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs
{
	public abstract class ChemoEngDef : ReadOnlyBase
	{
		private const ColorRefinementTypeCode DefaultRefType = ColorRefinementTypeCode.EdgeSplit;

		/// <summary>
		/// Stored without the engine bias. ProcessingKeepoutEngineBiased adds the bias on read and
		/// subtracts it on write, so the two values always differ by that one constant.
		/// </summary>
		private int _ProcessingKeepoutUnbiased;
		private int _PoreSizeAdjustment;
		private int _PhaseThreshold1;
		private int _HysteresisFactor;

		public int ProcessingKeepoutUnbiased
		{
			get { return _ProcessingKeepoutUnbiased; }
			set { AssertEditable(); _ProcessingKeepoutUnbiased = value; ProcessingKeepoutEngineBiasedSet(); }
		}

		public int PoreSizeAdjustment
		{
			get { return _PoreSizeAdjustment; }
			set { AssertEditable(); _PoreSizeAdjustment = value; }
		}

		public int PhaseThreshold1
		{
			get { return _PhaseThreshold1; }
			set { AssertEditable(); _PhaseThreshold1 = value; }
		}

		public int HysteresisFactor
		{
			get { return _HysteresisFactor; }
			set { AssertEditable(); _HysteresisFactor = value; }
		}


		public AlysChannelOnSet Channels { get; private set; }
		public PhaseEngDef Phase { get; private set; }
		public ColorEngDefSet ColorEngDefs { get; private set; }

		public int ProcessingKeepoutEngineBiased
		{
			get { return ProcessingKeepoutUnbiased + IncuCyteConstants.Analysis.ProcDefs.ProcessingKeepoutEngineBias; }
			private set { _ProcessingKeepoutUnbiased = value - IncuCyteConstants.Analysis.ProcDefs.ProcessingKeepoutEngineBias; }
		}

		protected ChemoEngDef(ProcDefImageStackSet aStackSet, PhaseEngDef phase, ChemoJobType jt,
			ColorSegmentationTypeCode defaultSegType, int? defaultBackgroundSubRadius)
			: base(false)
		{
			Phase = phase;

			ImageChannelColorOnSet colorOnSet = aStackSet.Channels.Colors;
			Channels = new AlysChannelOnSet
				(
				aStackSet.Channels.Phase.On,
				colorOnSet.Color1.On,
				colorOnSet.Color2.On,
				colorOnSet.Color3.On,
				colorOnSet.Color1.On,
				colorOnSet.Color2.On,
				colorOnSet.Color3.On,
				false, false, false,
				false
				);
			ColorEngDefs = new ColorEngDefSet(Channels,
				aStackSet.Cube.Colors, defaultSegType, defaultBackgroundSubRadius, DefaultRefType);

			// Pore size adjustment defaults to 8 here and in the no-phase state path. The
			// thresholds come from the job type, and GetValueOrDefault turns a missing value into
			// 0.
			_PoreSizeAdjustment = 8;
			_PhaseThreshold1 = jt.PhaseThreshold1.GetValueOrDefault();
			_HysteresisFactor = jt.HysteresisFactor.GetValueOrDefault();
		}

		protected ChemoEngDef(ChemoProcDefState aState, PhaseEngDef phase,
			ColorSegmentationTypeCode defSegType, int? defaultBgSubRadius)
			: base(aState.ReadOnly)
		{
			// A state with no phase settings counts as phase off. The tuning values then fall back
			// to the same job-type defaults that a new definition gets, and the channel set is
			// built with phase off.
			bool phaseOn = aState?.Phase != null;
			Phase = phase;
			if (phaseOn)
			{
				_PhaseThreshold1 = aState.PhaseThreshold1.GetValueOrDefault();
				_HysteresisFactor = aState.PhaseHysteresisFactor.GetValueOrDefault();
				_PoreSizeAdjustment = aState.PoreSizeAdjustment_pixels.GetValueOrDefault();
			}
			else
			{
				ChemoJobType jt = ((ChemoJobTypeCode)(aState.JobType)).ToChemoJobType();
				_PoreSizeAdjustment = 8;
				_PhaseThreshold1 = jt.PhaseThreshold1.GetValueOrDefault();
				_HysteresisFactor = jt.HysteresisFactor.GetValueOrDefault();
			}
			Channels = new AlysChannelOnSet(phaseOn, aState.ColorEngDefs, null);
			ColorEngDefs = new ColorEngDefSet(aState.ColorEngDefs, aState.ReadOnly, defSegType, defaultBgSubRadius, ColorRefinementTypeCode.EdgeSplit);
			// The saved keepout is biased, so the private setter subtracts the bias to rebuild the
			// unbiased field. It writes the field directly and does not call
			// ProcessingKeepoutEngineBiasedSet. For example, a stored 30 with bias B gives an
			// unbiased value of 30 - B.
			ProcessingKeepoutEngineBiased = aState.ProcessingKeepoutBiased_pixels;
		}

		/// <summary>
		/// A do-nothing method called when ProcessingKeepoutUnbiased is set, so that descendents
		/// can do what they need to in their own way.
		/// </summary>
		public virtual void ProcessingKeepoutEngineBiasedSet() { }
	}
}
