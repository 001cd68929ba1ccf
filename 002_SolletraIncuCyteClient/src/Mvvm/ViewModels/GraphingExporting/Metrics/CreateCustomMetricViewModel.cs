/*
 * Drives a dialog of linked drop-downs for building a custom metric. Initialize fills the lists
 * from the provider's fundamental metrics and runs the Load chain once, matching an existing
 * metric's parts. After that, each selection change goes through Cascade, which reloads every
 * later list with first-entry defaults while _loading blocks nested cascades. The chain runs
 * through the numerator's classification, channel, type and value, then the denominator's. The
 * type dictionaries map each displayed type back to its fundamental metric. UpdateDefaultName
 * rebuilds the metric to show its default name and marks the dialog changed. Save builds the final
 * metric, sets Result to OK and closes, and ConfirmClose asks only after changes.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.Metrics
{
    /// <summary>
    /// Builds a custom metric from the proc def's fundamental metrics: a numerator (classification,
    /// channel, type, value), an optional denominator among the numerator's normalization metrics,
    /// an optional scan to normalize to, and the units shown. Each choice narrows the lists after it.
    /// </summary>
    public class CreateCustomMetricViewModel : IcViewModelBase, IDialogViewModel
    {
        /// <summary>
        /// Sentinel first entry of DenomChannels, compared by reference. Selecting it means the
        /// metric has no denominator.
        /// </summary>
        static readonly MetricChannelDisplay NoChannel = new MetricChannelDisplay(MetricChannel.None, "<None>");

        List<FundamentalMetric> _fundamentals = new List<FundamentalMetric>();
        /// <summary>
        /// Both dictionaries are rebuilt on each type load. NumMetric and DenomMetric index them
        /// with the selected type, so the selected type must be null or a key of the current
        /// dictionary.
        /// </summary>
        Dictionary<MetricTypeCodeDisplay, FundamentalMetric> _numTypeMetrics = new Dictionary<MetricTypeCodeDisplay, FundamentalMetric>();
        Dictionary<MetricTypeCodeDisplay, FundamentalMetric> _denomTypeMetrics = new Dictionary<MetricTypeCodeDisplay, FundamentalMetric>();
        CustomMetricProvider _provider;
        IDvJob _job;
        /// <summary>
        /// While _loading is true, rebuilt selections start no cascade and UpdateDefaultName does
        /// nothing. _changed is read by ConfirmClose.
        /// </summary>
        bool _loading;
        bool _changed;

        /// <summary>
        /// Stays Cancel unless Save completes.
        /// </summary>
        public MessageResult Result { get; private set; } = MessageResult.Cancel;

        /// <summary>The metric built by Save; null until then.</summary>
        [BindableProperty(false)]
        public ProcDefMetric Metric { get; private set; }

        public virtual string Name { get; set; }
        public virtual string DefaultName { get; protected set; }
        public virtual bool HasClassifications { get; protected set; }

        public virtual List<MetricClassificationDisplay> NumClassifications { get; protected set; }
        public virtual List<MetricChannelDisplay> NumChannels { get; protected set; }
        public virtual List<MetricTypeCodeDisplay> NumTypes { get; protected set; }
        public virtual List<MetricValueDisplay> NumValues { get; protected set; }
        public virtual List<MetricClassificationDisplay> DenomClassifications { get; protected set; }
        public virtual List<MetricChannelDisplay> DenomChannels { get; protected set; }
        public virtual List<MetricTypeCodeDisplay> DenomTypes { get; protected set; }
        public virtual List<MetricValueDisplay> DenomValues { get; protected set; }
        public virtual List<IScanDateTimeWrapper> NormalizationScanTimes { get; protected set; }
        public virtual List<MetricUnitsDisplay> UnitsOptions { get; protected set; }

        public virtual MetricClassificationDisplay SelectedNumClassification { get; set; }
        public virtual MetricChannelDisplay SelectedNumChannel { get; set; }
        public virtual MetricTypeCodeDisplay SelectedNumType { get; set; }
        public virtual MetricValueDisplay SelectedNumValue { get; set; }
        public virtual MetricClassificationDisplay SelectedDenomClassification { get; set; }
        public virtual MetricChannelDisplay SelectedDenomChannel { get; set; }
        public virtual MetricTypeCodeDisplay SelectedDenomType { get; set; }
        public virtual MetricValueDisplay SelectedDenomValue { get; set; }
        public virtual IScanDateTimeWrapper SelectedNormalizationScan { get; set; }
        public virtual MetricUnitsDisplay SelectedUnitsOption { get; set; }

        JobTypeCode JobTypeCode => _provider.ProcDef.JobType.TypeCode;
        /// <summary>
        /// The indexer throws for a type that is not a key. The Load methods select only keys of
        /// the dictionary they have just built, or null.
        /// </summary>
        FundamentalMetric NumMetric => SelectedNumType == null ? null : _numTypeMetrics[SelectedNumType];
        FundamentalMetric DenomMetric => SelectedDenomType == null ? null : _denomTypeMetrics[SelectedDenomType];

        /// <summary>
        /// Loads the choices; an existing metric (edit) preselects its parts, null starts a new one.
        /// Scans to normalize to come from the job, so a proc def without a job offers none.
        /// </summary>
        public void Initialize(CustomMetricProvider provider, IDvJob job, ProcDefMetric existing)
        {
            SnAssert.NotNull(provider);
            _provider = provider;
            _job = job;
            _fundamentals = provider.GetFundamentalMetrics().ToList();
            HasClassifications = provider.HasClassifications;

            // No job, or no scan times, gives an empty list, so no scan can be chosen for
            // normalization.
            var scans = job?.ScanDateTimes?.ToList() ?? new List<ScanDateTime>();
            // Each scan gets its index and its offset from the first scan. For example, scans at
            // 10:00, 12:00 and 16:00 get offsets of 0, 2 and 6 hours with indices 0, 1 and 2.
            NormalizationScanTimes = scans.Select((s, i) => (IScanDateTimeWrapper)new RelativeDateTimeWrapper(s, i, s.ToDateTime() - scans[0].ToDateTime())).ToList();
            UnitsOptions = new List<MetricUnitsDisplay>
            {
                new MetricUnitsDisplay(MetricUnitsOption.AsCalculated, "As Calculated"),
                new MetricUnitsDisplay(MetricUnitsOption.Percent, "%"),
                new MetricUnitsDisplay(MetricUnitsOption.Ratio, "Ratio"),
                new MetricUnitsDisplay(MetricUnitsOption.None, "None"),
            };

            // Set so that the selections below start no cascades; LoadNumChannels runs the rest of
            // the chain itself with existing.
            _loading = true;
            NumClassifications = _fundamentals.Select(f => f.MetricClassification).Distinct().ToList();
            // When editing, a classification that is not in the list selects null. Every later
            // list then comes out empty and Save stays disabled.
            SelectedNumClassification = existing == null ? NumClassifications.FirstOrDefault()
                : NumClassifications.FirstOrDefault(c => c.Classification == existing.NumMetricClassification);
            LoadNumChannels(existing);
            SelectedNormalizationScan = existing?.NormalizationScanDateTime == null ? null
                : NormalizationScanTimes.FirstOrDefault(w => w.ScanDateTime.Equals(existing.NormalizationScanDateTime));
            // A new metric starts with As Calculated.
            SelectedUnitsOption = UnitsOptions.FirstOrDefault(u => u.UnitsOption == (existing?.UnitsOption ?? MetricUnitsOption.AsCalculated));
            Name = existing?.Name;
            // Loading ends before UpdateDefaultName, which would otherwise return early. _changed
            // is then reset because UpdateDefaultName sets it, so a freshly opened dialog closes
            // without asking.
            _loading = false;
            UpdateDefaultName();
            _changed = false;
        }

        /// <summary>
        /// Each handler reloads only the lists after the changed choice. The last three only
        /// refresh the default name.
        /// </summary>
        protected void OnSelectedNumClassificationChanged() { Cascade(LoadNumChannels); }
        protected void OnSelectedNumChannelChanged() { Cascade(LoadNumTypes); }
        protected void OnSelectedNumTypeChanged() { Cascade(LoadNumValues); }
        protected void OnSelectedNumValueChanged() { Cascade(LoadDenomClassifications); }
        protected void OnSelectedDenomClassificationChanged() { Cascade(LoadDenomChannels); }
        protected void OnSelectedDenomChannelChanged() { Cascade(LoadDenomTypes); }
        protected void OnSelectedDenomTypeChanged() { Cascade(LoadDenomValues); }
        protected void OnSelectedDenomValueChanged() { UpdateDefaultName(); }
        protected void OnSelectedNormalizationScanChanged() { UpdateDefaultName(); }
        protected void OnSelectedUnitsOptionChanged() { UpdateDefaultName(); }

        /// <summary>
        /// Reloads the lists after a changed choice; the selections it makes start no cascade of
        /// their own.
        /// </summary>
        void Cascade(System.Action<ProcDefMetric> load)
        {
            // Ignored while a load is running, so selections made by a load do not reload the same
            // lists again.
            if (_loading) return;
            _loading = true;
            // Null means no existing metric, so every later list selects its first entry, and the
            // denominator channel resets to None.
            load(null);
            _loading = false;
            UpdateDefaultName();
        }

        /// <summary>
        /// Recomputed on every read from the current numerator classification.
        /// </summary>
        IEnumerable<FundamentalMetric> NumCandidates =>
            _fundamentals.Where(f => f.MetricClassification == SelectedNumClassification);

        void LoadNumChannels(ProcDefMetric existing)
        {
            NumChannels = NumCandidates.Select(f => f.MetricChannel).Distinct().ToList();
            // When editing, a channel that is not in the list leaves none selected. Unlike the
            // denominator lists, there is no fallback to the first entry.
            SelectedNumChannel = existing == null ? NumChannels.FirstOrDefault()
                : NumChannels.FirstOrDefault(c => c.MetricChannel == existing.NumMetricChannel);
            LoadNumTypes(existing);
        }

        void LoadNumTypes(ProcDefMetric existing)
        {
            // Types for the selected classification and channel, keyed by their display entry.
            _numTypeMetrics = TypeChoices(NumCandidates.Where(f => f.MetricChannel == SelectedNumChannel));
            NumTypes = _numTypeMetrics.Keys.ToList();
            SelectedNumType = existing == null ? NumTypes.FirstOrDefault()
                : NumTypes.FirstOrDefault(t => _numTypeMetrics[t].Identifier == existing.NumMetricIdentifier);
            LoadNumValues(existing);
        }

        void LoadNumValues(ProcDefMetric existing)
        {
            // Values come from the selected numerator metric and are empty when no type is
            // selected.
            NumValues = NumMetric == null ? new List<MetricValueDisplay>()
                : NumMetric.MetricValues.Select(v => new MetricValueDisplay(NumMetric, v, JobTypeCode)).ToList();
            SelectedNumValue = existing == null ? NumValues.FirstOrDefault()
                : NumValues.FirstOrDefault(v => v.MetricValue == existing.NumMetricValue);
            LoadDenomClassifications(existing);
        }

        /// <summary>The numerator's normalization metrics; an empty list means no ratio is possible.</summary>
        IEnumerable<FundamentalMetric> DenomCandidates => NumMetric == null ? Enumerable.Empty<FundamentalMetric>()
            : _fundamentals.Where(f => NumMetric.NormalizationMetrics.Contains(f.Identifier));

        void LoadDenomClassifications(ProcDefMetric existing)
        {
            DenomClassifications = DenomCandidates.Select(f => f.MetricClassification).Distinct().ToList();
            // When editing, an unmatched denominator classification falls back to the first entry
            // rather than null.
            SelectedDenomClassification = existing == null ? DenomClassifications.FirstOrDefault()
                : DenomClassifications.FirstOrDefault(c => c.Classification == existing.DenomMetricClassification) ?? DenomClassifications.FirstOrDefault();
            LoadDenomChannels(existing);
        }

        /// <summary>The first entry, None, leaves the metric without a denominator.</summary>
        void LoadDenomChannels(ProcDefMetric existing)
        {
            // None is always present, even when the numerator has no normalization metrics.
            DenomChannels = new[] { NoChannel }.Concat(DenomCandidates.Where(f => f.MetricClassification == SelectedDenomClassification)
                .Select(f => f.MetricChannel).Distinct()).ToList();
            // A new metric and every cascade start without a denominator. An edit selects its
            // stored channel, or None when that channel is absent.
            SelectedDenomChannel = existing == null ? NoChannel
                : DenomChannels.FirstOrDefault(c => c.MetricChannel == existing.DenomMetricChannel) ?? NoChannel;
            LoadDenomTypes(existing);
        }

        void LoadDenomTypes(ProcDefMetric existing)
        {
            // With None selected the type list is empty, so DenomMetric is null and the built
            // metric gets no denominator.
            _denomTypeMetrics = TypeChoices(SelectedDenomChannel == null || SelectedDenomChannel == NoChannel ? Enumerable.Empty<FundamentalMetric>()
                : DenomCandidates.Where(f => f.MetricClassification == SelectedDenomClassification && f.MetricChannel == SelectedDenomChannel));
            DenomTypes = _denomTypeMetrics.Keys.ToList();
            SelectedDenomType = existing == null ? DenomTypes.FirstOrDefault()
                : DenomTypes.FirstOrDefault(t => _denomTypeMetrics[t].Identifier == existing.DenomMetricIdentifier) ?? DenomTypes.FirstOrDefault();
            LoadDenomValues(existing);
        }

        void LoadDenomValues(ProcDefMetric existing)
        {
            // Denominator values depend on the numerator metric and its selected value through
            // GetValidValuesForNormalization. The list is empty without a denominator type or a
            // numerator value.
            DenomValues = DenomMetric == null || SelectedNumValue == null ? new List<MetricValueDisplay>()
                : DenomMetric.GetValidValuesForNormalization(NumMetric, SelectedNumValue.MetricValue)
                    .Select(v => new MetricValueDisplay(DenomMetric, v, JobTypeCode)).ToList();
            SelectedDenomValue = existing == null ? DenomValues.FirstOrDefault()
                : DenomValues.FirstOrDefault(v => v.MetricValue == existing.DenomMetricValue) ?? DenomValues.FirstOrDefault();
            // Returns at once while _loading is set, as it is in Initialize and Cascade; both
            // refresh the name themselves once loading ends.
            UpdateDefaultName();
        }

        /// <summary>One entry per fundamental metric; a colour, where there is one, tells entries of one type apart.</summary>
        Dictionary<MetricTypeCodeDisplay, FundamentalMetric> TypeChoices(IEnumerable<FundamentalMetric> metrics)
        {
            // The display text is the type's text, followed by a space and the colour's name when
            // there is one. GetDisplayName gets false only for ATP jobs.
            return metrics.ToDictionary(f => new MetricTypeCodeDisplay(f.MetricType, f.MetricType.ToDisplay().Text
                + (f.MetricColor == null ? "" : " " + f.MetricColor.GetDisplayName(JobTypeCode != JobTypeCode.Atp))), f => f);
        }

        /// <summary>The metric as currently chosen, or null while the numerator is incomplete.</summary>
        ProcDefMetric BuildMetric(string name)
        {
            // Returns null until a numerator type and value are chosen; CanSave tests the same
            // pair.
            if (NumMetric == null || SelectedNumValue == null) return null;
            // A denominator counts only when both its type and its value are chosen. Otherwise
            // every denominator part is None.
            var denom = DenomMetric != null && SelectedDenomValue != null ? DenomMetric : null;
            // Choosing a normalization scan switches normalization to division by that scan; no
            // scan turns it off.
            var scan = SelectedNormalizationScan?.ScanDateTime;
            return ProcDefMetric.NewProcDefMetric(
                NumMetric.MetricClassification.Classification, NumMetric.MetricChannel.MetricChannel, NumMetric.MetricType, SelectedNumValue.MetricValue, NumMetric.MetricColor,
                denom?.MetricClassification.Classification ?? MetricClassification.None, denom?.MetricChannel.MetricChannel ?? MetricChannel.None,
                denom?.MetricType ?? MetricTypeCode.None, denom?.MetricColor, denom == null ? MetricValue.None : SelectedDenomValue.MetricValue,
                scan == null ? ScanNormalizationMode.None : ScanNormalizationMode.ByDivision, scan,
                SelectedUnitsOption?.UnitsOption ?? MetricUnitsOption.AsCalculated, name, _provider.ProcDef.Cube, JobTypeCode);
        }

        /// <summary>
        /// Typing a name marks the dialog changed; names set during Initialize do not.
        /// </summary>
        protected void OnNameChanged() { if (!_loading) _changed = true; }

        void UpdateDefaultName()
        {
            if (_loading) return;
            // Every recomputed choice counts as an unsaved change for ConfirmClose.
            _changed = true;
            // Built without a name, so the default name reflects only the choices. It is null
            // while the numerator is incomplete.
            DefaultName = BuildMetric(null)?.GetNameOrDefaultName(_fundamentals, _job);
        }

        public bool CanSave() => NumMetric != null && SelectedNumValue != null;

        public void Save()
        {
            if (!CanSave()) return;
            // A blank name is stored as null, and other names are trimmed. For example, "  Ratio A
            // " becomes "Ratio A".
            Metric = BuildMetric(string.IsNullOrWhiteSpace(Name) ? null : Name.Trim());
            Result = MessageResult.OK;
            // Set before closing, so the saved dialog is not held up as having unsaved changes.
            IgnoreUnsavedChangesOnClose = true;
            WindowingService.Close(UniqueId);
        }

        [Command(false)]
        public bool ConfirmClose()
        {
            // Closes at once when nothing changed; otherwise the user must confirm.
            return !_changed || GeneralMessageService.AreYouSure(ViewService?.GetView(), "Close without saving the metric?", "Custom Metric");
        }
    }
}
