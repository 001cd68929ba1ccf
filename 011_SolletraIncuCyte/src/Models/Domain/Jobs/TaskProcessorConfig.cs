/*
 * Holds the settings a job's task processor is created with: the job version, the ProcDef, the
 * engine thread counts, the sleep time in milliseconds after a load exception, the controller
 * serial number, the system identifier and the ProcDef export XML. Each value is set once in the
 * constructor and is read-only from outside. Concrete subclasses are produced by a job type's
 * JobTypeFactory.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public abstract class TaskProcessorConfig {
        public TaskProcessorConfig(IJobVersion aVersion, 
            ProcDef aProcDef, 
            JobEngineThreadCounts aEngineThreadCounts, 
            int aSleepAfterLoadException_ms,
            string aControllerSerialNumber,
            string aSystemIdentifier,
            string aProcDefExportXml) {
            // Only the version, the ProcDef and the thread counts go through this check. The three
            // strings and the sleep value are stored without any check.
            SnAssert.NotNull(aVersion, aProcDef, aEngineThreadCounts);

            Version = aVersion;
            ProcDef = aProcDef;
            EngineThreadCounts = aEngineThreadCounts;
            SleepAfterLoadException_ms = aSleepAfterLoadException_ms;
            this.ControllerSerialNumber = aControllerSerialNumber;
            this.ProcDefExportXml = aProcDefExportXml;
            this.SystemIdentifier = aSystemIdentifier;
        }

        public string ControllerSerialNumber { get; private set; }

        public string SystemIdentifier { get; private set; }

        public string ProcDefExportXml { get; private set; }

        public IJobVersion Version { get; private set; }

        public ProcDef ProcDef { get; private set; }

        public JobEngineThreadCounts EngineThreadCounts { get; private set; }

        public int SleepAfterLoadException_ms { get; private set; }
    }
}
