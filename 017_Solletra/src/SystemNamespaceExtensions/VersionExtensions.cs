using System;

namespace Solletra.SystemNamespaceExtensions
{
	public static class VersionExtensions
	{
		/// <summary>
		/// Tell if current version is between min and max, considering only the Major and Minor versions (ie, not Build or Revision).  
		/// This method returns true if current version has the same Major version as Min and max, and if the current minor 
		/// version is between min and max. 
		/// For example:
		/// 
		///		new Version(2009, 1).IsBetweenInclusiveAndIsSameMajor(new Version(2009, 0), new Version(2009, 2)) == true
		///		new Version(2010, 1).IsBetweenInclusiveAndIsSameMajor(new Version(2009, 0), new Version(2009, 2)) == false
		///	
		///  Returns false if min or max is null.
		///  
		/// </summary>
		public static bool IsBetweenInclusiveAndIsSameMajor(this Version current, Version min, Version max)
		{
			if (min == null || max == null)
			{
				return false;
			}
			
			// Both ends must share current's Major, so a range whose min and max have different
			// Majors always gives false.
			var isSameMajor = (current.Major == min.Major) &&  (current.Major == max.Major) ;
			// Both ends are inclusive. Build and Revision are ignored, so 2009.2.7 still falls
			// within 2009.0 to 2009.2.
			var isBetween = (current.Minor >= min.Minor) && (!(current.Minor > max.Minor));
			return isSameMajor && isBetween;
		}
	}
}
