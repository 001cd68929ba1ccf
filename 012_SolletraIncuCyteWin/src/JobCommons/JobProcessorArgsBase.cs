/*
 * Parses command-line switches for a job processor executable into a results object. The parser
 * copies the arguments into a working list and consumes it from the front. Switches common to all
 * jobs are handled here, and any other token goes to a subclass hook. Parsing stops at the first
 * error and then calls Complete, which fills in defaults and checks the required job ID. Callers
 * read Results, and its Error in particular, only after Parse returns.
 */
using System.Collections.Generic;

using System.Linq;

using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.JobCommons;

namespace Solletra.IncuCyte.Win.JobCommons {
    public abstract class JobProcessorArgsBase {
        public bool AlwaysClose { get; set; }
        public string Error { get; set; }
        public int? JobProcessorID { get; set; }       /// Value!=null iff we are working for the Scheduled Runner (SR); ie. value doled out by SR before aking us to run.
        public bool IsWorkingForSR { get { return JobProcessorID!=null; } }
        public bool ReducedPriority { get; set; }      /// We may be invoked with reduced priority by SR, so we do that with this flag before starting.
        public string SessionDescriptor { get; set; }
        public int UserID { get; set; }                /// Quick and dirty way to get the users identify into other parts of the app (some of which basically immediately exit with no means of reporting back.

        public string GetUsage(string exeName) {
            string
                requiredSwitches = GetUsageSubclassRequiredSwitches(),
                optionalSwitches = GetUsageSubclassOptionalSwitches();

            // Subclass-specific required switches are placed before the common ones and optional
            // ones after them.
            return "Usage (case insensitive, order independent): {0} {1} --UserID <userID> [--SessionDescriptor <descriptor>] [--JobProcessorID <jobProcessorID>] [--ReducedPriority] [--AlwaysClose] {2}".FormatSafe(exeName, requiredSwitches, optionalSwitches);
        }

        protected virtual string GetUsageSubclassRequiredSwitches() {
            return null;
        }

        protected virtual string GetUsageSubclassOptionalSwitches() {
            return null;
        }

        /// <summary>
        /// Runs after every parse, including a failed one. An empty descriptor becomes "localhost".
        /// A JobBaseID of 0 sets Error and replaces any parse error message already stored there.
        /// </summary>
        public virtual void Complete() {
            if (string.IsNullOrEmpty(SessionDescriptor)) {
                SessionDescriptor = "localhost";
            }
            if (JobBaseID == 0) {
                Error = "Missing required JobBaseID";
            }
        }
        public string GetLogDir(SpecialIO sio) {
            return IncuCyteConstants.Jobs.GetLogDir(JobProcessorID, sio);
        }
        /// <summary>
        /// Writes a tagged block holding the JobProcessorID. When args is null, it writes an
        /// explanatory line in place of the ID.
        /// </summary>
        public static void AppendToCseLog(IGetJobProcessorID args, string tagName, System.Text.StringBuilder sb) {
            sb.AppendLine();
            sb.AppendSafe(true, "    <{0}>", tagName);
            if (args == null) {
                sb.AppendLine("Args are null (cannot determine JobProcessorID).");
            } else {
                sb.AppendSafe(true, "JobProcessorID={0}", args.JobProcessorID);
            }
            sb.AppendSafe(true, "    </{0}>", tagName);
        }
        public abstract int JobBaseID { get; }
        public abstract JobProcessingViewPresenterBase CreatePresenterBase(SpecialIO sio, IJobProcessingView view);
    }

    public abstract class JobProcessorArgsParserBase {
        private string[] _OriginalArgs;

        public JobProcessorArgsParserBase(IEnumerable<string> aArgs, JobProcessorArgsBase aResults) {
            SnAssert.NotNull(aArgs, aResults);
            // The arguments are copied into an array so that OriginalArgs stays complete while
            // WorkingArgs is consumed.
            _OriginalArgs = aArgs.ToArray();
            WorkingArgs = _OriginalArgs.ToList();
            Results = aResults;
        }

        public IEnumerable<string> OriginalArgs {
            get { return _OriginalArgs; }
        }

        protected List<string> WorkingArgs { get; private set; }
        public JobProcessorArgsBase Results { get; private set; }
        public void Parse() {
            // Each PopArgs call must either remove at least one token or set Error, or this loop
            // never ends.
            while (WorkingArgs.Count > 0 && Results.Error == null) {
                PopArgs();
            }
            Results.Complete();
        }
        protected void PopArgs() {
            // Only the switch is lowercased, which makes switches case-insensitive while their
            // values keep their case.
            string arg = WorkingArgs.First().ToLower();
            switch (arg) {
            case "--sessiondescriptor":
                PopExplicitStringTo(WorkingArgs, a => { Results.SessionDescriptor = a; }, "SessionDescriptor");
                break;
            case "--userid":
                PopExplicitInt32To(WorkingArgs, (int a) => Results.UserID = a, "UserID");
                break;
            case "--jobprocessorid":
                PopExplicitNullableInt32To(WorkingArgs, (int? a) => Results.JobProcessorID = a, "JobProcessorID");
                break;
            case "--reducedpriority":
                PopImplicitBool(WorkingArgs, (bool a) => Results.ReducedPriority = a, "ReducedPriority");
                break;
            case "--alwaysclose":
                PopImplicitBool(WorkingArgs, (bool a) => Results.AlwaysClose = a, "AlwaysClose");
                break;
            default:
                // The hook returns true after consuming its tokens. When it returns false, the
                // token stays in the list, and the error set here ends the parse.
                if (!PopSubclassArgsHook()) {
                    Results.Error = "Unexpected argument '{0}'.".FormatSafe(arg);
                }
                break;
            }
        }
        protected void PopExplicitInt32To(List<string> args, System.Action<int> setValue, string switchName) {
            try {
                // A missing value makes args[0] throw and a non-numeric one makes int.Parse throw,
                // so both end up in SetErr. For example, "--userid abc" yields "Error parsing
                // --UserID." and leaves "abc" in the list.
                args.RemoveAt(0);	// The switch itself.
                int val = int.Parse(args[0]);
                setValue(val);
                args.RemoveAt(0);	// The Actual ID number.
            }
            catch {
                SetErr(switchName);
            }
        }

        private void SetErr(string switchName) {
            Results.Error = "Error parsing --{0}.".FormatSafe(switchName);
        }

        /// <summary>
        /// The parsed value is never null here, so JobProcessorID is null only when the switch is
        /// absent.
        /// </summary>
        protected void PopExplicitNullableInt32To(List<string> args, System.Action<int?> setValue, string switchName) {
            try {
                args.RemoveAt(0);	// The switch itself.
                int val = int.Parse(args[0]);
                setValue(val);
                args.RemoveAt(0);	// The Actual ID number.
            }
            catch {
                SetErr(switchName);
            }
        }
        protected void PopExplicitStringTo(List<string> args, System.Action<string> setValue, string switchName) {
            try {
                // The next token is taken as it stands, even if it looks like another switch.
                args.RemoveAt(0);
                setValue(args[0]);
                args.RemoveAt(0);
            }
            catch {
                SetErr(switchName);
            }
        }
        /// <summary>
        /// The switch's presence alone means true, and no value token is consumed.
        /// </summary>
        protected void PopImplicitBool(List<string> args, System.Action<bool> setValue, string switchName) {
            try {
                args.RemoveAt(0);
                setValue(true);
            }
            catch {
                SetErr(switchName);
            }
        }

        /// <summary>
        /// Subclasses inspect WorkingArgs[0], remove the tokens they handle and return true, or
        /// return false for an unknown token.
        /// </summary>
        protected abstract bool PopSubclassArgsHook();
    }
}
