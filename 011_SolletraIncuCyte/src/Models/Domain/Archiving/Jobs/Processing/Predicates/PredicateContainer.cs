/*
 * Holds the ID and scan time values that select an archive job's records, each kept as text in an
 * ArchivePredicate. A subclass picks one of two constructors. The first fills the ten ID lists and
 * the scan time list; the second fills only the archive job ID list. Lists that the chosen
 * constructor does not touch stay empty. Values keep their input order and any duplicates, and the
 * properties hand back the stored lists themselves, not copies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates
{
	/// <summary>
	/// Wraps one value that is already rendered as text. The private setter means only the
	/// constructor assigns SqlValue.
	/// </summary>
	public class ArchivePredicate : IArchivePredicate
	{
		#region Constructors

		public ArchivePredicate( string sqlVal )
		{
			this.SqlValue = sqlVal;
		}

		#endregion Constructors

		#region Properties

		public string SqlValue
		{
			get;
			private set;
		}

		#endregion Properties		
	}

	/// <summary>
	/// A helper class that holds onto the predicates for a job.
	/// </summary>
	public abstract class PredicateContainer
	{
		#region Data

		// sets
		private List<IArchivePredicate> _customPlotGroupIdPredicates = new List<IArchivePredicate>();
		/// <summary>
		/// Every list is created here, so a property returns an empty sequence, never null, for any
		/// list that the constructor used leaves untouched.
		/// </summary>
		private List<IArchivePredicate> _vesselTypeIdPredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate> _layoutIdPredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate> _metricIdPredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate> _vesselIdPredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate> _scanOpticsConfigIdPredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate> _vesselDocumentationIdPredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate> _scanPatternIdPredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate> _plateMapInfoIdPredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate> _jobIdPredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate>_scanDateTimeArchivePredicates = new List<IArchivePredicate>();
		private List<IArchivePredicate>_archiveJobIDs = new List<IArchivePredicate>();

		#endregion Data

		#region Constructors

		/// <summary>
		/// Every argument must be a non-null sequence, because Select on null throws
		/// ArgumentNullException. Integers are stored as their ToString text, so 42 becomes "42".
		/// </summary>
		protected PredicateContainer(
			IEnumerable<int> customPlotGroupIds,
			IEnumerable<int> vesselTypeIds,
			IEnumerable<int> layoutIds,
			IEnumerable<int> metricIds,
			IEnumerable<int> vesselIds,
			IEnumerable<int> scanOpticsConfigIds,
			IEnumerable<int> vesselDocumentationIds,
			IEnumerable<int> scanPatternIds,
			IEnumerable<int> plateMapInfoIds,
			IEnumerable<int> jobIds,
			IEnumerable<DateTime> scanDateTimes
			)
		{
			this._customPlotGroupIdPredicates.AddRange( customPlotGroupIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			this._vesselTypeIdPredicates.AddRange( vesselTypeIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			this._layoutIdPredicates.AddRange( layoutIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			this._metricIdPredicates.AddRange( metricIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			this._vesselIdPredicates.AddRange( vesselIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			this._scanOpticsConfigIdPredicates.AddRange( scanOpticsConfigIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			this._vesselDocumentationIdPredicates.AddRange( vesselDocumentationIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			this._scanPatternIdPredicates.AddRange( scanPatternIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			this._plateMapInfoIdPredicates.AddRange( plateMapInfoIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			this._jobIdPredicates.AddRange( jobIds.Select( c => new ArchivePredicate( ( c ).ToString() ) ).ToList() );

			// Scan times are written as invariant text with milliseconds, so the text form
			// does not depend on machine settings.
			this._scanDateTimeArchivePredicates.AddRange( scanDateTimes.Select( c => new ArchivePredicate( c.ToString( "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture ) ) ).ToList() );
		}

		/// <summary>
		/// Fills only the archive job ID list, so the vessel, job and scan lists all stay empty
		/// when this constructor is used.
		/// </summary>
		protected PredicateContainer( IEnumerable<int> archiveJobIds )
		{
			this._archiveJobIDs.AddRange( archiveJobIds.Select( i => new ArchivePredicate( i.ToString() ) ).ToList() );
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Returns the scan times as the invariant text written by the long constructor, and is
		/// empty when the archive job ID constructor was used.
		/// </summary>
		public IEnumerable<IArchivePredicate> DateTimes
		{
			get
			{
				return this._scanDateTimeArchivePredicates;
			}
		}

		/// <summary>
		/// Describes the custom plot group ids
		/// </summary>
		public IEnumerable<IArchivePredicate> PlotGroupIdPredicates
		{
			get
			{
				return this._customPlotGroupIdPredicates;
			}
		}

		/// <summary>
		/// Like every property here, this returns the stored list typed as IEnumerable, with no
		/// copy made.
		/// </summary>
		public IEnumerable<IArchivePredicate> VesselTypeIdPredicates
		{
			get
			{
				return this._vesselTypeIdPredicates;
			}
		}

		public IEnumerable<IArchivePredicate> LayoutIdPredicates
		{
			get
			{
				return this._layoutIdPredicates;
			}
		}

		public IEnumerable<IArchivePredicate> MetricIdPredicates
		{
			get
			{
				return this._metricIdPredicates;
			}
		}

		public IEnumerable<IArchivePredicate> VesselIdPredicates
		{
			get
			{
				return this._vesselIdPredicates;
			}
		}

		public IEnumerable<IArchivePredicate> ScanOpticsConfigIdPredicates
		{
			get
			{
				return this._scanOpticsConfigIdPredicates;
			}
		}

		public IEnumerable<IArchivePredicate> VesselDocumentationIdPredicates
		{
			get
			{
				return this._vesselDocumentationIdPredicates;
			}
		}

		public IEnumerable<IArchivePredicate> ScanPatternIdPredicates
		{
			get
			{
				return this._scanPatternIdPredicates;
			}
		}

		public IEnumerable<IArchivePredicate> PlateMapInfoIdPredicates
		{
			get
			{
				return this._plateMapInfoIdPredicates;
			}
		}

		/// <summary>
		/// Describes the predicates for job ids.
		/// </summary>
		public IEnumerable<IArchivePredicate> JobIdPredicates
		{
			get
			{
				return this._jobIdPredicates;
			}
		}

		/// <summary>
		/// Describes ArchiveJobIDs that are being utilized.
		/// </summary>
		public IEnumerable<IArchivePredicate> ArchiveJobIDs
		{
			get
			{
				// Empty unless the archive job ID constructor was used.
				return this._archiveJobIDs;
			}
		}

		#endregion Properties
	}
}
