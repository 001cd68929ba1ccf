using System;

namespace Solletra.Models
{
	/// <summary>
	/// Name/Id pair. Typically used for dropdown lists, and the like.
	/// </summary>
	public class NameIdPair
	{
		#region Ctors

		private NameIdPair()
		{
		}

		public NameIdPair(Int32 aID, String aName)
		{
			ID = aID;
			Name = aName;
		}

		#endregion

		#region Properties

		public Int32 ID { get; private set; }

		public String Name { get; private set; }

		#endregion

		#region Overrides
		/// <summary>
		/// Returns true if Id's are the same and if names are the same (case insensitive).
		/// </summary>
		public override bool Equals(Object obj)
		{
			var obj2 = obj as NameIdPair;
			if (obj2 == null)
				return false;
			return (ID == obj2.ID) && String.Equals(Name, obj2.Name, StringComparison.CurrentCultureIgnoreCase);
		}

		public override Int32 GetHashCode()
		{
			// Only ID is hashed. Pairs that are equal always share an ID, so equal pairs hash
			// alike.
			return ID.GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}

		#endregion
	}
}
