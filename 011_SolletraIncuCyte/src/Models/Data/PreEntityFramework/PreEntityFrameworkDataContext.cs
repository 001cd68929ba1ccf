/*
 * Groups per-area table wrappers around one DbContext. Each wrapper is created on first access
 * with this object as its context and then cached, so repeated reads of a property return the same
 * instance. All wrappers reach the database through the same DbContext and its main command.
 */
using System.Data;

namespace Solletra.IncuCyte.Models.Data.PreEntityFramework
{
	public class PreEntityFrameworkDataContext
	{
	    private ScheduleTable _Schedules;
	    private LayoutsTable _Layouts;
	    private VesselTable _Vessels;
	    private ScansTables _Scans;
	    private MetricsTables _Metrics;
        private MetricTypeTable _MetricTypes;

        /// <summary>
        /// The context is checked before being stored because every table wrapper and the Command
        /// property reach the database through it.
        /// </summary>
        public PreEntityFrameworkDataContext(DbContext aContext)
        {
            SnAssert.NotNull(aContext);
            DbContext = aContext;
        }

	    public ScheduleTable Schedules
	    {
	        get
	        {
	            if (_Schedules == null)
	                _Schedules = new ScheduleTable(this);
	            return _Schedules;
	        }
	    }

	    public LayoutsTable Layouts
	    {
	        get
	        {
	            if (_Layouts == null)
	                _Layouts = new LayoutsTable(this);
	            return _Layouts;
	        }
	    }

	    public VesselTable Vessels
	    {
	        get
	        {
	            if (_Vessels == null)
	                _Vessels = new VesselTable(this);
	            return _Vessels;
	        }
	    }

	    public ScansTables Scans
	    {
	        get
	        {
	            if (_Scans == null)
	                _Scans = new ScansTables(this);
	        return _Scans;
	        }
	    }

		public MetricsTables Metrics
	    {
	        get
	        {
				if (_Metrics == null)
					_Metrics = new MetricsTables(this);
	        	return _Metrics;
	        }
	    }

		public MetricTypeTable MetricTypes
    	{
	        get
	        {
				if (_MetricTypes == null)
					_MetricTypes = new MetricTypeTable(this);
	        	return _MetricTypes;
	        }
		}

	    /// <summary>
	    /// Assigned only in the constructor, so it cannot change after any wrapper has been
	    /// created.
	    /// </summary>
	    public DbContext DbContext
	    {
            get;
	        private set;
	    }

        // shortcut
        public IDbCommand Command { get { return DbContext.MainDbContext.MainDbCommand; } }
	}
}
