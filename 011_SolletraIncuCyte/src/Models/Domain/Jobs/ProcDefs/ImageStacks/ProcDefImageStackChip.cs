using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using Newtonsoft.Json;


namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks {

	/// <summary>
	/// The chip info is an Origin and size measured in pixels from the
	/// upper left of a WHOLE IncuCyte image.  When images are saved, only
	/// the "clipped" image is saved, even though the actual acquisition is 
	/// a WHOLE IncuCyte image.
	/// <remarks>
	/// <c>originX</c> and <c>originY</c> are in <i>source image pixels</i>, zeroed at the image's upper left.
	/// <c>width</c> and <c>height</c> are in <i>source image pixels</i>.
	/// </remarks>
	/// Therefore, when the chip information is reconstituted for the purpose
	/// of rectangle-clipping a rendered image, the chip info must be adjusted
	/// downward by the origin point corresponding to the original acquired WHOLE image.
	/// <remarks>
	/// The whole image always has its origin at 0,0.  For a stack of chips, those 
	/// would be identified by properties in the ImageChip class. For instance, we will
	/// also store the project-specified requested ChipRequested, and the actual InBounds 
	/// chip that the source is able to provide.
	/// <code>
	/// One might get the idea that we could store the ILPR image descriptor, and
	/// use that for generating the 'original' image, where the origin resides there...
	/// But it just doesn't make sense, because the requested "stack" may be available
	/// in a different "velocity" (16-bit-ness) than the requested stack, so there really is no
	/// way to translate that correctly to represent the whole image.
	/// </code>
	/// </remarks>
	/// </summary>
	public class ProcDefImageStackChip {
		/// <summary>
		/// Null input gives a null chip, which callers use to mean the whole image.
		/// </summary>
		public static ProcDefImageStackChip CreateChip(AddProcDefImageStackChip val) {
			if(val == null) {
				return null;
			}
			var origin = new SnPoint(val.Origin);
			var chipSize = new ImageSizePixels(val.ChipSize);
			return new ProcDefImageStackChip(origin, chipSize);
		}
		
		public static ProcDefImageStackChip CreateChip(ProcDefImageStackChipState aState) {
			if(aState == null) {
				return null;
			}
			return new ProcDefImageStackChip(aState);
		}

		[JsonConstructor]
		ProcDefImageStackChip() {}

		public ProcDefImageStackChip(SnPoint aOrigin, ImageSizePixels aChipSize) {
			SnAssert.NotNull(aOrigin, aChipSize);

			Origin = aOrigin;
			ChipSize = aChipSize;
		}
		
		public ProcDefImageStackChip(ProcDefImageStackChipState aState) 
			: this(new SnPoint(aState.Origin), new ImageSizePixels(aState.ChipSize)) {
		}
		
		[JsonProperty]
		public SnPoint Origin { get; private set; }
		
		[JsonProperty]
		public ImageSizePixels ChipSize { get; private set; }

		/// <summary>
		///  The Origin <b>must</b> be expressed in pixels because our
		///  images are not "tiled" --> it is an absolute value
		/// </summary>
		/// <returns></returns>
		public SnPoint GetCenter() {
			// Integer halving when the sizes are integral: origin (10, 20) with size 101 x 50
			// gives a centre of (60, 45).
			var centerX = Origin.X + (ChipSize.Width/2);
			var centerY = Origin.Y + (ChipSize.Height/2);
			return new SnPoint(centerX, centerY); 
		}

		public override string ToString() {
			return "{0} @{1} [ctr {2}]".FormatSafe(ChipSize, Origin, GetCenter());
		}

		public override bool Equals(object obj) {
			var rhs = obj as ProcDefImageStackChip;
			if (rhs == null) {
				return false;
			}
			// Equality is by value on origin and size, so chips built separately can match.
			return Origin.Equals(rhs.Origin) && ChipSize.Equals(rhs.ChipSize);
		}
		
		public override int GetHashCode() {
			return Origin.GetHashCode() ^ ChipSize.GetHashCode();
		}
		
		/// <summary>
		/// Two nulls are equal and a null never equals a non-null chip, so comparing optional chips
		/// needs no null check at the call site.
		/// </summary>
		public static bool EqualChips(ProcDefImageStackChip lhs, ProcDefImageStackChip rhs) {
			var lNull = lhs == null;
			var rNull = rhs == null;
			if(lNull && rNull) {
				return true;
			} 
			if(lNull && !rNull) {
				return false;
			} 
			if(!lNull && rNull) {
				return false;
			} 
			return lhs.Equals(rhs);
		}
	}
	
	/// <summary>
	/// Plain fields so the chip can be persisted or passed across as data.
	/// </summary>
	public abstract class ProcDefImageStackChipBaseState {
		public SnPointState Origin;
		public ImageSizePixelsState ChipSize;

		public override string ToString() {
			return string.Format("{0} @{1}", ChipSize, Origin);
		}
	}

	public class ProcDefImageStackChipState : ProcDefImageStackChipBaseState {
		public static ProcDefImageStackChipState Create(ProcDefImageStackChip val) {
			if(val == null) {
				return null;
			}
			return new ProcDefImageStackChipState(val);
		}

		public ProcDefImageStackChipState() {}

		public ProcDefImageStackChipState(ProcDefImageStackChip val) {
			ChipSize = new ImageSizePixelsState(val.ChipSize);
			Origin = new SnPointState(val.Origin);
		}
	}

	public class AddProcDefImageStackChip : ProcDefImageStackChipBaseState {
		public static AddProcDefImageStackChip CreateAddProcDefImageStackChip(ProcDefImageStackChipState val) {
			if(val != null) {
				return new AddProcDefImageStackChip(val);
			}
			return null;
		}

		public AddProcDefImageStackChip() {}
		
		public AddProcDefImageStackChip(ProcDefImageStackChipState val) {
			Origin = new SnPointState(val.Origin);
			ChipSize = new ImageSizePixelsState(val.ChipSize);
		}

		public AddProcDefImageStackChip(ProcDefImageStackChip pdisc) {
			// Null-checks origin and size, unlike the constructor above, which dereferences val's
			// fields directly.
			Origin = pdisc.Origin == null ? null : new SnPointState(pdisc.Origin);
			ChipSize = pdisc.ChipSize == null ? null : new ImageSizePixelsState(pdisc.ChipSize);
		}
	}
}
