/*
 * LINQ to SQL context over the archive job database, exposing one Table<T> per mapped entity:
 * archive jobs, the copy and create tasks, per-task error records, the Aj* records and selected
 * swells. Unless a mapping source is passed in, every instance shares one attribute-based mapping,
 * so table and column names come from attributes on the entity classes. Rows queried or inserted
 * through these tables are tracked by this context instance. Pending inserts or deletes reach the
 * database only when SubmitChanges is called on that same instance.
 */
using System.Data;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    public class ArchiveJobDBDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Static so the attribute mapping model is shared by every context built through the first
		/// two constructors instead of being created per instance.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();
		
        public ArchiveJobDBDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Runs against the supplied connection instead of creating one from a connection string.
		/// </summary>
		public ArchiveJobDBDataContext(IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// The mappingSource parameter hides the static field, so the caller's mapping, for example
		/// an XML-based one, is used instead of the shared attribute mapping.
		/// </summary>
		public ArchiveJobDBDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public ArchiveJobDBDataContext(IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// GetTable is called on every access and returns this context's table for the entity type.
		/// Objects read or attached through it belong to this context's change tracking.
		/// </summary>
		public System.Data.Linq.Table<ArchiveJob> ArchiveJobs
		{
			get
			{
				return this.GetTable<ArchiveJob>();
			}
		}
		
		public System.Data.Linq.Table<CopyScanDirTask> CopyScanDirTasks
		{
			get
			{
				return this.GetTable<CopyScanDirTask>();
			}
		}
		
		public System.Data.Linq.Table<CopyScanVesselDirTask> CopyScanVesselDirTasks
		{
			get
			{
				return this.GetTable<CopyScanVesselDirTask>();
			}
		}
		
		public System.Data.Linq.Table<CopyJobScanDirTask> CopyJobScanDirTasks
		{
			get
			{
				return this.GetTable<CopyJobScanDirTask>();
			}
		}
		
		public System.Data.Linq.Table<CopyJobDbTask> CopyJobDbTasks
		{
			get
			{
				return this.GetTable<CopyJobDbTask>();
			}
		}
		
		public System.Data.Linq.Table<CreateIncuCyteDbTask> CreateIncuCyteDbTasks
		{
			get
			{
				return this.GetTable<CreateIncuCyteDbTask>();
			}
		}
		
		public System.Data.Linq.Table<CopyLicenseFilesTask> CopyLicenseFilesTasks
		{
			get
			{
				return this.GetTable<CopyLicenseFilesTask>();
			}
		}
		
		public System.Data.Linq.Table<AjVessel> AjVessels
		{
			get
			{
				return this.GetTable<AjVessel>();
			}
		}
		
		public System.Data.Linq.Table<AjAnalysisJob> AjAnalysisJobs
		{
			get
			{
				return this.GetTable<AjAnalysisJob>();
			}
		}
		
		public System.Data.Linq.Table<OtherErrors> OtherErrors
		{
			get
			{
				return this.GetTable<OtherErrors>();
			}
		}
		
		public System.Data.Linq.Table<CopySwimDirTask> CopySwimDirTasks
		{
			get
			{
				return this.GetTable<CopySwimDirTask>();
			}
		}
		
		public System.Data.Linq.Table<CopyScanVesselDirTaskError> CopyScanVesselDirTaskErrors
		{
			get
			{
				return this.GetTable<CopyScanVesselDirTaskError>();
			}
		}
		
		public System.Data.Linq.Table<CopyJobScanDirTaskError> CopyJobScanDirTaskErrors
		{
			get
			{
				return this.GetTable<CopyJobScanDirTaskError>();
			}
		}
		
		public System.Data.Linq.Table<CopySwimDirTaskError> CopySwimDirTaskErrors
		{
			get
			{
				return this.GetTable<CopySwimDirTaskError>();
			}
		}
		
		public System.Data.Linq.Table<CopyScanDirTaskError> CopyScanDirTaskErrors
		{
			get
			{
				return this.GetTable<CopyScanDirTaskError>();
			}
		}
		
		public System.Data.Linq.Table<AjScanOpticsConfig> AjScanOpticsConfigs
		{
			get
			{
				return this.GetTable<AjScanOpticsConfig>();
			}
		}
		
		public System.Data.Linq.Table<AjScanPattern> AjScanPatterns
		{
			get
			{
				return this.GetTable<AjScanPattern>();
			}
		}
		
		public System.Data.Linq.Table<CopyIncuCyteDbTask> CopyIncuCyteDbTasks
		{
			get
			{
				return this.GetTable<CopyIncuCyteDbTask>();
			}
		}
		
		public System.Data.Linq.Table<CreateCopyCreationLogTask> CreateCopyCreationLogTasks
		{
			get
			{
				return this.GetTable<CreateCopyCreationLogTask>();
			}
		}
		
		public System.Data.Linq.Table<CopyPlateMapTask> CopyPlateMapTasks
		{
			get
			{
				return this.GetTable<CopyPlateMapTask>();
			}
		}
		
		public System.Data.Linq.Table<SelectedSwell> SelectedSwells
		{
			get
			{
				return this.GetTable<SelectedSwell>();
			}
		}
    }
}
