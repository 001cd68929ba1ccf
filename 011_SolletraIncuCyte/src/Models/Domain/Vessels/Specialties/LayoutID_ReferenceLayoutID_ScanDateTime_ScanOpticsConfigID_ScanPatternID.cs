/*
 * Plain mutable data holder with public fields for one scan's layout ID, optional reference layout
 * ID, scan time, optics configuration ID and scan pattern ID.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Vessels.Specialties
{
    public class LayoutID_ReferenceLayoutID_ScanDateTime_ScanOpticsConfigID_ScanPatternID
    {
        public int LayoutID;
        /// <summary>
        /// This is the only optional ID and may be null.
        /// </summary>
        public int? ReferenceLayoutID;
        public DateTime ScanDateTime;
        public int ScanOpticsConfigID;
        public int ScanPatternID;

        /// <summary>
        /// Leaves every field at its default: zero, null or DateTime.MinValue.
        /// </summary>
        public LayoutID_ReferenceLayoutID_ScanDateTime_ScanOpticsConfigID_ScanPatternID()
        {
        } 

        public LayoutID_ReferenceLayoutID_ScanDateTime_ScanOpticsConfigID_ScanPatternID(int aLayoutID, int? aReferenceLayoutID, DateTime aScanDateTime, int aScanOpticsConfigID, int aScanPatternID)
        {
            LayoutID = aLayoutID;
            ReferenceLayoutID = aReferenceLayoutID;
            ScanDateTime = aScanDateTime;
            ScanOpticsConfigID = aScanOpticsConfigID;
            ScanPatternID = aScanPatternID;
        }
    }
}
