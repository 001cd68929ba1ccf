/*
 * Holds a scheduled job's settings as a domain object that can be made read-only, plus a flat
 * state class used to move it in and out of storage, and the exception raised when a read-only job
 * is edited. ScheduleJob.Create rebuilds a job from a ScheduleJobState. ScheduleJobState.Create
 * goes the other way but takes its swells from a separate scan pattern. Every public setter on
 * ScheduleJob calls AssertEditable first, so a job built with readOnly true rejects any later
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
	public class ScheduleJob
	{
		private ScheduleJobType _jobType;

		private int _procDefID;

		private string _notes;

		private string _name;

		private SwellList _swells = new SwellList();

		private int _userID;

		private ScheduleJob()
		{
		}

		public ScheduleJob(bool readOnly)
		{
			ReadOnly = readOnly;
		}

		/// <summary>
		/// Returns null for a null state rather than throwing. The job type code is converted and
		/// wrapped in a ScheduleJobTypeWrapper, and the swell states are copied into a new
		/// SwellList.
		/// </summary>
		public static ScheduleJob Create(ScheduleJobState state, bool readOnly)
		{
			if (state == null)
				return null;
			// The initializer writes the private fields, not the public properties, because it
			// runs after the constructor has set ReadOnly; going through the setters would throw
			// for a read-only job.
			ScheduleJob result = new ScheduleJob(readOnly)
			{
				ScheduleJobID = state.ID,
				_jobType = new ScheduleJobTypeWrapper(state.JobType.ToJobType()),
				_procDefID = state.ProcDefID,
				_notes = state.Notes,
				_name = state.Name,
				_swells = new SwellList(state.Swells),
				_userID = state.UserID
			};
			return result;
		}

		public int ScheduleJobID { get; private set; }

		public ScheduleJobType JobType
		{
			get
			{
				return _jobType;
			}
			set
			{
				AssertEditable();
				_jobType = value;
			}
		}

		public int ProcDefID
		{
			get
			{
				return _procDefID;
			}
			set
			{
				AssertEditable();
				_procDefID = value;
			}
		}

		public string Notes
		{
			get
			{
				return _notes;
			}
			set
			{
				AssertEditable();
				_notes = value;
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				AssertEditable();
				_name = value;
			}
		}

		public SwellList Swells
		{
			get
			{
				return _swells;
			}
			set
			{
				AssertEditable();
				_swells = value;
			}
		}

		public bool ReadOnly { get; private set; }

		/// <summary>
		/// Each property setter calls this before storing, so any edit of a read-only job throws
		/// ScheduleJobReadOnlyException. ScheduleJobID and ReadOnly can only be set inside the
		/// class.
		/// </summary>
		protected void AssertEditable()
		{
			if (ReadOnly)
				throw new ScheduleJobReadOnlyException();
		}

		public int UserID
		{
			get
			{
				return _userID;
			}
			set
			{
				AssertEditable();
				_userID = value;
			}
		}
	}

	public class ScheduleJobState
	{
		public int ID;

		public JobTypeCode JobType;

		public int ProcDefID;

		public string Notes;

		public string Name;

		public List<SwellState> Swells;

		public int UserID;

		/// <summary>
		/// Returns null for a null job or a job whose type is NoJobType, so those jobs are not
		/// persisted. Only the base type's code is stored. Swells come from scanPattern rather than
		/// from job.Swells, so scanPattern must be non-null whenever a storable job is passed.
		/// </summary>
		public static ScheduleJobState Create(ScheduleJob job, ScanPattern scanPattern)
		{
			ScheduleJobState result = null;
			if (job == null || job.JobType is NoJobType)
				return result;
			result = new ScheduleJobState();
			result.UserID = job.UserID;
			result.ID = job.ScheduleJobID;
			result.JobType = job.JobType.BaseType().TypeCode;
			result.ProcDefID = job.ProcDefID;
			result.Notes = job.Notes;
			result.Name = job.Name;
			result.Swells = scanPattern.Swells.Select(s => new SwellState(s.RowZeroBased, s.ColumnZeroBased)).ToList();
			return result;
		}

	}

	/// <summary>
	/// Every constructor forwards to SolletraApplicationException, using the default message when
	/// none is given. The protected constructor supports the Serializable attribute.
	/// </summary>
	[Serializable]
	public class ScheduleJobReadOnlyException : SolletraApplicationException
	{
		private const string DefaultMessage = "Analysis Definition ReadOnly Error";
		public ScheduleJobReadOnlyException() : base(DefaultMessage) { }
		public ScheduleJobReadOnlyException(string message) : base(message) { }
		public ScheduleJobReadOnlyException(string messageFormat, params object[] args) : base(messageFormat, args) { }
		public ScheduleJobReadOnlyException(Exception innerException, string message) : base(innerException, message) { }
		public ScheduleJobReadOnlyException(Exception innerException) : base(innerException, DefaultMessage) { }
		public ScheduleJobReadOnlyException(Exception innerException, string messageFormat, params object[] args) : base(innerException, messageFormat, args) { }
		protected ScheduleJobReadOnlyException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
