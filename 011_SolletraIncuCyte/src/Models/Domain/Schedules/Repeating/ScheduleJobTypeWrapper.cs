/*
 * Adapts a JobType into a ScheduleJobType. Code and name read straight from the wrapped job type,
 * while equality, hash and text delegate to it.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
    public class ScheduleJobTypeWrapper : ScheduleJobType
    {
        public ScheduleJobTypeWrapper(JobType type) { _type = type; }

        public JobTypeCode TypeCode { get { return _type.TypeCode; } }
        public string DisplayName { get { return _type.DisplayName; } }

        public override bool Equals(object obj)
        {
            var jt = obj as ScheduleJobType;
            if (jt == null) return false;
            // Compares the wrapped JobType with the other side's BaseType, so a NoJobType or
            // ExpiredLicenseJobType, whose BaseType is null, is compared against null.
            return _type.Equals(jt.BaseType());
        }

        public override int GetHashCode()
        {
            return _type.GetHashCode();
        }

        public override String ToString()
        {
            return _type.ToString();
        }

        public override string CurrentEngineVersionName { get { return _type.CurrentEngineVersion.Name; } }

        public override JobType BaseType() { return _type; }

        #region private

        private JobType _type;

        #endregion
    }
}
