namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks {
	/// <summary>
	/// One category's verdict. It is proper only when both flags are true.
	/// </summary>
	public class ImageStackQualificationItem {
		public ImageStackQualificationItem( bool aAnyImageTypes, bool aImageCountsOk ) {
			AnyImageTypes = aAnyImageTypes;
			ImageCountsOk = aImageCountsOk;
		}

		/// <summary>
		/// True if enum of ispossible types has a few required types.
		/// </summary>
		public bool AnyImageTypes {
			get; private set;
		}

		/// <summary>
		/// True if if the number of types in the actual stack matches the expectations
		/// of the enumration of required types. That is, many repeats of
		/// a given type would result in this property not being true.
		/// </summary>
		public bool ImageCountsOk {
			get; private set;
		}

		public bool IsProper {
			get { return AnyImageTypes && ImageCountsOk; }
		}
	}
}
