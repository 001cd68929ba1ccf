namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;
    using System.Collections.Generic;
    using Solletra.IncuCyte.Models.Devices.BuildTypes;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
    using Solletra.IncuCyte.Models.Domain.Graphing;
    using Solletra.IncuCyte.Models.Domain.Images;
#pragma warning disable SA1210 // Using directives must be ordered alphabetically by namespace
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
    using Solletra.IncuCyte.Models.Domain.Users;
#pragma warning restore SA1210 // Using directives must be ordered alphabetically by namespace

    /// <summary>
    /// Base class for metric processing definition states.
    /// </summary>
    public abstract class ProcDefState {
        /// <summary>
        /// Gets or sets the item ID denoting this procDef's identity.
        /// </summary>
        public int ID;

        /// <summary>
        /// Gets or sets the job type (i.e. cell count, mitosis) to which this procDef pertains.
        /// </summary>
        public JobTypeCode JobType;

        /// <summary>
        /// Gets or sets the objective magnification code to which this procDef applies. Some jobTypes (e.g. mitosis)
        ///   apply to multiple objective magnifications.
        /// </summary>
        public ObjectiveMagnificationCode ObjectiveMagnificationType;

        /// <summary>
        /// Gets or sets the microscope cube (e.g. Phase, FITC, TRITC) to which this procDef applies. Some jobTypes (e.g.
        ///   cell count) apply to multiple cubes.
        /// </summary>
        public CubeState Cube;

        /// <summary>
        /// Gets or sets the phase stacks and other settings of this procDef.
        /// </summary>
        public ProcDefImageStackSetState StackSet;

        /// <summary>
        /// Gets or sets the user that owns this procDef.
        /// </summary>
        public UserState User;

        /// <summary>
        /// Gets or sets the user-created (internal) description describing this procDef.
        /// </summary>
        public string Name;

        /// <summary>
        /// Gets or sets the usage type of this procDef. Standard is a normal, user-managed procDef,
        ///   while Imported means that the procDef was created by a Zoom import.
        /// </summary>
        public ProcDefUsageTypeCode ProcDefUsageType;

        /// <summary>
        /// Gets or sets the last modification time of this procDef (in server time).
        /// </summary>
        public DateTime LastModified;

        /// <summary>
        /// Gets or sets the object name to be used in stats for phase submodality objects.
        /// </summary>
        public string PhaseObjectName;

        /// <summary>
        /// Gets or sets the set of color object names of this procDef.
        /// Logic assumes String.Empty if not set.
        /// </summary>
        public ColorObjectNameStateSet ColorObjectNames;

        /// <summary>
        /// Gets or sets the microns per pixel to be used in stats for this procDef.
        ///   So everything looks the same at different magnifications.
        /// </summary>
        public float MicronsPerPixel;

        /// <summary>
        /// Gets or sets a value indicating whether or not this procDef can be edited.
        /// </summary>
        public bool ReadOnly;

        /// <summary>
        /// Gets or sets the metrics of this procDef.
        /// </summary>
        public List<ProcDefMetricState> Metrics;

        /// <summary>
        /// Gets or sets the build type (i.e. Software 32, 64) to which this procDef applies.
        /// </summary>
        public BuildTypeCode BuildTypeCode;

        /// <summary>
        /// Converts this state to a procDef.
        /// </summary>
        /// <param name="factory">The image factory to use to create phase models.</param>
        /// <returns>This state converted to a procDef.</returns>
        public abstract ProcDef ToProcDef(IScanVesselImageFactory factory = null);

        /// <summary>
        /// Gets the phase model of this procDef. This state is expected to have a valid phase
        ///   model and this method will return it as created in CreateIPCState().
        /// </summary>
        /// <returns>The phase model.</returns>
        public abstract PhaseModelState GetPhaseModel();

        /// <summary>
        /// Gets the color object definitions of this procDef. This state is expected to have valid
        /// color definitions and this method will return it as created in CreateIPCState().
        /// </summary>
        /// <returns>The color parameters.</returns>
        public abstract ColorEngDefStateSet GetColorEngDefs();

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcDefState"/> class.
        /// </summary>
        protected ProcDefState() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcDefState"/> class.
        /// </summary>
        /// <param name="aProcDef">The procDef to base this state upon.</param>
        protected ProcDefState(ProcDef aProcDef) {
            // ID is nullable on the procDef and left unsaved as null; the state then keeps ID 0,
            // which the reset methods also use to mark an item as not yet persisted.
            if (aProcDef.ID != null) {
                this.ID = aProcDef.ID.Value;
            }

            // JobType, Magnification, User, ColorObjectNames and BuildType are dereferenced
            // without a null check, so a procDef missing any of them throws here, while Cube and
            // StackSet may be null and stay null in the state.
            this.JobType = aProcDef.JobType.TypeCode;
            this.ObjectiveMagnificationType = aProcDef.Magnification.TypeCode;

            this.Cube = aProcDef.Cube?.ToCubeState();
            this.StackSet = aProcDef.StackSet == null ? null : new ProcDefImageStackSetState(aProcDef.StackSet);
            this.User = new UserState(aProcDef.User);

            this.Name = aProcDef.Name;
            this.ProcDefUsageType = aProcDef.ProcDefUsageType;
            this.LastModified = aProcDef.LastModified;

            // Metrics is always a non-null list after this constructor, empty when the procDef has
            // none, so callers may iterate it without a null check.
            this.Metrics = new List<ProcDefMetricState>();
            if (aProcDef.Metrics != null) {
                foreach (var metric in aProcDef.Metrics) {
                    this.Metrics.Add(new ProcDefMetricState(metric));
                }
            }

            this.PhaseObjectName = aProcDef.PhaseObjectName;
            // ColorObjectNames is converted to its own state set, so edits to the state's names do
            // not reach the procDef's set.
            this.ColorObjectNames = aProcDef.ColorObjectNames.ToColorObjectNameStateSet();
            this.MicronsPerPixel = aProcDef.MicronsPerPixel;
            this.ReadOnly = aProcDef.ReadOnly;
            this.BuildTypeCode = aProcDef.BuildType.TypeCode;
        }

        /// <summary>
        /// This key value is used to identify this object in debug output.
        /// </summary>
        /// <returns>The identifying string.</returns>
        public override string ToString() => "ID={0} Name='{1}' {2} {3}".FormatSafe(
                this.ID, this.Name, this.JobType, this.ObjectiveMagnificationType);

        /// <summary>
        /// Resets procDef fields appropriately for "save copy".
        /// Note this proveded state is not expected to refer to a procDef that is yet persisted (i.e. new).
        /// So all resets are performed in-memory only, for IPC.
        /// </summary>
        public void Reset_SaveCopy() {
            // Save copy keeps the owner, name, usage type and image stacks; only identities are
            // cleared so the copy is stored as new rows.
            this.SetId0();
            if (this.StackSet != null) {
                // Used for linkage of stacks to procdef.  Don't want it for this process.
                this.StackSet.ID = 0;
            }

            // Metric IDs are cleared too; otherwise the copy's metrics would keep the IDs of the
            // source procDef's metrics.
            this.SetAlysMetricsId0();
        }

        /// <summary>
        /// Resets procDef fields appropriately for "export".
        /// Sets the procDef user to ‘resettingUser’.
        /// Note this proveded state is not expected to refer to a procDef that is yet persisted (i.e. new).
        /// So all resets are performed in-memory only, for IPC.
        /// </summary>
        /// <param name="resettingUser">User reset performed by.</param>
        public void Reset_Export(UserState resettingUser) {
            this.SetId0();

            // The exporting user becomes the owner of both the procDef and its stack set, so the
            // exported state carries no reference to the original owner.
            this.User = resettingUser;

            this.ResetStackSet(resettingUser);

            this.SetAlysMetricsId0();
        }

        /// <summary>
        /// Resets procDef fields appropriately for "import".
        /// Note this proveded state is not expected to refer to a procDef that is yet persisted (i.e. new).
        /// So all resets are performed in-memory only, for IPC.
        /// </summary>
        /// <param name="importingUser">User importing the state.</param>
        public void Reset_Import(UserState importingUser) {
            this.SetId0();

            // Marking the state Imported separates it from standard, user-managed procDefs;
            // Reset_CopyExisting sets it back to Standard.
            this.ProcDefUsageType = ProcDefUsageTypeCode.Imported;
            this.User = importingUser;

            this.ResetStackSet(importingUser);

            this.SetAlysMetricsId0();
        }

        /// <summary>
        /// Resets procDef fields appropriately for "copy existing".
        /// Note this proveded state is not expected to refer to a procDef that is yet persisted (i.e. new).
        /// So all resets are performed in-memory only, for IPC.
        /// </summary>
        /// <param name="copyExistingUser">User copying existing.</param>
        /// <param name="clearProcDefPhaseModelOnStacksEdit">Whether the procDef phase model should be cleared
        ///   on stacks edit by user.</param>
        public void Reset_CopyExisting(UserState copyExistingUser, bool clearProcDefPhaseModelOnStacksEdit) {
            this.SetId0();

            // Append "_Copy" to the name:
            string appendStr = "_Copy";
            // The name is trimmed so that, with "_Copy" added, it is at most 50 characters. For
            // example, a 48-character name keeps its first 45 characters and becomes 50 long, and
            // a 10-character name becomes 15. A null Name throws here.
            int max = Math.Min(50 - appendStr.Length, this.Name.Length);
            this.Name = this.Name.Substring(0, max) + appendStr;

            // A copy always becomes a standard, editable procDef, even when the source was
            // imported or read-only.
            this.ProcDefUsageType = ProcDefUsageTypeCode.Standard;
            this.ReadOnly = false;
            this.User = copyExistingUser;

            this.ResetStackSet(copyExistingUser);

            this.SetAlysMetricsId0();

            // Runs after the other resets; GetPhaseModel is abstract and may return null, in which
            // case there are no model values to clear.
            var model = this.GetPhaseModel();
            // The non-short-circuit & evaluates both operands, but the assignment still runs only
            // when model is non-null and the flag is true.
            if (model != null & clearProcDefPhaseModelOnStacksEdit) {
                model.Values = null;
            }
        }

        private void SetId0() {
            this.ID = 0;
        }

        private void ResetStackSet(UserState u) {
            if (this.StackSet == null) {
                return;
            }

            // Stack set ID 0 drops its link to the old procDef, and clearing ImageStacks means the
            // new owner starts with no stacks. ImageStacks must be non-null here.
            this.StackSet.ID = 0;
            this.StackSet.User = u;
            this.StackSet.ImageStacks.Clear();
        }

        private void SetAlysMetricsId0() {
            if (this.Metrics == null) {
                return;
            }

            foreach (var metric in this.Metrics) {
                metric.ID = 0;
            }
        }
    }
}
