/*
 * Gives LINQ to SQL access to the job database and exposes its object tables as typed Table
 * properties, each obtained from GetTable for the matching row class. Queries built on these
 * properties are translated using the mapping attributes on the row classes. A context is created
 * from a connection string or an IDbConnection. It uses the shared attribute mapping unless
 * another MappingSource is passed.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	public class JobjectDB : DataContext
	{
		
		/// <summary>
		/// This field is static, so every context built with the two shorter constructors reuses
		/// one attribute-based mapping source.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();
		
		public JobjectDB(string connection) : 
				base(connection, mappingSource)
		{
        }
		
		public JobjectDB(IDbConnection connection) : 
				base(connection, mappingSource)
		{
        }
		
		/// <summary>
		/// The parameter shadows the static field, so this overload and the next one use the
		/// caller's mapping instead of the shared one.
		/// </summary>
		public JobjectDB(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
        }
		
		public JobjectDB(IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
        }


        /// <summary>
        /// Each read asks the context for the table. The table name comes from the row class's
        /// TableAttribute, which gives no name for this class.
        /// </summary>
        public Table<BaColor1Objects> BaColor1Objects
		{
			get
			{
				return this.GetTable<BaColor1Objects>();
			}
		}
		
		public Table<BaColor2Objects> BaColor2Objects
		{
			get
			{
				return this.GetTable<BaColor2Objects>();
			}
		}
		
		public Table<BaPhaseObjects> BaPhaseObjects
		{
			get
			{
				return this.GetTable<BaPhaseObjects>();
			}
		}
		
		public Table<SwPhaseObjects> SwPhaseObjects
		{
			get
			{
				return this.GetTable<SwPhaseObjects>();
			}
		}

		public Table<SwWoundObjects> SwWoundObjects
		{
			get
			{
				return this.GetTable<SwWoundObjects>();
			}
		}
		
		public Table<AngTubeObjects> AngTubeObjects
		{
			get
			{
				return this.GetTable<AngTubeObjects>();
			}
		}
		
		public Table<AngNucleusObjects> AngNucleusObjects
		{
			get
			{
				return this.GetTable<AngNucleusObjects>();
			}
		}
		
		public Table<NtPhaseObjects> NtPhaseObjects
		{
			get
			{
				return this.GetTable<NtPhaseObjects>();
			}
		}
		
		public Table<NtNucleusObjects> NtNucleusObjects
		{
			get
			{
				return this.GetTable<NtNucleusObjects>();
			}
		}
		
		public Table<BaCrossChannelObjects> BaCrossChannelObjects
		{
			get
			{
				return this.GetTable<BaCrossChannelObjects>();
			}
		}
		
		public Table<SsaObjects> SsaObjects
		{
			get
			{
				return this.GetTable<SsaObjects>();
			}
		}
		
		public Table<SsaObjectIntensities> SsaObjectIntensities
		{
			get
			{
				return this.GetTable<SsaObjectIntensities>();
			}
		}
		
		public Table<AtpObjects> AtpObjects
		{
			get
			{
				return this.GetTable<AtpObjects>();
			}
		}
		
		public Table<AtpPhaseObjects> AtpPhaseObjects
		{
			get
			{
				// Queries against these tables run only when enumerated, through this context's
				// connection.
				return this.GetTable<AtpPhaseObjects>();
			}
		}
	}
}
#pragma warning restore 1591
