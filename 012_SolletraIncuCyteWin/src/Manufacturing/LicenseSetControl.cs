/*
 * Editor for a device licence set. The Licenses tab ticks acquisition and job types from their
 * enums and gives them one shared expiry, and the Internal tab holds four further features, each
 * with its own expiry. LicenseSet converts in both directions between these controls and an
 * IcLicenseSet, building a new set on every read. Coupling rules loaded from the text file beside
 * the program are checked only by ValidateSpecification, which marks failures on the lists through
 * the error provider.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Win.Manufacturing
{
    /// <summary>
    /// Edits a device's licence set for the configurator and the licensor: the acquisition and
    /// analysis job types it grants (each until one date, or unlimited) and, on the internal tab,
    /// controller updates, colour cube support, demo creation and SNA on any colour. Coupling rules
    /// read from LicenseCouplingRules.txt beside the program ("JobTypeCode: AcquisitionTypeCode, ...")
    /// name the acquisition types a job type needs; ValidateSpecification enforces them.
    /// </summary>
    public class LicenseSetControl : Controls.IcControlBase
    {
        public const string CouplingRulesFileName = "LicenseCouplingRules.txt";

        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly TabPage _internalTab = new TabPage("Internal");
        private readonly CheckedListBox _acquisitionTypes = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Left, Width = 220 };
        private readonly CheckedListBox _jobTypes = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Left, Width = 220 };
        private readonly LicenseSetValidUntilControl _typesValidUntil = new LicenseSetValidUntilControl { Dock = DockStyle.Fill };
        private readonly LicenseSetValidUntilControl _controllerUpdates = new LicenseSetValidUntilControl();
        private readonly LicenseSetValidUntilControl _colorCubeSupport = new LicenseSetValidUntilControl();
        private readonly LicenseSetValidUntilControl _mayCreateDemos = new LicenseSetValidUntilControl();
        private readonly LicenseSetValidUntilControl _snaAnyColor = new LicenseSetValidUntilControl();
        private readonly ErrorProvider _errorProvider = new ErrorProvider();
        /// <summary>
        /// Maps a job type to the acquisition types it needs. A job type with no entry needs none.
        /// </summary>
        private readonly Dictionary<JobTypeCode, AcquisitionTypeCode[]> _couplingRules = new Dictionary<JobTypeCode, AcquisitionTypeCode[]>();
        /// <summary>
        /// Kept from the last set assigned, so a read returns a set for the same device. Empty when
        /// none was given.
        /// </summary>
        private string _deviceTag = "";

        public LicenseSetControl()
        {
            // The lists hold the enum values themselves, which is why CheckedItems can later be
            // cast back to the enum types.
            _acquisitionTypes.Items.AddRange(Enum.GetValues(typeof(AcquisitionTypeCode)).Cast<object>().ToArray());
            _jobTypes.Items.AddRange(Enum.GetValues(typeof(JobTypeCode)).Cast<object>().ToArray());

            var typesTab = new TabPage("Licenses");
            // Docking is laid out last-added first: the acquisition list takes the left edge, the
            // job list sits to its right, and the date control fills the rest.
            typesTab.Controls.Add(_typesValidUntil);
            typesTab.Controls.Add(_jobTypes);
            typesTab.Controls.Add(_acquisitionTypes);

            var internalLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            AddRow(internalLayout, "Controller updates", _controllerUpdates);
            AddRow(internalLayout, "Color cube support", _colorCubeSupport);
            AddRow(internalLayout, "May create demos", _mayCreateDemos);
            AddRow(internalLayout, "SNA any color", _snaAnyColor);
            _internalTab.Controls.Add(internalLayout);

            _tabs.TabPages.Add(typesTab);
            _tabs.TabPages.Add(_internalTab);
            Controls.Add(_tabs);

            // Going through the setter unticks every type and resets all five date controls from
            // an empty set.
            LicenseSet = new IcLicenseSet();
        }

        public IcEditionCode EditionCode { get; set; } = IcEditionCode.Uninitialized;

        public IcLicenseSet LicenseSet
        {
            get
            {
                // EditionFound is true for any edition except Uninitialized.
                var set = new IcLicenseSet(_deviceTag) { Edition = EditionCode, EditionFound = EditionCode != IcEditionCode.Uninitialized };
                // One expiry covers all ticked types, so every acquisition and job type in the
                // result gets the same date.
                var until = ToValidUntil(_typesValidUntil.Feature);
                foreach (AcquisitionTypeCode code in _acquisitionTypes.CheckedItems)
                {
                    set.AddAcquisitionType(code, until);
                }
                foreach (JobTypeCode code in _jobTypes.CheckedItems)
                {
                    set.AddAlysJobType(code, until);
                }
                set.ControllerUpdates = new IcLicense(ToValidUntil(_controllerUpdates.Feature));
                set.ColorCubeSupport = new IcLicense(ToValidUntil(_colorCubeSupport.Feature));
                set.MayCreateDemos = new IcLicense(ToValidUntil(_mayCreateDemos.Feature));
                set.SnaAnyColor = new IcLicense(ToValidUntil(_snaAnyColor.Feature));
                return set;
            }
            set
            {
                // Null is treated as an empty set, which clears every tick and date.
                var set = value ?? new IcLicenseSet();
                _deviceTag = set.DeviceTag ?? "";
                EditionCode = set.Edition;
                for (int i = 0; i < _acquisitionTypes.Items.Count; i++)
                {
                    // An item is ticked when the set holds a licence for that code.
                    _acquisitionTypes.SetItemChecked(i, set.AcquisitionTypes.Any(l => l.AcquisitionType.Equals(_acquisitionTypes.Items[i])));
                }
                for (int i = 0; i < _jobTypes.Items.Count; i++)
                {
                    _jobTypes.SetItemChecked(i, set.AlysJobTypes.Any(l => l.AlysJobType.Equals(_jobTypes.Items[i])));
                }
                // The shared date control can show only one date, so it takes the first licence
                // found, acquisition types before job types. If their dates differ, reading
                // LicenseSet back gives every type this first date. With no types licensed it
                // shows no choice.
                var granted = set.AcquisitionTypes.Cast<IcLicense>().Concat(set.AlysJobTypes).FirstOrDefault();
                _typesValidUntil.Feature = ToFeature(granted);
                _controllerUpdates.Feature = ToFeature(set.ControllerUpdates);
                _colorCubeSupport.Feature = ToFeature(set.ColorCubeSupport);
                _mayCreateDemos.Feature = ToFeature(set.MayCreateDemos);
                _snaAnyColor.Feature = ToFeature(set.SnaAnyColor);
            }
        }

        public void HideInternalTab()
        {
            _tabs.TabPages.Remove(_internalTab);
        }

        /// <summary>
        /// Reads the coupling rules beside the program; without the file no job type needs any
        /// acquisition type. Lines that name an unknown type are rejected.
        /// </summary>
        public void LoadExternalizedCouplingRules(DirectoryInfo directory)
        {
            // Cleared first, so a reload replaces the old rules and a missing file leaves none.
            _couplingRules.Clear();
            var file = new FileInfo(Path.Combine(directory.FullName, CouplingRulesFileName));
            if (!file.Exists)
            {
                return;
            }

            // Blank lines and lines starting with # are skipped. Each remaining line must split on
            // the colon into exactly two parts.
            foreach (var line in File.ReadAllLines(file.FullName).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                var parts = line.Split(':');
                if (parts.Length != 2)
                {
                    throw new FormatException("{0}: expected 'JobTypeCode: AcquisitionTypeCode, ...' but read '{1}'".FormatSafe(CouplingRulesFileName, line));
                }
                // Enum.Parse throws for a name that is not a member, so one unknown code stops the
                // load with an exception. If a job type appears on two lines, the later line wins.
                var jobType = (JobTypeCode)Enum.Parse(typeof(JobTypeCode), parts[0].Trim());
                _couplingRules[jobType] = parts[1].Split(',').Select(a => (AcquisitionTypeCode)Enum.Parse(typeof(AcquisitionTypeCode), a.Trim())).ToArray();
            }
        }

        /// <summary>
        /// At least one acquisition type must be licensed, and every licensed job type needs the
        /// acquisition types its coupling rule names. Failures are marked on the lists.
        /// </summary>
        public bool ValidateSpecification()
        {
            // Earlier marks are cleared first, so a passing check leaves none behind.
            _errorProvider.SetError(_acquisitionTypes, "");
            _errorProvider.SetError(_jobTypes, "");
            var acquisitions = _acquisitionTypes.CheckedItems.Cast<AcquisitionTypeCode>().ToList();
            // The acquisition check comes first, and when it fails the job types are not checked.
            if (acquisitions.Count == 0)
            {
                _errorProvider.SetError(_acquisitionTypes, "License at least one acquisition type.");
                return false;
            }

            // A ticked job type fails when its rule names an acquisition type that is not ticked.
            // For example, if a rule names two acquisition types and only one is ticked, Except
            // leaves the other and the job type is listed.
            var uncoupled = _jobTypes.CheckedItems.Cast<JobTypeCode>()
                .Where(j => _couplingRules.ContainsKey(j) && _couplingRules[j].Except(acquisitions).Any())
                .ToList();
            if (uncoupled.Count > 0)
            {
                _errorProvider.SetError(_jobTypes, "Needs its acquisition types licensed: " + string.Join(", ", uncoupled));
                return false;
            }
            return true;
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control control)
        {
            control.Size = new Size(300, 30);
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(control);
        }

        /// <summary>"Unlimited" (the revoked choice) grants for ever; otherwise to the picked day.</summary>
        private static DateTime ToValidUntil(LicenseFeature feature)
        {
            // A feature with no date picked that is not unlimited gives Never, which ToFeature
            // turns back into no choice.
            return feature.ValidUntilRevoked ? IcLicense.Unlimited : feature.ValidUntil.GetValueOrDefault(IcLicense.Never);
        }

        private static LicenseFeature ToFeature(IcLicense license)
        {
            // No licence, or one that never grants, shows as no choice. Any date at or beyond
            // Unlimited shows as the unlimited choice, and every other date as that day.
            if (license == null || license.ValidUntil == IcLicense.Never)
            {
                return null;
            }
            return license.ValidUntil >= IcLicense.Unlimited
                ? new LicenseFeature(false, true)
                : new LicenseFeature(null) { ValidUntil = license.ValidUntil };
        }
    }
}
