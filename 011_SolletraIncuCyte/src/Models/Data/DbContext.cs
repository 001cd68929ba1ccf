/*
 * Lazily opens up to three database contexts (main, job and archive-job) and commits or rolls them
 * back as one unit. Main and archive contexts are built on first read from their connection
 * strings through the connection factory, each under its own lock. The job context comes from the
 * constructor's job ID or from SetupJobConnectionContext. Commit, Rollback and Dispose test the
 * backing fields, so they act only on contexts already opened and never open new ones.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data.PostCommitTasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Models.Data
{
	public class DbContext : DisposableBase
	{
		//fields
		//-----------------------
		private int? JobID;
		//-----------------------

		//aConnectionContextFactory is what produces connections for all 
		private IConnectionContextFactory ConnectionContextFactory;
		private string MainConnectionString;
		private MainDbContext _MainDbContext;
		private object MainDbGetContextLock;


		private JobDbContext _JobDbContext;
		private string ArchiveJobDbConnectionString;
		private ArchiveJobDbContext _ArchiveJobDbContext;
		private object ArchiveJobDbGetContextLock;

		/// <summary>
		/// Filled by AddPostCommitTask, run and then emptied by Commit, and emptied without running
		/// by Rollback.
		/// </summary>
		private List<IPostDbContextCommitTask> PostCommitTasks;

		public DbContext(LocalRepositorySet aRepositorySet, IConnectionContextFactory aConnectionContextFactory, string aMainConnectionString, int? aJobID, string aArchiveJobDbConnectionString)
		{
			// Only the repository set and factory are checked; a null or empty connection string
			// leaves that context unavailable, and a null job ID means no job context.
			SnAssert.NotNull(aRepositorySet, aConnectionContextFactory);
			RepositorySet = aRepositorySet;
			ConnectionContextFactory = aConnectionContextFactory;
			MainConnectionString = aMainConnectionString;
			MainDbGetContextLock = new object();
			JobID = aJobID;
			ArchiveJobDbConnectionString = aArchiveJobDbConnectionString;
			ArchiveJobDbGetContextLock = new object();
			PostCommitTasks = new List<IPostDbContextCommitTask>();
		}
		public void SetupJobConnectionContext(int jobID)
		{
			if (jobID < 1)
			{
				return;
			}
			if (_JobDbContext != null)
			{
				// Asking again for the same job does nothing; e.g. with job 5 open, a call for 5
				// returns and a call for 7 throws.
				if (JobDbContext.JobID == jobID)
				{
					return;
				}
				throw new JobException("Cannnot currently setup a 2nd JobConnectionContext");
			}
			JobDbContext = new JobDbContext(this, jobID);
		}
		//properties
		//----------------------
		public LocalRepositorySet RepositorySet { get; private set; }

		public MainDbContext MainDbContext
		{
			get
			{
				lock (MainDbGetContextLock)
				{
					// Returns null when no main connection string was given or after disposal; a
					// null result is not stored, so a later read checks again.
					if (_MainDbContext == null && !string.IsNullOrEmpty(MainConnectionString) && !IsDisposed)
					{
						var c = ConnectionContextFactory.CreateConnectionContext(MainConnectionString);
						_MainDbContext = new MainDbContext(this, c);
					}
					return _MainDbContext;
				}
			}
		}

		public JobDbContext JobDbContext
		{
			get
			{
				// Opens the job context on first read when the constructor got a positive job ID;
				// otherwise returns whatever SetupJobConnectionContext set, possibly null.
				if (_JobDbContext == null && JobID.HasValue && JobID.Value > 0)
				{
					SetupJobConnectionContext(JobID.Value);
				}
				return _JobDbContext;
			}
			private set
			{
				_JobDbContext = value;
			}
		}

		public ArchiveJobDbContext ArchiveJobDbContext
		{
			get
			{
				lock (ArchiveJobDbGetContextLock)
				{
					if (_ArchiveJobDbContext == null && !string.IsNullOrEmpty(ArchiveJobDbConnectionString) && !IsDisposed)
					{
						var c = ConnectionContextFactory.CreateConnectionContext(ArchiveJobDbConnectionString);
						_ArchiveJobDbContext = new ArchiveJobDbContext(c);
					}
					return _ArchiveJobDbContext;
				}
			}
		}

		public long MainDbSize_bytes => RepositorySet.Utils.IncuCyteDbSize_bytes;

		//methods
		//-----------------------
		protected override void Dispose(bool userCalled)
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose(userCalled);
			// The finalizer path stops after the base call; child contexts are released only on
			// explicit disposal.
			if (!userCalled)
			{
				return;
			}
			if (_MainDbContext != null)
			{
				_MainDbContext.Dispose();
				_MainDbContext = null;
			}
			if (_JobDbContext != null)
			{
				_JobDbContext.Dispose();
				_JobDbContext = null;
			}
			if (_ArchiveJobDbContext != null)
			{
				_ArchiveJobDbContext.Dispose();
				_ArchiveJobDbContext = null;
			}
		}

		public void Commit()
		{
			if (_JobDbContext != null)
			{
				_JobDbContext.Commit();
			}
			if (_MainDbContext != null)
			{
				_MainDbContext.Commit();
			}
			if (_ArchiveJobDbContext != null)
			{
				_ArchiveJobDbContext.Commit();
			}

			// Tasks run only after all three commits return; if a commit throws, this loop and the
			// Clear are skipped and the tasks stay queued. A failing task is traced and the rest
			// still run.
			foreach (var t in PostCommitTasks)
			{
				try
				{
					t.Do(RepositorySet.SpecialIO);
				}
				catch (Exception e)
				{
					SnTrace.WriteLine(e);
				}
			}
			PostCommitTasks.Clear();
		}

		public void AddPostCommitTask(IPostDbContextCommitTask t)
		{
			if (t != null)
			{
				PostCommitTasks.Add(t);
			}
		}
		public void AddPostCommitTask(Action a)
		{
			// A plain action is wrapped in DoActionTask so it runs in the same loop.
			if (a != null)
			{
				PostCommitTasks.Add(new DoActionTask(a));
			}
		}

		public void Rollback()
		{
			if (_MainDbContext != null)
			{
				_MainDbContext.Rollback();
			}
			if (_JobDbContext != null)
			{
				JobDbContext.Rollback();
			}
			if (_ArchiveJobDbContext != null)
			{
				_ArchiveJobDbContext.Rollback();
			}
			PostCommitTasks.Clear();
		}

		//static methods
		//------------------
		public static void EnableAspNetSqlCeUse()
		{
			// Sets a flag in the current app domain's data, so it affects the whole domain, not
			// just this instance.
			AppDomain.CurrentDomain.SetData("SQLServerCompactEditionUnderWebHosting", true);
		}
	}
}
