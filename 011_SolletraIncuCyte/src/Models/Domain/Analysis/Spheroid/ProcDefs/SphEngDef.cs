/*
 * Holds the spheroid engine settings: on/off flags for brightfield and two color channels, a
 * definition for each channel, and a processing keepout. An instance is built from an image stack
 * set with defaults, from a saved SphProcDefState, or from explicit values. Public setters call
 * AssertEditable, so a read-only instance rejects edits. The keepout is stored unbiased, and the
 * engine-biased form is that value plus 125.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs
{
	public class SphEngDef : ReadOnlyBase
	{
		private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.NoMaskTopHat;
		private const int DefaultBackgroundSubRadius = 500;
		private const ColorRefinementTypeCode DefaultRefType = ColorRefinementTypeCode.None;
		private int _ProcessingKeepoutUnbiased;
		private bool _BrightFieldOn;
		private bool _Color1On;
		private bool _Color2On;

		/// <summary>
		/// Brightfield follows RequiresPhase. A color channel gets a default definition
		/// (NoMaskTopHat, radius 500, no refinement) only when the cube has that color; otherwise
		/// its flag stays false and its definition stays null.
		/// </summary>
		public SphEngDef(ProcDefImageStackSet aStackSet)
			: base(readOnly: false)
		{
			this._BrightFieldOn = aStackSet.RequiresPhase;
			BrightField = new SphBrightFieldEngDef(this);
			if (aStackSet.Cube.Color1 != null)
			{
				this._Color1On = aStackSet.RequiresColor1;
				Color1 = new ColorEngDef(ColorSegmentationTypeCode.NoMaskTopHat, 500, ColorRefinementTypeCode.None, null);
			}
			if (aStackSet.Cube.Color2 != null)
			{
				this._Color2On = aStackSet.RequiresColor2;
				Color2 = new ColorEngDef(ColorSegmentationTypeCode.NoMaskTopHat, 500, ColorRefinementTypeCode.None, null);
			}
		}

		/// <summary>
		/// ColorEngDef.Create receives the same defaults as the stack-set constructor. The keepout
		/// goes through the private setter, so the saved biased value is turned back into the
		/// unbiased one.
		/// </summary>
		public SphEngDef(SphProcDefState aState)
			: base(aState.ReadOnly)
		{
			this._BrightFieldOn = aState.BrightFieldOn;
			this._Color1On = aState.Color1On;
			this._Color2On = aState.Color2On;
			Color1 = ColorEngDef.Create(aState.Color1, aState.ReadOnly, ColorSegmentationTypeCode.NoMaskTopHat, 500, ColorRefinementTypeCode.None, null);
			Color2 = ColorEngDef.Create(aState.Color2, aState.ReadOnly, ColorSegmentationTypeCode.NoMaskTopHat, 500, ColorRefinementTypeCode.None, null);
			BrightField = SphBrightFieldEngDef.CreateSphBrightFieldEngDef(aState.BrightField, this);
			// For example, a saved value of 150 pixels is stored as 25.
			ProcessingKeepoutEngineBiased = aState.ProcessingKeepoutBiased_pixels;
		}

		/// <summary>
		/// The keepout passed here is already unbiased and is stored without the 125 offset.
		/// </summary>
		public SphEngDef(bool bfOn, bool c1On, bool c2On, SphBrightFieldEngDef bf, ColorEngDef c1, ColorEngDef c2, int processingKeepoutUnbiased, bool readOnly)
			: base(readOnly)
		{
			this._BrightFieldOn = bfOn;
			this._Color1On = c1On;
			this._Color2On = c2On;
			BrightField = bf;
			Color1 = c1;
			Color2 = c2;
			this._ProcessingKeepoutUnbiased = processingKeepoutUnbiased;
		}

		public int ProcessingKeepoutUnbiased
		{
			get
			{
				return this._ProcessingKeepoutUnbiased;
			}
			set
			{
				base.AssertEditable();
				this._ProcessingKeepoutUnbiased = value;
			}
		}

		public bool BrightFieldOn
		{
			get
			{
				return this._BrightFieldOn;
			}
			set
			{
				base.AssertEditable();
				if (this._BrightFieldOn != value)
				{
					this._BrightFieldOn = value;
				}
			}
		}

		public bool Color1On
		{
			get
			{
				return this._Color1On;
			}
			set
			{
				base.AssertEditable();
				if (this._Color1On != value)
				{
					this._Color1On = value;
				}
			}
		}

		public bool Color2On
		{
			get
			{
				return this._Color2On;
			}
			set
			{
				base.AssertEditable();
				if (this._Color2On != value)
				{
					this._Color2On = value;
				}
			}
		}

		public bool C1C2On => Color1On && Color2On;

		public SphBrightFieldEngDef BrightField { get; private set; }

		public void GetBrightFieldValuesExample()
		{
			_ = BrightField.HoleFillArea;
			_ = BrightField.ObjectFilters.Area.Min.Value;
			_ = BrightField.ObjectFilters.Area.Max.Value;
			_ = BrightField.ObjectFilters.Eccentricity.Min.Value;
			_ = BrightField.ObjectFilters.Eccentricity.Max.Value;
			_ = BrightField.SizeAdjustment;
		}

		public ColorEngDef Color1 { get; private set; }

		public ColorEngDef Color2 { get; private set; }

		/// <summary>
		/// Adds a fixed 125 to the unbiased keepout, so an unbiased value of 0 reads as 125; the
		/// private setter subtracts the same amount, and the two round-trip exactly.
		/// </summary>
		public int ProcessingKeepoutEngineBiased
		{
			get
			{
				return ProcessingKeepoutUnbiased + 125;
			}
			private set
			{
				this._ProcessingKeepoutUnbiased = value - 125;
			}
		}
	}
}
