using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks {
	public class ProcDefImageStackState {
		
		public int ID;
		public int ImageStackSetID;
		
		// this identifies the swell that the image stack is associated with, on a VesselType
		// Its identifier contains the order and which swell in the vessel type the images are for
		// There could be more than one swell for a vessel type (i.e., 96-wells in a 96-well plate), 
		// and multiple vessel types in a plate (A 24-well plate or a gasket 96-well plate).
		public ScanVesselImageStackIdentifierState Identifier;
		
		public VesselUnmixPairState[] ColorUnmixes;

		public ProcDefImageStackVesselState StackVessel;

		public ProcDefImageStackChipState ChipInfo;

		public static ProcDefImageStackState Create(ProcDefImageStack s, int setID) {
			return s == null ? null : s.ToState(setID);
		}

	}

	/// <summary>
	/// Key for an image stack: the scan identifier plus an optional chip. Two keys with the same
	/// identifier but different chips are unequal.
	/// </summary>
	public class ProcDefImageStackIdentifier {
		
		public ProcDefImageStackIdentifier(ScanVesselImageStackIdentifier aIdentifier, ProcDefImageStackChip aChip) {
			// Identifier must not be null, because Equals and GetHashCode dereference it. Chip may
			// be null.
			SnAssert.NotNull(aIdentifier);

			Identifier = aIdentifier;
			Chip = aChip;
		}

		public ScanVesselImageStackIdentifier Identifier { get; private set; }
		
		public ProcDefImageStackChip Chip { get; private set; }

		public override bool Equals(object obj) {
			var rhs = obj as ProcDefImageStackIdentifier;
			if(rhs == null) {
				return false;
			}
			return EqualIdentifiers(this, rhs);
		}

		public override int GetHashCode() {
			// A null chip leaves just the identifier hash, consistent with EqualChips treating two
			// null chips as equal.
			var hash = Identifier.GetHashCode();
			if(Chip != null) {
				hash = hash ^ Chip.GetHashCode();
			}
			return hash;
		}
		
		public static bool EqualIdentifiers(ProcDefImageStackIdentifier lhs, ProcDefImageStackIdentifier rhs) {
			if(!ScanVesselImageStackIdentifier.Equals(lhs.Identifier, rhs.Identifier)) {
				return false;
			}
			return ProcDefImageStackChip.EqualChips(lhs.Chip, rhs.Chip);
		}
	}
}
