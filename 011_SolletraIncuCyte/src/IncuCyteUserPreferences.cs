/*
 * Gives the program one typed facade over a process-wide static preference store. Each accessor
 * maps a string key, a typed value and a fallback default onto a StaticUserPreferences.GetPref or
 * SetPref call. Enums and colors are stored as ints and cast back on reading. The constructor
 * loads the store from a file unless told to skip, and Save and Reset go straight to the same
 * static calls, so every instance reads and writes one shared store. A few setters compare with
 * the current value and raise a change event only after storing, so handlers already see the new
 * value.
 */
namespace Solletra.IncuCyte
{
using System;
using Solletra.DomainModel;
using Models.Domain.Graphing;
using Models.Domain.Vessels;

using Solletra.Statistics;

using Models;
using Solletra.Drawing;
using System.Drawing;
using IncuCyte.Models.Domain.Data;
/// <summary>
/// Instances keep almost nothing of their own. Apart from event subscriptions and one field, every
/// read and write goes through StaticUserPreferences, so two instances of this class see each
/// other's writes at once. Keys come from three places: the constants declared here, shared
/// constants under IncuCyteConstants.UserPrefs.Keys, and strings built by joining a caller's
/// prefix, a dot and a fixed partial.
/// </summary>
public class IncuCyteUserPreferences
{
    /// <summary>
    /// Virtual, so a subclass can add work around persisting. The base version forwards to the
    /// static store's Save, which is shared by all instances. It therefore covers whatever any
    /// instance has set, not only the changes made through this object.
    /// </summary>
    public virtual void Save()
    {
        StaticUserPreferences.Save();
    }

    /// <summary>
    /// Unlike Save, this is not virtual. It forwards to the static store, so its effect reaches
    /// every instance. None of the change events declared in this class are raised by it, so
    /// listeners that cached a value are not told that it may have changed.
    /// </summary>
    public void Reset()
    {
        StaticUserPreferences.Reset();
    }
          

    //------------------------------------------------------------

    #region Keys

    public const string LastServerChosenKey = "LastSrvrChosen";
    /// <summary>
    /// Each string below is the name a value is stored and looked up under. Renaming a constant is
    /// harmless. Editing its string value, however, means the accessors stop finding values saved
    /// under the old text. Most strings are dotted by feature, for example "Export.ShowLegend", and
    /// HistogramKey is also used as a prefix with text appended.
    /// </summary>
    public const string OutlierRemovalMethodKey = "OutlierRemovalMethod";
    public const string ImportExportProcDefLastImportFileDirectoryKey = "ImportExportProcDef.LastImportFileDirectory";
    public const string ImportExportProcDefLastExportFileDirectoryKey = "ImportExportProcDef.LastExportFileDirectory";
    /// <summary>
    /// Lacks the Key suffix but is used like the others. It is read and written only by
    /// ImportIncuCyteLicenseLastDirectory.
    /// </summary>
    public const string ImportLicenseLastFolder = "Manage.LastImportLicenseDirectory";
    public const string MoviePlayerFrameRateKey = "MoviePlayer.FrameRate";
    public const string ExportShowTimestampKey = "Export.ShowTimestamp";
    public const string ExportShowLegendKey = "Export.ShowLegend";
    public const string ExportShowPoisKey = "Export.ShowPois";
    public const string ExportShowColormapKey = "Export.ShowColormapScale";
    public const string ExportImageLastFileDirectoryKey = "ExportImage.LastFileDirectory";
    public const string ExportImageLastImageTypeGroupKey = "ExportImage.LastImageGroupCode";
    public const string ExportImageLastImageTypeCodeKey = "ExportImage.LastImageTypeCode";
    public const string ExportSequenceLastFolderKey = "ExportSequence.LastFolder";
    public const string ExportSequenceLastFilePrefixKey = "ExportSequence.LastFilePrefix";
    public const string ExportSequenceLastImageTypeKey = "ExportSequence.LastImageType";
    public const string ExportSequenceLastMovieTypeKey = "ExportSequence.LastMovieType";
    public const string ExportSequenceLastImageTypeGroupKey = "ExportSequence.LastImageTypeGroup";
    public const string ExportSequenceLastImageTypeCodeKey = "ExportSequence.LastImageTypeCode";
    public const string ExportLastMovieFileNameKey = "ExportMovie.LastFileName";
    public const string ExportLastImageFileNameKey = "ExportImage.LastFileName";
    public const string SsaExportLastDirectoryKey = "SsaExport.LastDirectory";
    public const string SsaExportUseAbsTimeKey = "SsaExport.UseAbsTime";
    public const string MetricLayoutKey = "MetricExport.Layout.Type";
    public const string MetricLayoutShowLabelsKey = "MetricExport.Layout.ShowLabels";
    public const string MetricDestinationKey = "MetricExport.Destination.Type";
    public const string MetricDestinationSingleFilenameKey = "MetricExport.Destination.SingleFile.Filename";
    public const string MetricDestinationMultiFolderKey = "MetricExport.Destination.MultiFile.Folder";
    public const string MetricDestinationMultiPrefixKey = "MetricExport.Destination.MultiFile.FilePrefix";
    public const string MetricIncludeHeaderKey = "MetricExport.IncludeHeader";
    public const string MetricStatisticKey = "MetricExport.StatisticShown";
    public const string MetricIndividualImagesKey = "MetricExport.IndividualImages";
    public const string MetricErrorPerImageKey = "MetricExport.MetricErrorPerImage";
    public const string MetricNullValueReplacementKey = "MetricExport.NullValueReplacement";
    public const string ShowImageLegendKey = "Image.LegendOverlayShown";
    /// <summary>
    /// Standard images and chemotaxis images keep separate auto-scale modes under these two keys.
    /// They are reached through GetAutoScaleMode and GetAutoScaleModeChemo, so changing one mode
    /// never alters the other.
    /// </summary>
    public const string AutoScaleModeKey = "Image.AutoScaleMode";
    public const string AutoScaleModeChemoKey = "Image.Chemo.AutoScaleMode";
    /// <summary>
    /// GetColormapKey builds per-image-type keys from this same text plus a dot and a type name.
    /// Those per-type entries are separate from any value stored under this bare string.
    /// </summary>
    public const string ColorMapModeKey = "Image.ColorMapMode";
    public const string PhaseContrastImageContrastKey = "Image.PhaseContrast.Contrast";
    public const string PhaseOqcContrastImageContrastKey = "Image.PhaseOqcContrast.Contrast";
    public const string BrightFieldOqcContrastImageContrastKey = "Image.BrightFieldOqcContrast.Contrast";
    public const string PhaseChemoTopContrastImageContrastKey = "Image.PhaseChemoTopContrast.Contrast";
    public const string PhaseChemoBottomContrastImageContrastKey = "Image.PhaseChemoBottomContrast.Contrast";
    public const string PhaseContrastImageBrightnessKey = "Image.PhaseContrast.Brightness";
    public const string PhaseOqcContrastImageBrightnessKey = "Image.PhaseOqcContrast.Brightness";
    public const string BrightFieldOqcContrastImageBrightnessKey = "Image.BrightFieldOqcContrast.Brightness";
    /// <summary>
    /// These two brightness keys use a different dotted pattern from the chemotaxis contrast keys
    /// above. Lookups match the exact text, so both patterns have to stay as written.
    /// </summary>
    public const string PhaseChemoTopContrastImageBrightnessKey = "Image.PhaseContrast.ChemoTop.Brightness";
    public const string PhaseChemoBottomContrastImageBrightnessKey = "Image.PhaseContrast.ChemoBottom.Brightness";
    public const string FluorescenceImageMaxKey = "Image.Fluorescence.AutoScaleMax";
    public const string FluorescenceImageMinKey = "Image.Fluorescence.AutoScaleMin";
    public const string FluorescenceImageAlwaysAutoscaleKey = "Image.Fluorescence.AlwaysAutoScale";
    public const string BlobCountingShowBlobCentersKey = "Image.BlobCounting.SegmentationShowBlobCenters";
    public const string BlobCountingHideFilteredKey = "Image.BlobCounting.SegmentationHideFilteredBlobs";
    /// <summary>
    /// The three color keys for blob counting and angiogenesis belong to properties whose accessors
    /// throw. The BlobCounting and Angiogenesis flag keys next to them work normally.
    /// </summary>
    public const string BlobCountingFilteredColorKey = "Image.BlobCounting.SegmentationFilteredBlobColor";
    public const string AngiogenesisHideFilteredKey = "Image.Angiogenesis.HideFiltered";
    public const string AngiogenesisFilteredColorKey = "Image.Angiogenesis.FilteredColor";
    public const string AngiogenesisShowTubeSkeletonsKey = "Image.Angiogenesis.ShowTubeSkeletons";
    public const string AngiogenesisTubeSkeletonColorKey = "Image.Angiogenesis.TubeSkeletonColor";
    public const string BlobCountingSegmentationAlgorithmKey = "BlobCounting.Segmentation.Algorithm";
    public const string BlobCountingRefinementAlgorithmKey = "BlobCounting.Refinement.Algorithm";
    public const string AngiogenesisSegmentationAlgorithmKey = "Angiogenesis.Segmentation.Algorithm";
    public const string AngiogenesisTubeIdentificationAlgorithmKey = "Angiogenesis.TubeIdentification.Algorithm";
    public const string VesselViewSlideShowAdvanceIntervalSecondsKey = "VesselView.SlideShowAdvanceIntervalSeconds";
    public const string SegmentationFixedThresholdLevelKey = "Algorithm.Segmentation.FixedThreshold.Adjustment";
    public const string SegmentationAdaptive2ForegroundIntensityKey = "Algorithm.Segmentation.Adaptive2.ForegroundIntensity";
    public const string SegmentationAdaptive2BackgroundIntensityKey = "Algorithm.Segmentation.Adaptive2.BackgroundIntensity";
    public const string SegmentationAdaptive2ManualAdjustmentKey = "Algorithm.Segmentation.Adaptive2.Adjustment";
    public const string RefinementEdgeSplit2SensitivityKey = "Algorithm.Refinement.EdgeSplit2.Sensitivity";
    public const string TubeIdentificationMethod2SpecMaxTubeWidthKey = "Algorithm.TubeIdentification.Method2.MaxTubeWidth";
    public const string TubeIdentificationMethod2SpecMinBranchLengthKey = "Algorithm.TubeIdentification.Method2.MinBranchLength";
    public const string ProcessorCloseWhenFinishedKey = "Processor.CloseWhenFinished";
    /// <summary>
    /// Used as a prefix with no separating dot. "Graphing.Histogram" + "Min" gives
    /// "Graphing.HistogramMin", and the histogram properties append Max, Count, UseMin, UseMax,
    /// UseCount and UseAutoscale the same way.
    /// </summary>
    public const string HistogramKey = "Graphing.Histogram";
    public const string ShowExperimentNameInTracesKey = "Graphing.ExperimentNameInTraces";
    /// <summary>
    /// Holds the vessel label spec as a plain int. The private VesselLabelsSpecInt property reads
    /// and writes it, and 0 is passed as its default.
    /// </summary>
    public const string ViewLabelsKey = "ViewLabels";
    public const string MetricDataGridStyleKey = "metricDataGridStyle";
    public const string ErrorValueKey = "Graphing.ErrorValue";
    public const string ErrorDirectionKey = "Graphing.ErrorDirection";
    public const string GraphingMostRecentUsedDirectoryKey = "Graphing.MostRecentUsedDirectory";
    public const string AutoCoolAllowReorderingKey = "VesselScheduling.AutoCool.AllowReordering";
    public const string AutoCoolRoundUpMinutesKey = "VesselScheduling.AutoCool.RoundUpMinutes";
    public const string UseImageAreaShadingKey = "UseImageAreaShading";
    /// <summary>
    /// Lacks the Key suffix and shares its root with the ShowTrayLabel property, which is the only
    /// accessor here that uses it.
    /// </summary>
    public const string ShowTrayLabels = "ShowTrayLabels";
    public const string LastArchiveViaClientArchiveDirParentDirKey = "LastArchiveViaClientArchiveDirParentDir";
    public const string LastViewMyComputerArchVesselsSearchFromBaseDirKey = "LastViewMyComputerArchVesselsSearchFromBaseDir";
    public const string LastBrowseDemosSearchFromBaseDirKey = "LastBrowseDemosSearchFromBaseDir";
    public const string DontShowAlysJobCreatedMessageAgainKey = "DontShowAlysJobCreatedMessageAgain";
    public const string DontShowViaClientArchJobCreatedMessageAgainKey = "DontShowViaClientArchJobCreatedMessageAgain";
    public const string DontShowViaDeviceArchJobCreatedMessageAgainKey = "DontShowViaDeviceArchJobCreatedMessageAgain";
    public const string DontShowDeviceArchJobInstructionMessageAgainKey = "DontShowDeviceArchJobInstructionMessageAgain";
    public const string DontShowBrowseArchJobInstructionMessageAgainKey = "DontShowBrowseArchJobInstructionMessageAgain";
    public const string DontShowBrowseDemoInstructionMessageAgainKey = "DontShowBrowseDemoInstructionMessageAgain";
    public const string DontShowBrowseArchJobDestinationInstructionMessageAgainKey = "DontShowBrowseArchJobDestinationInstructionMessageAgain";
    public const string DontShowWholeWellViewVesselWarningMessageAgainKey = "DontShowWholeWellViewVesselWarningMessageAgain";
    public const string ShowExtendedVesselViewFormTextKey = "ShowExtendedVesselViewFormText";
    public const string DontShowWholeWellImageExportSizeWarningMessageAgainKey = "DontShowWholeWellImageExportSizeWarningMessageAgain";
    public const string DontShowWholeWellMovieOrImageSetExportSizeWarningMessageAgainKey = "DontShowWholeWellMovieOrImageSetExportSizeWarningMessageAgain";
    public const string DontShowColumnFiltersAppliedWarningMessageAgainKey = "DontShowColumnFiltersAppliedWarningMessageAgain";
    public const string DontShowColumnFiltersDeleteWarningMessageAgainKey = "DontShowColumnFiltersDeleteWarningMessageAgain";
    public const string DontShowPOIButtonClickMessageAgainKey = "DontShowPOIButtonClickMessageAgain";
    public const string DontShowPrintingMarkButtonClickMessageAgainKey = "DontShowPrintingMarkButtonClickMessageAgain";
    public const string DontShowPOISetStartTimeMessageAgainKey = "DontShowPOISetStartTimeMessageAgain";
    public const string DontShowPOISetEndTimeMessageAgainKey = "DontShowPOISetEndTimeMessageAgain";
    public const string DontShowChippingMessageAgainKey = "DontShowChippingMessageAgain";
    public const string DontShowMemoryLimitMessageAgainKey = "DontShowMemoryLimitMessageAgain";
    /// <summary>
    /// The stored text ends without the "MessageAgain" that the constant's name carries. Only the
    /// string value matters for lookups.
    /// </summary>
    public const string DontShowArchiveRemovesByScanMetricsIfScanNotArchivedMessageAgainKey = "DontShowArchiveRemovesByScanMetricsIfScanNotArchived";
    /// <summary>
    /// The six threshold keys form three lower/upper pairs. The plain pair has property setters and
    /// SetAutoScaleThresholdPrefs. The Improved pair is written only by
    /// SetAutoScaleThresholdBackSubPrefs. The Scaled pair has no writer in this class at all.
    /// </summary>
    public const string AutoScaleLowerThresholdKey = "AutoScaleLowerThreshold";
    public const string AutoScaleUpperThresholdKey = "AutoScaleUpperThreshold";
    public const string AutoScaleLowerThresholdImprovedKey = "AutoScaleLowerThresholdImproved";
    public const string AutoScaleUpperThresholdImprovedKey = "AutoScaleUpperThresholdImproved";
    public const string AutoScaleLowerThresholdScaledKey = "AutoScaleLowerThresholdScaled";
    public const string AutoScaleUpperThresholdScaledKey = "AutoScaleUpperThresholdScaled";
    public const string DontShowAddProcDefIn32BitRestrictionMessageAgainKey = "DontShowAddProcDefIn32BitRestrictionMessageAgain";
    public const string DemoModeLastFileNameKey = "DemoModeLastFileName";
    public const string DragDropBarValueKey = "Graphing.DragDropBarValue";
    public const string DontShowLoseCustomPaletteMessageAgainKey = "Graphing.ConfirmLoseCustomPaletteDoNotAskAgain";
    public const string DontShowCantOpenVesselFromGraphKey = "Graphing.DontShowCantConnectToDeviceAgain";
    public const string DontShowNoScheduledScansForVesselMessageAgainKey = "DontShowNoScheduledScansForVesselMessageAgain";
    public const string DontShowUseSamplePatternMessageAgainKey = "DontShowUseSamplePatternMessageAgain";
    /// <summary>
    /// These two keys lack the Key suffix. DvOverlayMetricColor and
    /// DvOverlayMetricColorOpacity_percent use them to store an ARGB int and an int percentage.
    /// </summary>
    public const string DvMetricsOverlayMetricColor = "Dv.Metrics.OverlayColor";
    public const string DvMetricsOverlayMetricColorOpacity_percent = "Dv.Metrics.OverLayOpacity";
    public const string ShowFpsPreviewMovieKey = "ImageExport.ShowFpsPreviewMovie";
    public const string AlignTimeStampWithExperimentKey = "ImageExport.AlignTimeStampWithExperiment";
    public const string ShowAbsoluteTimesInFileNamesKey = "ImageExport.ShowAbsoluteTimesInFilenames";
    public const string LogsLastExportDirectoryKey = "Logs.ExportDirectory";

    #endregion

    //------------------------------------------------------------

    #region Ivars

    public event System.Action ShowTraylabelChanged = () => {};
    private UserPrefsKeyCheck userPrefsKeyCheck;

    //------------------------------------------------------------

    #endregion


    //------------------------------------------------------------

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="filePath"></param>
    public IncuCyteUserPreferences(string filePath, string upgradeSearchDir = null, string upgradeSearchDirFilter = null, Version upgradeOldestPossibleVersion = null, bool skipLoad = false)
    {
        
        // filePath is checked before anything else. It is therefore required even when skipLoad is
        // true and no load will happen.
        SnAssert.NotNull(filePath);
        // With skipLoad true, Load is not called, and this instance simply works on whatever
        // StaticUserPreferences already holds.
        if (!skipLoad)
        {
            // The three upgrade arguments are handed to Load unchanged, including their null
            // defaults. How they are used is decided inside Load.
            StaticUserPreferences.Load(filePath, upgradeSearchDir, upgradeSearchDirFilter, upgradeOldestPossibleVersion);
        }
        // Created whether or not the load ran, so it is always set once construction finishes.
        userPrefsKeyCheck = new UserPrefsKeyCheck();
    }

    #endregion

    #region Preview Options

    private void DebugTraceSet(object key, object value)
    {
    }

    /// <summary>
    /// Uses the shared key IncuCyteConstants.UserPrefs.Keys.PhaseBrightness rather than
    /// PhaseContrastImageBrightnessKey declared above. The caller supplies the default on every
    /// call instead of it being fixed here.
    /// </summary>
    public float GetPhaseBrightness(float defaultVal)
    {
        return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.PhaseBrightness, (float)defaultVal);
    }
    /// <summary>
    /// Writes without comparing with the current value and raises no event. Code that displays this
    /// value must read it again itself.
    /// </summary>
    public void SetPhaseBrightness(float val)
    {
        var key = IncuCyteConstants.UserPrefs.Keys.PhaseBrightness;
        StaticUserPreferences.SetPref(key, val);
        DebugTraceSet(key, val);
    }

    /// <summary>
    /// Same pattern as the brightness pair. It uses the shared PhaseContrast key, separate from the
    /// PhaseContrastImageContrast property.
    /// </summary>
    public float GetPhaseContrast(float defaultVal)
    {
        return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.PhaseContrast, (float)defaultVal);
    }
    public void SetPhaseContrast(float val)
    {
        var key = IncuCyteConstants.UserPrefs.Keys.PhaseContrast;
        StaticUserPreferences.SetPref(key, val);
        DebugTraceSet(key, val);
    }

    /// <summary>
    /// The caller passes the complete key and nothing is prefixed. The same key string therefore
    /// has to be given to this getter and to SetBlendChannelWeight for the two to meet.
    /// </summary>
    public float GetBlendChannelWeight(string key, float defaultVal)
    {
        return StaticUserPreferences.GetPref(key, (float)defaultVal);
    }
    public void SetBlendChannelWeight(string key, float val)
    {
        StaticUserPreferences.SetPref(key, val);
        DebugTraceSet(key, val);
    }

    /// <summary>
    /// One mask weight under a shared constant key, with the default chosen by each caller.
    /// </summary>
    public float GetMaskWeight(float defaultVal)
    {
        return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.MaskWeight, (float)defaultVal);
    }

    public void SetMaskWeight(float val)
    {
        var key = IncuCyteConstants.UserPrefs.Keys.MaskWeight;
        StaticUserPreferences.SetPref(key, val);
        DebugTraceSet(key, val);
    }

    /// <summary>
    /// The blend mode is stored as a free string, so any text is accepted. Its meaning is left to
    /// the code that reads it.
    /// </summary>
    public string GetMaskBlendMode(string defaultVal)
    {
        return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.MaskBlendMode, defaultVal);
    }

    public void SetMaskBlendMode(string val)
    {
        var key = IncuCyteConstants.UserPrefs.Keys.MaskBlendMode;
        StaticUserPreferences.SetPref(key, val);
        DebugTraceSet(key, val);
    }

    /// <summary>
    /// Builds keyPreface + "." + the MaskTypeOutlines partial, so each prefix keeps its own outline
    /// flag. For example, the prefix "Phase" reads the key "Phase." followed by the partial's text.
    /// A null prefix concatenates as an empty string, giving a key that starts with the dot.
    /// </summary>
    public bool GetMaskTypeOutlines(string keyPreface, bool defaultVal)
    {
        var subKey = IncuCyteConstants.UserPrefs.Keys.Partials.MaskTypeOutlines;
        var fullKey = keyPreface + "." + subKey;
        return StaticUserPreferences.GetPref(fullKey, defaultVal);
    }

    /// <summary>
    /// Builds the key exactly as the getter does. A flag saved here is found again only by passing
    /// the same keyPreface.
    /// </summary>
    public void SetMaskTypeOutlines(string keyPreface, bool val)
    {
        var subKey = IncuCyteConstants.UserPrefs.Keys.Partials.MaskTypeOutlines;
        var fullKey = keyPreface + "." + subKey;
        StaticUserPreferences.SetPref(fullKey, val);
        DebugTraceSet(fullKey, val);
    }

    /// <summary>
    /// Integer counterpart of the outline flag. It joins the prefix and the MaskTypeOutlineWidth
    /// partial with a dot in the same way.
    /// </summary>
    public int GetMaskTypeOutlineWidth(string keyPrefix, int defaultVal)
    {
        var subKey = IncuCyteConstants.UserPrefs.Keys.Partials.MaskTypeOutlineWidth;
        var fullKey = keyPrefix + "." + subKey;
        return StaticUserPreferences.GetPref(fullKey, defaultVal);
    }
    
    /// <summary>
    /// No range check is done here, so zero or negative widths are stored as given.
    /// </summary>
    public void SetMaskTypeOutlineWidth(string keyPrefix, int val)
    {
        var subKey = IncuCyteConstants.UserPrefs.Keys.Partials.MaskTypeOutlineWidth;
        var fullKey = keyPrefix + "." + subKey;
        StaticUserPreferences.SetPref(fullKey, val);
        DebugTraceSet(fullKey, val);
    }

    /// <summary>
    /// Every color band uses these as its default black and white levels. They are public so
    /// callers can compare with or fall back to the same numbers.
    /// </summary>
    public const float DefaultBlackLevel = 0.08f;
    public const float DefaultWhiteLevel = 1.0f;

    /// <summary>
    /// The key comes from a per-band function in IncuCyteConstants, so each band name maps to its
    /// own stored level. Every band shares the 0.08 default.
    /// </summary>
    public float GetColorBandDisplayBlackLevel(string colorBand)
    {
        return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.GetColorBandDisplayBlackLevel(colorBand), DefaultBlackLevel);
    }

    /// <summary>
    /// White-level counterpart. Its default is 1.0 for every band.
    /// </summary>
    public float GetColorBandDisplayWhiteLevel(string colorBand)
    {
        return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.GetColorBandDisplayWhiteLevel(colorBand), DefaultWhiteLevel);
    }

    /// <summary>
    /// Carries only the band name, not the new level or which of the two levels changed. Handlers
    /// read the value back through the getters. That works because the event is raised after
    /// SetPref has stored it.
    /// </summary>
    public delegate void ColorBandDisplayBlackOrWhiteLevelChangedHandler(object sender, string colorBand);

    public event ColorBandDisplayBlackOrWhiteLevelChangedHandler ColorBandDisplayBlackOrWhiteLevelChanged;

    /// <summary>
    /// Needs the null check because, unlike ShowTraylabelChanged, this event starts with no
    /// handlers.
    /// </summary>
    private void OnColorBandDisplayBlackOrWhiteLevelChanged(string colorBand)
    {
        if (ColorBandDisplayBlackOrWhiteLevelChanged != null)
        {
            ColorBandDisplayBlackOrWhiteLevelChanged(this, colorBand);
        }
    }

    /// <summary>
    /// Compares val with the current getter result using exact float inequality. For example, if
    /// the getter returns 0.08 and val is 0.08f, nothing is written and no event fires. If val is
    /// 0.1f, the value is stored and the event is raised once with the band name.
    /// </summary>
    public void SetColorBandDisplayBlackLevel(string colorBand, float val)
    {
        if (val != GetColorBandDisplayBlackLevel(colorBand))
        {
            StaticUserPreferences.SetPref(IncuCyteConstants.UserPrefs.Keys.GetColorBandDisplayBlackLevel(colorBand), val);
            DebugTraceSet(IncuCyteConstants.UserPrefs.Keys.GetColorBandDisplayBlackLevel(colorBand), val);
            OnColorBandDisplayBlackOrWhiteLevelChanged(colorBand);
        }
    }

    /// <summary>
    /// Mirrors the black-level setter and raises the same event. A handler cannot tell from the
    /// event alone whether the black level or the white level moved.
    /// </summary>
    public void SetColorBandDisplayWhiteLevel(string colorBand, float val)
    {
        if (val != GetColorBandDisplayWhiteLevel(colorBand))
        {
            StaticUserPreferences.SetPref(IncuCyteConstants.UserPrefs.Keys.GetColorBandDisplayWhiteLevel(colorBand), val);
            DebugTraceSet(IncuCyteConstants.UserPrefs.Keys.GetColorBandDisplayWhiteLevel(colorBand), val);
            OnColorBandDisplayBlackOrWhiteLevelChanged(colorBand);
        }
    }

    /// <summary>
    /// Colors are stored as the 32-bit ARGB int from ToArgb and rebuilt with FromArgb, so alpha
    /// survives. For example, Color.Red is stored as -65536. The rebuilt color carries no
    /// known-color name, so == against Color.Red is false even though the ARGB values match.
    /// Compare ToArgb() results instead.
    /// </summary>
    public Color GetColorFromFullKey(string key, Color defaultColor)
    {
        var defaultVal = defaultColor.ToArgb();
        return System.Drawing.Color.FromArgb(StaticUserPreferences.GetPref(key, defaultVal));
    }

    /// <summary>
    /// Joins the prefix and the MaskTypeColor partial with a dot, as the outline keys do. It then
    /// reads through the full-key helper.
    /// </summary>
    public Color GetColor(string keyPrefix, Color defaultColor)
    {
        var subKey = IncuCyteConstants.UserPrefs.Keys.Partials.MaskTypeColor;
        var fullKey = keyPrefix + "." + subKey;
        return GetColorFromFullKey(fullKey, defaultColor);
    }

    /// <summary>
    /// Stores the ARGB int, so reading it back through GetColorFromFullKey gives the same channel
    /// values.
    /// </summary>
    public void SetColorWithFullKey(string key, Color color)
    {
        var val = color.ToArgb();
        StaticUserPreferences.SetPref(key, val);
        DebugTraceSet(key, val);
    }

    /// <summary>
    /// Builds the same prefix-dot-partial key as GetColor, so a matching prefix finds the color
    /// again.
    /// </summary>
    public void SetColor(string keyPrefix, Color color)
    {
        var subKey = IncuCyteConstants.UserPrefs.Keys.Partials.MaskTypeColor;
        var fullKey = keyPrefix + "." + subKey;
        SetColorWithFullKey(fullKey, color);
    }

    /// <summary>
    /// The enum goes into storage as an int and is cast back with no range check. Casting an int to
    /// an enum never throws in C#, so a stored number with no matching member comes back as an
    /// unnamed value.
    /// </summary>
    public UserPrefAutoScaleModeCode GetAutoScaleMode(UserPrefAutoScaleModeCode defaultMode)
    {
        var val = (int)defaultMode;
        return (UserPrefAutoScaleModeCode)StaticUserPreferences.GetPref(AutoScaleModeKey, val);
    }

    /// <summary>
    /// For example, "Phase" gives "Image.ColorMapMode.Phase". A null name gives
    /// "Image.ColorMapMode." with nothing after the dot.
    /// </summary>
    private string GetColormapKey(string imageTypeFriendlyName)
    {
        return "Image.ColorMapMode." + imageTypeFriendlyName;
    }

    /// <summary>
    /// When the caller omits the default, ColorMapCode.None is passed as the int fallback.
    /// </summary>
    public ColorMapCode GetColorMapCode(string imageTypeFriendlyName, ColorMapCode def = ColorMapCode.None)
    {
        return (ColorMapCode)StaticUserPreferences.GetPref(GetColormapKey(imageTypeFriendlyName), (int)def);
    }

    /// <summary>
    /// Stores the code as an int without a trace call or an event.
    /// </summary>
    public void SetColorMapCode(string imageTypeFriendlyName, ColorMapCode code)
    {
        StaticUserPreferences.SetPref(GetColormapKey(imageTypeFriendlyName), (int)code);
    }

    /// <summary>
    /// Writes without comparing and raises no event, unlike the change-checked setters.
    /// </summary>
    public void SetAutoScaleMode(UserPrefAutoScaleModeCode mode)
    {
        var val = (int)mode;
        StaticUserPreferences.SetPref(AutoScaleModeKey, val);
    }

    /// <summary>
    /// Chemotaxis counterpart under its own key. It follows the same int-cast rules.
    /// </summary>
    public UserPrefAutoScaleModeCode GetAutoScaleModeChemo(UserPrefAutoScaleModeCode defaultMode)
    {
        var val = (int)defaultMode;
        return (UserPrefAutoScaleModeCode)StaticUserPreferences.GetPref(AutoScaleModeChemoKey, val);
    }

    public void SetAutoScaleModeChemo(UserPrefAutoScaleModeCode mode)
    {
        var val = (int)mode;
        StaticUserPreferences.SetPref(AutoScaleModeChemoKey, val);
    }

    /// <summary>
    /// Checks HasKey first, so a missing key returns null instead of a default. This lets callers
    /// tell "never saved" apart from any saved int. When the key exists, -1 is what is handed to
    /// GetPref as its default.
    /// </summary>
    public int? GetUserPrefsIndex0(string key)
    {
        if (StaticUserPreferences.HasKey(key))
        {
            return StaticUserPreferences.GetPref(key, -1);
        }
        return null;
    }

    /// <summary>
    /// Accepts any string key, so callers must pair it with GetUserPrefsIndex0 using exactly the
    /// same text.
    /// </summary>
    public void SetUserPrefsIndex0(string key, int value)
    {
        StaticUserPreferences.SetPref(key, value);
        DebugTraceSet(key, value);
    }

    /// <summary>
    /// Returns null when the key is absent. defaultValue reaches GetPref only when HasKey says the
    /// key is there, so it is ignored in the missing case.
    /// </summary>
    public bool? GetUserPrefsIsShown(string key, bool defaultValue)
    {
        if (StaticUserPreferences.HasKey(key))
        {
            return StaticUserPreferences.GetPref(key, defaultValue);
        }
        return null;
    }

    /// <summary>
    /// The write counterpart of GetUserPrefsIsShown, taking any key string.
    /// </summary>
    public void SetUserPrefsIsShown(string key, bool value)
    {
        StaticUserPreferences.SetPref(key, value);
        DebugTraceSet(key, value);
    }

    #endregion


    //------------------------------------------------------------

    #region Properties

    public string LastDeviceChosen
    {
        // The property name and the stored key text differ ("LastSrvrChosen"). "localhost" is the
        // default offered on reading.
        get { return StaticUserPreferences.GetPref(LastServerChosenKey, "localhost"); }
        set
        {
            // Stored without a change check or an event.
            StaticUserPreferences.SetPref(LastServerChosenKey, value);
            DebugTraceSet(LastServerChosenKey, value);
        }
    }

    /// <summary>
    /// The DateTime is kept under "lastviewed." plus the session identifier, so each session has
    /// its own timestamp.
    /// </summary>
    public DateTime GetLastViewed(string sessionIdentifier, DateTime defaultValue)
    {
        return StaticUserPreferences.GetPref(LastViewedKey(sessionIdentifier), defaultValue);
    }

    /// <summary>
    /// Builds its key through LastViewedKey, the same as the getter, so the same identifier reaches
    /// the same entry.
    /// </summary>
    public void SetLastViewed(string sessionIdentifier, DateTime value)
    {
        StaticUserPreferences.SetPref(LastViewedKey(sessionIdentifier), value);
    }

    /// <summary>
    /// For example, "A1" becomes "lastviewed.A1". A null identifier returns a null key, which is
    /// passed on to the store as it is.
    /// </summary>
    private string LastViewedKey(string sessionIdentifier)
    {
        return sessionIdentifier == null ? null : "lastviewed." + sessionIdentifier;
    }

    public OutlierRemovalMethod OutlierRemovalStyle
    {
        // Stored as an int. OutlierRemovalMethod.Std2 is passed as the fallback.
        get { return (OutlierRemovalMethod)StaticUserPreferences.GetPref(OutlierRemovalMethodKey, (int)OutlierRemovalMethod.Std2); }
        set
        {
            // Compares through the getter, so assigning the current value does nothing. A real
            // change is stored, traced, and then announced once through
            // OutlierRemovalStyleChanged.
            if (OutlierRemovalStyle != value)
            {
                StaticUserPreferences.SetPref(OutlierRemovalMethodKey, (int)value);
                DebugTraceSet(OutlierRemovalMethodKey, value);
                OnOutlierRemovalStyleChanged();
            }
        }
    }

    /// <summary>
    /// The EventArgs carry nothing, so handlers read OutlierRemovalStyle to learn the new method.
    /// </summary>
    public event EventHandler OutlierRemovalStyleChanged;

    private void OnOutlierRemovalStyleChanged()
    {
        if (OutlierRemovalStyleChanged != null)
        {
            OutlierRemovalStyleChanged(this, new EventArgs());
        }
    }

    //------------------------------------------------------------

    public bool ShowImageLegend
    {
        // Shown by default. The setter stores the value without a change check.
        get { return StaticUserPreferences.GetPref(ShowImageLegendKey, true); }
        set
        {
            StaticUserPreferences.SetPref(ShowImageLegendKey, value);
            DebugTraceSet(ShowImageLegendKey, value);
        }
    }

    public float PhaseContrastImageContrast
    {
        // Kept under PhaseContrastImageContrastKey with a default of 1. This is a separate entry
        // from GetPhaseContrast's shared key.
        get { return StaticUserPreferences.GetPref(PhaseContrastImageContrastKey, (float)1); }
        set
        {
            StaticUserPreferences.SetPref(PhaseContrastImageContrastKey, value);
            DebugTraceSet(PhaseContrastImageContrastKey, value);
        }
    }

    //------------------------------------------------------------
    public float PhaseOqcContrastImageContrast
    {
        // The OQC phase contrast defaults to 7, unlike the other contrast properties, which
        // default to 1.
        get { return StaticUserPreferences.GetPref(PhaseOqcContrastImageContrastKey, (float)7); }
        set
        {
            StaticUserPreferences.SetPref(PhaseOqcContrastImageContrastKey, value);
            DebugTraceSet(PhaseOqcContrastImageContrastKey, value);
        }
    }

    //------------------------------------------------------------
    public float BrightFieldOqcContrastImageContrast
    {
        // Bright-field OQC contrast defaults to 1.
        get { return StaticUserPreferences.GetPref(BrightFieldOqcContrastImageContrastKey, (float)1); }
        set
        {
            StaticUserPreferences.SetPref(BrightFieldOqcContrastImageContrastKey, value);
            DebugTraceSet(BrightFieldOqcContrastImageContrastKey, value);
        }
    }

    //------------------------------------------------------------

    //------------ CHEMOTAXIS IMAGE CONTRAST AND BRIGHTNESS KEYS AND STORAGE ---------------
    public float PhaseChemoTopContrastImageContrast
    {
        // The chemotaxis top and bottom contrasts have separate keys, both defaulting to 1. Their
        // setters store without tracing.
        get { return StaticUserPreferences.GetPref(PhaseChemoTopContrastImageContrastKey, (float)1); }
        set { StaticUserPreferences.SetPref(PhaseChemoTopContrastImageContrastKey, value); }
    }
    public float PhaseChemoBottomContrastImageContrast
    {
        get { return StaticUserPreferences.GetPref(PhaseChemoBottomContrastImageContrastKey, (float)1); }
        set { StaticUserPreferences.SetPref(PhaseChemoBottomContrastImageContrastKey, value); }
    }
    //---------------------------------------------------------------------------------------------------


    //----------PHASE OQC----------------------------------------------------

    //------------------------------------------------------------
    public float PhaseContrastImageBrightness
    {
        // Phase brightness defaults to 0.
        get { return StaticUserPreferences.GetPref(PhaseContrastImageBrightnessKey, (float)0); }
        set
        {
            StaticUserPreferences.SetPref(PhaseContrastImageBrightnessKey, value);
            DebugTraceSet(PhaseContrastImageBrightnessKey, value);
        }
    }
    //------------------------------------------------------------
    public float PhaseOqcContrastImageBrightness
    {
        // The two OQC brightness values default to 0.28. The (float) cast turns the double literal
        // into the float overload's default.
        get { return StaticUserPreferences.GetPref(PhaseOqcContrastImageBrightnessKey, (float)0.28); }
        set
        {
            StaticUserPreferences.SetPref(PhaseOqcContrastImageBrightnessKey, value);
            DebugTraceSet(PhaseOqcContrastImageBrightnessKey, value);
        }
    }
    //------------------------------------------------------------
    public float BrightFieldOqcContrastImageBrightness
    {
        get { return StaticUserPreferences.GetPref(BrightFieldOqcContrastImageBrightnessKey, (float)0.28); }
        set
        {
            StaticUserPreferences.SetPref(BrightFieldOqcContrastImageBrightnessKey, value);
            DebugTraceSet(BrightFieldOqcContrastImageBrightnessKey, value);
        }
    } 
    //------------------------------------------------------------

    //------------ CHEMOTAXIS IMAGE CONTRAST AND BRIGHTNESS KEYS AND STORAGE ---------------
    public float PhaseChemoTopContrastImageBrightness
    {
        // Chemotaxis top and bottom brightness both default to 0, and their setters store without
        // tracing.
        get { return StaticUserPreferences.GetPref(PhaseChemoTopContrastImageBrightnessKey, (float)0); }
        set { StaticUserPreferences.SetPref(PhaseChemoTopContrastImageBrightnessKey, value);}
    }
    public float PhaseChemoBottomContrastImageBrightness
    {
        get { return StaticUserPreferences.GetPref(PhaseChemoBottomContrastImageBrightnessKey, (float)0); }
        set { StaticUserPreferences.SetPref(PhaseChemoBottomContrastImageBrightnessKey, value);}
    }
    //---------------------------------------------------------------------------------------------------


    //------------------------------------------------------------
    public float FluorescenceImageMax
    {
        // The defaults of 70 for max and 20 for min keep min below max. Neither setter checks that
        // ordering, so a caller can store a min above the max.
        get { return StaticUserPreferences.GetPref(FluorescenceImageMaxKey, (float)70); }
        set
        {
            StaticUserPreferences.SetPref(FluorescenceImageMaxKey, value);
            DebugTraceSet(FluorescenceImageMaxKey, value);
        }
    }

    //------------------------------------------------------------
    public float FluorescenceImageMin
    {
        get { return StaticUserPreferences.GetPref(FluorescenceImageMinKey, (float)20); }
        set
        {
            StaticUserPreferences.SetPref(FluorescenceImageMinKey, value);
            DebugTraceSet(FluorescenceImageMinKey, value);
        }
    }

    //------------------------------------------------------------
    public bool FluorescenceImageAlwaysAutoScale
    {
        // Always auto-scale is on by default, independent of AutoScaleModeKey.
        get { return StaticUserPreferences.GetPref(FluorescenceImageAlwaysAutoscaleKey, true); }
        set
        {
            StaticUserPreferences.SetPref(FluorescenceImageAlwaysAutoscaleKey, value);
            DebugTraceSet(FluorescenceImageAlwaysAutoscaleKey, value);
        }
    }

    //------------------------------------------------------------
    public string ImportExportProcDefLastImportFileDirectory
    {
        // The remembered directories in this class default to an empty string, not null.
        get { return StaticUserPreferences.GetPref(ImportExportProcDefLastImportFileDirectoryKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(ImportExportProcDefLastImportFileDirectoryKey, value);
            DebugTraceSet(ImportExportProcDefLastImportFileDirectoryKey, value);
        }
    }

    //------------------------------------------------------------
    
    public string ImportExportProcDefLastExportFileDirectory
    {
        get { return StaticUserPreferences.GetPref(ImportExportProcDefLastExportFileDirectoryKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(ImportExportProcDefLastExportFileDirectoryKey, value);
            DebugTraceSet(ImportExportProcDefLastExportFileDirectoryKey, value);
        }
    }

    //------------------------------------------------------------
    public string ImportIncuCyteLicenseLastDirectory
    {
        get { return StaticUserPreferences.GetPref(ImportLicenseLastFolder, ""); }
        set
        {
            StaticUserPreferences.SetPref(ImportLicenseLastFolder, value);
            DebugTraceSet(ImportLicenseLastFolder, value);
        }
    }

    //------------------------------------------------------------
    public int MoviePlayerFrameRate
    {
        // The frame rate defaults to 18. Any int, including zero or negative, is stored as given.
        get { return StaticUserPreferences.GetPref(MoviePlayerFrameRateKey, 18); }
        set
        {
            StaticUserPreferences.SetPref(MoviePlayerFrameRateKey, value);
            DebugTraceSet(MoviePlayerFrameRateKey, value);
        }
    }

    //------------------------------------------------------------

    public bool ExportShowTimestamp
    {
        // The timestamp and legend are shown on export by default. Points of interest are hidden
        // by default.
        get { return StaticUserPreferences.GetPref(ExportShowTimestampKey, true); }
        set
        {
            StaticUserPreferences.SetPref(ExportShowTimestampKey, value);
            DebugTraceSet(ExportShowTimestampKey, value);
        }
    }

    //------------------------------------------------------------

    public bool ExportShowLegend
    {
        get { return StaticUserPreferences.GetPref(ExportShowLegendKey, true); }
        set
        {
            StaticUserPreferences.SetPref(ExportShowLegendKey, value);
            DebugTraceSet(ExportShowLegendKey, value);
        }
    }

    public bool ExportShowPois
    {
        get { return StaticUserPreferences.GetPref(ExportShowPoisKey, false); }
        set
        {
            StaticUserPreferences.SetPref(ExportShowPoisKey, value);
            DebugTraceSet(ExportShowPoisKey, value);
        }
    }

    //------------------------------------------------------------

    public string ExportImageLastFileDirectory
    {
        // The image export directory, image type group and code are each plain strings defaulting
        // to empty.
        get { return StaticUserPreferences.GetPref(ExportImageLastFileDirectoryKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(ExportImageLastFileDirectoryKey, value);
            DebugTraceSet(ExportImageLastFileDirectoryKey, value);
        }
    }

    //------------------------------------------------------------

    public string ExportImageLastImageTypeGroup
    {
        get { return StaticUserPreferences.GetPref(ExportImageLastImageTypeGroupKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(ExportImageLastImageTypeGroupKey, value);
            DebugTraceSet(ExportImageLastImageTypeGroupKey, value);
        }
    }

    //------------------------------------------------------------

    public string ExportImageLastImageTypeCode
    {
        get { return StaticUserPreferences.GetPref(ExportImageLastImageTypeCodeKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(ExportImageLastImageTypeCodeKey, value);
            DebugTraceSet(ExportImageLastImageTypeCodeKey, value);
        }
    }

    //------------------------------------------------------------

    public string ExportSequenceLastFolder
    {
        // The last sequence export folder defaults to empty.
        get { return StaticUserPreferences.GetPref(ExportSequenceLastFolderKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(ExportSequenceLastFolderKey, value);
            DebugTraceSet(ExportSequenceLastFolderKey, value);
        }
    }

    public string ExportLastMovieFileName
    {
        // Defaults to the text "MPEG-4 Video", whereas ExportSequenceLastMovieType defaults to
        // "mp4". The two entries are independent.
        get { return StaticUserPreferences.GetPref(ExportLastMovieFileNameKey, "MPEG-4 Video"); }
        set
        {
            StaticUserPreferences.SetPref(ExportLastMovieFileNameKey, value);
            DebugTraceSet(ExportSequenceLastFolderKey, value);
        }
    }

    public string ExportLastImageFileName
    {
        // Defaults to "TIFF". The sequence image type keeps its own "tif" default.
        get { return StaticUserPreferences.GetPref(ExportLastImageFileNameKey, "TIFF"); }
        set
        {
            StaticUserPreferences.SetPref(ExportLastImageFileNameKey, value);
            DebugTraceSet(ExportSequenceLastFolderKey, value);
        }
    }

    //------------------------------------------------------------
    public string GetExportSequenceLastFilePrefix(string defaultPrefix)
    {
        // The caller chooses the default prefix on each read. The matching setter is named
        // SetExportSequenceFilePrefix, without "Last".
        return StaticUserPreferences.GetPref(ExportSequenceLastFilePrefixKey, defaultPrefix);
    }
    public void SetExportSequenceFilePrefix(string value)
    {
        StaticUserPreferences.SetPref(ExportSequenceLastFilePrefixKey, value);
        DebugTraceSet(ExportSequenceLastFilePrefixKey, value);
    }

    //------------------------------------------------------------
    public string ExportSequenceLastImageType
    {
        // Defaults to "tif" and is stored separately from ExportLastImageFileName.
        get { return StaticUserPreferences.GetPref(ExportSequenceLastImageTypeKey, "tif"); }
        set
        {
            StaticUserPreferences.SetPref(ExportSequenceLastImageTypeKey, value);
            DebugTraceSet(ExportSequenceLastImageTypeKey, value);
        }
    }

    //------------------------------------------------------------
    public string ExportSequenceLastMovieType
    {
        // Defaults to "mp4".
        get { return StaticUserPreferences.GetPref(ExportSequenceLastMovieTypeKey, "mp4"); }
        set
        {
            StaticUserPreferences.SetPref(ExportSequenceLastMovieTypeKey, value);
            DebugTraceSet(ExportSequenceLastMovieTypeKey, value);
        }
    }

    //------------------------------------------------------------

    public string ExportSequenceLastImageTypeGroup
    {
        // The sequence image type group and code default to empty strings.
        get { return StaticUserPreferences.GetPref(ExportSequenceLastImageTypeGroupKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(ExportSequenceLastImageTypeGroupKey, value);
            DebugTraceSet(ExportSequenceLastImageTypeGroupKey, value);
        }
    }

    //------------------------------------------------------------

    public string ExportSequenceLastImageTypeCode
    {
        get { return StaticUserPreferences.GetPref(ExportSequenceLastImageTypeCodeKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(ExportSequenceLastImageTypeCodeKey, value);
            DebugTraceSet(ExportSequenceLastImageTypeCodeKey, value);
        }
    }

    //------------------------------------------------------------

    public string SsaExportLastDirectory
    {
        // The last SSA export directory defaults to empty.
        get { return StaticUserPreferences.GetPref(SsaExportLastDirectoryKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(SsaExportLastDirectoryKey, value);
            DebugTraceSet(SsaExportLastDirectoryKey, value);
        }
    }

    public bool SsaExportUseAbsTime
    {
        // Relative time is the default; true selects absolute time.
        get { return StaticUserPreferences.GetPref(SsaExportUseAbsTimeKey, false); }
        set
        {
            StaticUserPreferences.SetPref(SsaExportUseAbsTimeKey, value);
            DebugTraceSet(SsaExportUseAbsTimeKey, value);
        }
    }

    //------------------------------------------------------------

    public MetricExportRecordLayout MetricLayout
    {
        // Stored as an int with SingleRow as the fallback. It is cast back without a range check.
        get { return (MetricExportRecordLayout)StaticUserPreferences.GetPref(MetricLayoutKey, (int)MetricExportRecordLayout.SingleRow); }
        set
        {
            StaticUserPreferences.SetPref(MetricLayoutKey, (int)value);
            DebugTraceSet(MetricLayoutKey, value);
        }
    }

    //------------------------------------------------------------

    public bool MetricLayoutShowLabels
    {
        get { return StaticUserPreferences.GetPref(MetricLayoutShowLabelsKey, true); }
        set
        {
            StaticUserPreferences.SetPref(MetricLayoutShowLabelsKey, value);
            DebugTraceSet(MetricLayoutShowLabelsKey, value);
        }
    }

    //------------------------------------------------------------

    public MetricExportDestination MetricDestination
    {
        // Defaults to SingleFile. The single-file name and the multi-file folder and prefix are
        // kept under separate keys, so switching destination leaves both sets intact.
        get { return (MetricExportDestination)StaticUserPreferences.GetPref(MetricDestinationKey, (int)MetricExportDestination.SingleFile); }
        set
        {
            StaticUserPreferences.SetPref(MetricDestinationKey, (int)value);
            DebugTraceSet(MetricDestinationKey, value);
        }
    }

    //------------------------------------------------------------

    public string MetricDestinationSingleFilename
    {
        get { return StaticUserPreferences.GetPref(MetricDestinationSingleFilenameKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(MetricDestinationSingleFilenameKey, value);
            DebugTraceSet(MetricDestinationSingleFilenameKey, value);
        }
    }

    //------------------------------------------------------------

    public string MetricDestinationMultiFolder
    {
        get { return StaticUserPreferences.GetPref(MetricDestinationMultiFolderKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(MetricDestinationMultiFolderKey, value);
            DebugTraceSet(MetricDestinationMultiFolderKey, value);
        }
    }

    //------------------------------------------------------------

    public string MetricDestinationMultiPrefix
    {
        get { return StaticUserPreferences.GetPref(MetricDestinationMultiPrefixKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(MetricDestinationMultiPrefixKey, value);
            DebugTraceSet(MetricDestinationMultiPrefixKey, value);
        }
    }

    //------------------------------------------------------------

    public bool MetricIncludeHeader
    {
        // Header rows are off by default.
        get { return StaticUserPreferences.GetPref(MetricIncludeHeaderKey, false); }
        set
        {
            StaticUserPreferences.SetPref(MetricIncludeHeaderKey, value);
            DebugTraceSet(MetricIncludeHeaderKey, value);
        }
    }

    //------------------------------------------------------------

    public MetricStatisticsShown MetricStatistic
    {
        // Stored as an int with Average as the fallback.
        get { return (MetricStatisticsShown)StaticUserPreferences.GetPref(MetricStatisticKey, (int)MetricStatisticsShown.Average); }
        set
        {
            StaticUserPreferences.SetPref(MetricStatisticKey, (int)value);
            DebugTraceSet(MetricStatisticKey, value);
        }
    }

    //------------------------------------------------------------

    public bool MetricIndividualImages
    {
        // Individual images are off by default, while per-image error defaults to on.
        get { return StaticUserPreferences.GetPref(MetricIndividualImagesKey, false); }
        set
        {
            StaticUserPreferences.SetPref(MetricIndividualImagesKey, value);
            DebugTraceSet(MetricIndividualImagesKey, value);
        }
    }

    //------------------------------------------------------------

    public bool MetricErrorPerImage
    {
        get { return StaticUserPreferences.GetPref(MetricErrorPerImageKey, true); }
        set
        {
            StaticUserPreferences.SetPref(MetricErrorPerImageKey, value);
            DebugTraceSet(MetricErrorPerImageKey, value);
        }
    }

    //------------------------------------------------------------

    public string MetricNullValueReplacement
    {
        // Defaults to an empty string. Any text, including spaces, is stored as given.
        get { return StaticUserPreferences.GetPref(MetricNullValueReplacementKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(MetricNullValueReplacementKey, value);
            DebugTraceSet(MetricNullValueReplacementKey, value);
        }
    }

    //------------------------------------------------------------

    public bool BlobCountingShowBlobCenters
    {
        // Blob centers are shown and filtered blobs hidden by default.
        get { return StaticUserPreferences.GetPref(BlobCountingShowBlobCentersKey, true); }
        set
        {
            StaticUserPreferences.SetPref(BlobCountingShowBlobCentersKey, value);
            DebugTraceSet(BlobCountingShowBlobCentersKey, value);
        }
    }

    //------------------------------------------------------------

    public bool BlobCountingHideFiltered
    {
        get { return StaticUserPreferences.GetPref(BlobCountingHideFilteredKey, true); }
        set
        {
            StaticUserPreferences.SetPref(BlobCountingHideFilteredKey, value);
            DebugTraceSet(BlobCountingHideFilteredKey, value);
        }
    }

    //------------------------------------------------------------

    public Color BlobCountingFilteredColor
    {
        // Both accessors throw DeprecatedCodeNotImplementedException, so any read or write of this
        // color fails at runtime. BlobCountingFilteredColorKey remains declared above.
        get { throw new DeprecatedCodeNotImplementedException(); }
        set { throw new DeprecatedCodeNotImplementedException(); }
    }

    //------------------------------------------------------------

    public bool AngiogenesisHideFiltered
    {
        // Filtered angiogenesis items are hidden by default.
        get { return StaticUserPreferences.GetPref(AngiogenesisHideFilteredKey, true); }
        set
        {
            StaticUserPreferences.SetPref(AngiogenesisHideFilteredKey, value);
            DebugTraceSet(AngiogenesisHideFilteredKey, value);
        }
    }

    //------------------------------------------------------------

    public System.Drawing.Color AngiogenesisFilteredColor
    {
        // Like the blob counting color, both accessors always throw.
        get { throw new DeprecatedCodeNotImplementedException(); }
        set { throw new DeprecatedCodeNotImplementedException(); }
    }

    //------------------------------------------------------------

    public bool AngiogenesisShowTubeSkeletons
    {
        // Tube skeletons are shown by default. The skeleton color property below throws on get and
        // set.
        get { return StaticUserPreferences.GetPref(AngiogenesisShowTubeSkeletonsKey, true); }
        set
        {
            StaticUserPreferences.SetPref(AngiogenesisShowTubeSkeletonsKey, value);
            DebugTraceSet(AngiogenesisShowTubeSkeletonsKey, value);
        }
    }

    //------------------------------------------------------------

    public System.Drawing.Color AngiogenesisTubeSkeletonColor
    {
        get { throw new DeprecatedCodeNotImplementedException(); }
        set { throw new DeprecatedCodeNotImplementedException(); }
    }

    //------------------------------------------------------------

    public float VesselViewSlideShowAdvanceIntervalSeconds
    {
        // The default comes from IncuCyteConstants rather than a literal, so changing that
        // constant changes the fallback.
        get { return StaticUserPreferences.GetPref(VesselViewSlideShowAdvanceIntervalSecondsKey, IncuCyteConstants.SlideShowAdvanceIntervalSecondsDefault); }
        set
        {
            StaticUserPreferences.SetPref(VesselViewSlideShowAdvanceIntervalSecondsKey, value);
            DebugTraceSet(VesselViewSlideShowAdvanceIntervalSecondsKey, value);
        }
    }

    //------------------------------------------------------------

    public float SegmentationFixedThresholdLevel
    {
        // The fixed threshold adjustment defaults to 60.
        get { return StaticUserPreferences.GetPref(SegmentationFixedThresholdLevelKey, (float)60.0); }
        set
        {
            StaticUserPreferences.SetPref(SegmentationFixedThresholdLevelKey, value);
            DebugTraceSet(SegmentationFixedThresholdLevelKey, value);
        }
    }

    //------------------------------------------------------------

    public float SegmentationAdaptive2ForegroundIntensity
    {
        // The adaptive foreground intensity defaults to 60 and the background to 20. Neither
        // setter enforces any ordering between them.
        get { return StaticUserPreferences.GetPref(SegmentationAdaptive2ForegroundIntensityKey, (float)60); }
        set
        {
            StaticUserPreferences.SetPref(SegmentationAdaptive2ForegroundIntensityKey, value);
            DebugTraceSet(SegmentationAdaptive2ForegroundIntensityKey, value);
        }
    }

    //------------------------------------------------------------

    public float SegmentationAdaptive2BackgroundIntensity
    {
        get { return StaticUserPreferences.GetPref(SegmentationAdaptive2BackgroundIntensityKey, (float)20); }
        set
        {
            StaticUserPreferences.SetPref(SegmentationAdaptive2BackgroundIntensityKey, value);
            DebugTraceSet(SegmentationAdaptive2BackgroundIntensityKey, value);
        }
    }

    //------------------------------------------------------------

    public float SegmentationAdaptive2ManualAdjustment
    {
        // The manual adjustment defaults to 0.
        get { return StaticUserPreferences.GetPref(SegmentationAdaptive2ManualAdjustmentKey, (float)0); }
        set
        {
            StaticUserPreferences.SetPref(SegmentationAdaptive2ManualAdjustmentKey, value);
            DebugTraceSet(SegmentationAdaptive2ManualAdjustmentKey, value);
        }
    }

    //------------------------------------------------------------

    public float RefinementEdgeSplit2Sensitivity
    {
        // Edge-split sensitivity defaults to 0.
        get { return StaticUserPreferences.GetPref(RefinementEdgeSplit2SensitivityKey, (float)0); }
        set
        {
            StaticUserPreferences.SetPref(RefinementEdgeSplit2SensitivityKey, value);
            DebugTraceSet(RefinementEdgeSplit2SensitivityKey, value);
        }
    }

    //------------------------------------------------------------

    public float TubeIdentificationMethod2SpecMaxTubeWidth
    {
        // The max tube width defaults to 60 and the min branch length to 30.
        get { return StaticUserPreferences.GetPref(TubeIdentificationMethod2SpecMaxTubeWidthKey, (float)60); }
        set
        {
            StaticUserPreferences.SetPref(TubeIdentificationMethod2SpecMaxTubeWidthKey, value);
            DebugTraceSet(TubeIdentificationMethod2SpecMaxTubeWidthKey, value);
        }
    }

    //------------------------------------------------------------

    public float TubeIdentificationMethod2SpecMinBranchLength
    {
        get { return StaticUserPreferences.GetPref(TubeIdentificationMethod2SpecMinBranchLengthKey, (float)30); }
        set
        {
            StaticUserPreferences.SetPref(TubeIdentificationMethod2SpecMinBranchLengthKey, value);
            DebugTraceSet(TubeIdentificationMethod2SpecMinBranchLengthKey, value);
        }
    }

    //------------------------------------------------------------

    public IReadOnlyVesselLabelsSpec VesselLabelsSpec
    {
        // Builds a new VesselLabelsSpec from the stored int on each read, so callers get a fresh
        // object every time rather than a shared one.
        get { return new VesselLabelsSpec((Labels)VesselLabelsSpecInt); }
        set
        {
            // Compares the int of value.Value with what is stored and writes only on a change. A
            // null value throws NullReferenceException when .Value is read.
            if (VesselLabelsSpecInt != (int)value.Value)
            {
                VesselLabelsSpecInt = (int)value.Value;
                // Raised after the int is stored, so handlers reading VesselLabelsSpec see the new
                // labels.
                OnVesselLabelsSpecChanged();
            }
        }
    }

    /// <summary>
    /// Private backing for VesselLabelsSpec, reading and writing "ViewLabels" with 0 as the
    /// default.
    /// </summary>
    private int VesselLabelsSpecInt
    {
        get { return StaticUserPreferences.GetPref(ViewLabelsKey, 0); }
        set
        {
            StaticUserPreferences.SetPref(ViewLabelsKey, value);
            DebugTraceSet(ViewLabelsKey, value);
        }
    }

    public event System.EventHandler VesselLabelsSpecChanged;

    /// <summary>
    /// Protected and virtual, so a subclass can add behavior around raising the event.
    /// </summary>
    protected virtual void OnVesselLabelsSpecChanged()
    {
        if (VesselLabelsSpecChanged != null)
        {
            VesselLabelsSpecChanged(this, new System.EventArgs());
        }
    }

    #endregion

    #region Metric Grid
    public int MetricGridStyle
    {
        // The fallback comes from MetricGridStyleChecked.Value, cast to int.
        get { return StaticUserPreferences.GetPref(MetricDataGridStyleKey, (int)MetricGridStyleChecked.Value); }
        set
        {
            // Change-checked like OutlierRemovalStyle. Assigning the current style neither writes
            // nor raises MetricGridStyleChanged.
            if (MetricGridStyle != value)
            {
                StaticUserPreferences.SetPref(MetricDataGridStyleKey, value);
                DebugTraceSet(MetricDataGridStyleKey, value);
                OnMetricDataStyleChanged();
            }
        }
    }

    public event System.EventHandler MetricGridStyleChanged;

    private void OnMetricDataStyleChanged()
    {
        if (MetricGridStyleChanged != null)
        {
            MetricGridStyleChanged(this, new System.EventArgs());
        }
    }

    //------------------------------------------------------------

    public ErrorValue ErrorValue
    {
        // Stored as an int with StandardError as the fallback.
        get { return (ErrorValue)StaticUserPreferences.GetPref(ErrorValueKey, (int)ErrorValue.StandardError); }
        set
        {
            StaticUserPreferences.SetPref(ErrorValueKey, (int)value);
            DebugTraceSet(ErrorValueKey, value);
        }
    }

    //------------------------------------------------------------

    public ErrorDirection ErrorDirection
    {
        // Stored as an int with Up as the fallback.
        get { return (ErrorDirection)StaticUserPreferences.GetPref(ErrorDirectionKey, (int)ErrorDirection.Up); }
        set
        {
            StaticUserPreferences.SetPref(ErrorDirectionKey, (int)value);
            DebugTraceSet(ErrorDirectionKey, value);
        }
    }
    #endregion

    #region Graphing

    //------------------------------------------------------------

    public DragDropBarValue DragDropBarValue
    {
        // Stored as an int with Replace as the fallback.
        get { return (DragDropBarValue)StaticUserPreferences.GetPref(DragDropBarValueKey, (int)DragDropBarValue.Replace); }
        set
        {
            StaticUserPreferences.SetPref(DragDropBarValueKey, (int)value);
            DebugTraceSet(DragDropBarValueKey, value);
        }
    }
    //------------------------------------------------------------

    public bool DontShowLoseCustomPaletteMessageAgain
    {
        // Both graphing "don't show" flags default to false, so their messages appear until the
        // user turns them off.
        get { return StaticUserPreferences.GetPref(DontShowLoseCustomPaletteMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowLoseCustomPaletteMessageAgainKey, value);
            DebugTraceSet(DontShowLoseCustomPaletteMessageAgainKey, value);
        }
    }
    //------------------------------------------------------------

    public bool DontShowCantOpenVesselFromGraph
    {
        get { return StaticUserPreferences.GetPref(DontShowCantOpenVesselFromGraphKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowCantOpenVesselFromGraphKey, value);
            DebugTraceSet(DontShowCantOpenVesselFromGraphKey, value);
        }
    }
    
    public bool ShowExperimentNameInTraces
    {
        // Experiment names are left out of traces by default.
        get { return StaticUserPreferences.GetPref(ShowExperimentNameInTracesKey, false); }
        set
        {
            StaticUserPreferences.SetPref(ShowExperimentNameInTracesKey, value);
            DebugTraceSet(ShowExperimentNameInTracesKey, value);
        }
    }
    
    #endregion

    #region Misc UI (Vessel Scheduling, MetricDataGridInfo)



    #region UseImageAreaShading
    public event EventHandler UseImageAreaShadingChanged;

    /// <summary>
    /// Protected and virtual, so a subclass can add behavior around the raise.
    /// </summary>
    protected virtual void OnUseImageAreaShadingChanged() 
    {
        if (UseImageAreaShadingChanged != null) 
        {
            UseImageAreaShadingChanged(this, new EventArgs());
        }
    }

    public bool UseImageAreaShading 
    {
        get { return StaticUserPreferences.GetPref(UseImageAreaShadingKey, true); }
        set 
        {
            // Only a real change is written. The order is store, then raise the event, then trace,
            // so handlers run before the trace call but after the new value is readable.
            if (UseImageAreaShading != value) 
            {
                StaticUserPreferences.SetPref(UseImageAreaShadingKey, value);
                OnUseImageAreaShadingChanged();
                DebugTraceSet(UseImageAreaShadingKey, value);
            }
        }
    }
    #endregion UseImageAreaShading
    //------------------------------------------------------------

    public bool AutoCoolAllowReordering
    {
        // Reordering is allowed by default.
        get { return StaticUserPreferences.GetPref(AutoCoolAllowReorderingKey, true); }
        set
        {
            StaticUserPreferences.SetPref(AutoCoolAllowReorderingKey, value);
            DebugTraceSet(AutoCoolAllowReorderingKey, value);
        }
    }

    //------------------------------------------------------------

    public int AutoCoolRoundUpMinutes
    {
        // The round-up step defaults to 15 minutes. Any int is accepted here.
        get { return StaticUserPreferences.GetPref(AutoCoolRoundUpMinutesKey, 15); }
        set
        {
            StaticUserPreferences.SetPref(AutoCoolRoundUpMinutesKey, value);
            DebugTraceSet(AutoCoolRoundUpMinutesKey, value);
        }
    }

    //------------------------------------------------------------

    public string GraphingMostRecentUsedDirectory
    {
        // The most recent graphing directory defaults to empty.
        get { return StaticUserPreferences.GetPref(GraphingMostRecentUsedDirectoryKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(GraphingMostRecentUsedDirectoryKey, value);
            DebugTraceSet(GraphingMostRecentUsedDirectoryKey, value);
        }
    }

    //------------------------------------------------------------

    public float HistogramMinimumBox
    {
        // The key is "Graphing.HistogramMin" with a default of 0. The setters below skip the trace
        // call.
        get { return StaticUserPreferences.GetPref(HistogramKey + "Min", (float)0.0); }
        set { StaticUserPreferences.SetPref(HistogramKey + "Min", value); }
    }

    //------------------------------------------------------------

    public float HistogramMaximumBox
    {
        get
        {
            // The default depends on the stored minimum. For example, a stored minimum of 2.5
            // offers 3.5 as the maximum's default. Nothing stops a stored maximum from being below
            // the minimum.
            return StaticUserPreferences.GetPref(HistogramKey + "Max", (float)HistogramMinimumBox + 1.0f);
        }
        set { StaticUserPreferences.SetPref(HistogramKey + "Max", value); }
    }

    //------------------------------------------------------------

    public int HistogramBinCountBox
    {
        // The bin count defaults to 1. Zero or negative counts are stored as given.
        get { return StaticUserPreferences.GetPref(HistogramKey + "Count", 1); }
        set { StaticUserPreferences.SetPref(HistogramKey + "Count", value); }
    }

    //------------------------------------------------------------

    public bool UseHistogramMinimum
    {
        // The four Use flags each default to false, so the histogram min, max, bin count and
        // autoscale are not applied until switched on.
        get { return StaticUserPreferences.GetPref(HistogramKey + "UseMin", false); }
        set { StaticUserPreferences.SetPref(HistogramKey + "UseMin", value); }
    }

    //------------------------------------------------------------

    public bool UseHistogramMaximum
    {
        get { return StaticUserPreferences.GetPref(HistogramKey + "UseMax", false); }
        set { StaticUserPreferences.SetPref(HistogramKey + "UseMax", value); }
    }

    //------------------------------------------------------------

    public bool UseHistogramBinCount
    {
        get { return StaticUserPreferences.GetPref(HistogramKey + "UseCount", false); }
        set { StaticUserPreferences.SetPref(HistogramKey + "UseCount", value); }
    }

    //------------------------------------------------------------

    public bool UseHistogramAutoscale
    {
        get { return StaticUserPreferences.GetPref(HistogramKey + "UseAutoscale", false); }
        set { StaticUserPreferences.SetPref(HistogramKey + "UseAutoscale", value); }
    }

    //------------------------------------------------------------

    public bool ProcessorCloseWhenFinished
    {
        // Stored without a trace call. It defaults to false.
        get { return StaticUserPreferences.GetPref(ProcessorCloseWhenFinishedKey, false); }
        set { StaticUserPreferences.SetPref(ProcessorCloseWhenFinishedKey, value); }
    }

    //------------------------------------------------------------
    
    public bool ShowTrayLabel
    {
        // Defaults to false. The setter raises ShowTraylabelChanged on every assignment, even when
        // the value is unchanged.
        get { return StaticUserPreferences.GetPref(ShowTrayLabels, false); }
        set { 
            StaticUserPreferences.SetPref(ShowTrayLabels, value);
            ShowTraylabelChanged();
        }
    }

    #endregion





    //------------------------------------------------------------

    #region Archive


    public string LastArchiveViaClientArchiveDirParentDir
    {
        // The archive parent directory defaults to empty.
        get { return StaticUserPreferences.GetPref(LastArchiveViaClientArchiveDirParentDirKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(LastArchiveViaClientArchiveDirParentDirKey, value);
            DebugTraceSet(LastArchiveViaClientArchiveDirParentDirKey, value);
        }
    }


    /// <summary>
    /// Each time we show the browser-like UI to let the user browse their local computer for archived jobs, we use this directory
    /// as the "search from here" directory --- if that directory doesn't exist,
    /// then we search from the common documents/my documents directory instead.
    /// </summary>
    public string LastViewMyComputerArchVesselsSearchFromBaseDir
    {
        // The getter does no existence check. The fallback described above has to be done by the
        // caller.
        get { return StaticUserPreferences.GetPref(LastViewMyComputerArchVesselsSearchFromBaseDirKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(LastViewMyComputerArchVesselsSearchFromBaseDirKey, value);
            DebugTraceSet(LastViewMyComputerArchVesselsSearchFromBaseDirKey, value);
        }
    }


    /// <summary>
    /// Each time we show the browser-like UI to let the user browse their local computer for archived jobs, we use this directory
    /// as the "search from here" directory --- if that directory doesn't exist,
    /// then we search from the common documents/my documents directory instead.
    /// </summary>
    public string LastBrowseDemosSearchFromBaseDir
    {
        // Same arrangement for demo browsing: stored as given, with no existence check here.
        get { return StaticUserPreferences.GetPref(LastBrowseDemosSearchFromBaseDirKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(LastBrowseDemosSearchFromBaseDirKey, value);
            DebugTraceSet(LastBrowseDemosSearchFromBaseDirKey, value);
        }
    }

    /// <summary>
    /// Have to be able to turn it off or we'll almost never see it.
    /// </summary>
    public bool DontShowAlysJobCreatedMessageAgain
    {
        // The "don't show again" flags in this region all default to false, so each message
        // appears until the user opts out.
        get { return StaticUserPreferences.GetPref(DontShowAlysJobCreatedMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowAlysJobCreatedMessageAgainKey, value);
            DebugTraceSet(DontShowAlysJobCreatedMessageAgainKey, value);
        }
    }


    /// <summary>
    /// Have to be able to turn it off or we'll almost never see it.
    /// </summary>
    public bool DontShowViaClientArchJobCreatedMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowViaClientArchJobCreatedMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowViaClientArchJobCreatedMessageAgainKey, value);
            DebugTraceSet(DontShowViaClientArchJobCreatedMessageAgainKey, value);
        }
    }


    /// <summary>
    /// Have to be able to turn it off or we'll almost never see it.
    /// </summary>
    public bool DontShowViaDeviceArchJobCreatedMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowViaDeviceArchJobCreatedMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowViaDeviceArchJobCreatedMessageAgainKey, value);
            DebugTraceSet(DontShowViaDeviceArchJobCreatedMessageAgainKey, value);
        }
    }

    public bool DontShowBrowseArchJobInstructionMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowBrowseArchJobInstructionMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowBrowseArchJobInstructionMessageAgainKey, value);
            DebugTraceSet(DontShowBrowseArchJobInstructionMessageAgainKey, value);
        }
    }

    public bool DontShowBrowseDemoInstructionMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowBrowseDemoInstructionMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowBrowseDemoInstructionMessageAgainKey, value);
            DebugTraceSet(DontShowBrowseDemoInstructionMessageAgainKey, value);
        }
    }

    public bool DontShowBrowseArchJobDestinationInstructionMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowBrowseArchJobDestinationInstructionMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowBrowseArchJobDestinationInstructionMessageAgainKey, value);
            DebugTraceSet(DontShowBrowseArchJobDestinationInstructionMessageAgainKey, value);
        }
    }


    public bool DontShowDeviceArchJobInstructionMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowDeviceArchJobInstructionMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowDeviceArchJobInstructionMessageAgainKey, value);
            DebugTraceSet(DontShowDeviceArchJobInstructionMessageAgainKey, value);
        }
    }

    public bool ShowExtendedVesselViewFormText
    {
        // Extended form text is off by default.
        get { return StaticUserPreferences.GetPref(ShowExtendedVesselViewFormTextKey, false); }
        set 
        {
            StaticUserPreferences.SetPref(ShowExtendedVesselViewFormTextKey, value);
            DebugTraceSet(ShowExtendedVesselViewFormTextKey, value);
        }
    }




    #endregion
    //------------------------------------------------------------

    #region Vessel Processing Region
    public decimal VesselNavigationOverlap
    {
        // Unlike most numeric preferences here, this is a decimal. It defaults to 15 under a
        // shared constant key.
        get { return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.VesselNavigationOverlapKey, (decimal)15); }
        set
        {
            StaticUserPreferences.SetPref(IncuCyteConstants.UserPrefs.Keys.VesselNavigationOverlapKey, value);
            DebugTraceSet(IncuCyteConstants.UserPrefs.Keys.VesselNavigationOverlapKey, value);
        }
    }

    public decimal VesselNavigationDuration
    {
        // Decimal, defaulting to 3.
        get { return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.VesselNavigationDurationKey, (decimal)3); }
        set
        {
            StaticUserPreferences.SetPref(IncuCyteConstants.UserPrefs.Keys.VesselNavigationDurationKey, value);
            DebugTraceSet(IncuCyteConstants.UserPrefs.Keys.VesselNavigationDurationKey, value);
        }
    }
    #endregion


    //------------------------------------------------------------

    #region Export General

    /// <summary>
    /// Have to be able to turn it off or we'll almost never see it.
    /// </summary>
    public bool DontShowWholeWellViewVesselWarningMessageAgain
    {
        // The default follows SnDev.IsDebug, so the opt-out starts as true when that flag is true.
        get { return StaticUserPreferences.GetPref(DontShowWholeWellViewVesselWarningMessageAgainKey, SnDev.IsDebug); }
        set
        {
            StaticUserPreferences.SetPref(DontShowWholeWellViewVesselWarningMessageAgainKey, value);
            DebugTraceSet(DontShowWholeWellViewVesselWarningMessageAgainKey, value);
        }
    }

    /// <summary>
    /// Have to be able to turn it off or we'll almost never see it.
    /// </summary>
    public bool DontShowWholeWellImageExportSizeWarningMessageAgain
    {
        // Same SnDev.IsDebug-based default.
        get { return StaticUserPreferences.GetPref(DontShowWholeWellImageExportSizeWarningMessageAgainKey, SnDev.IsDebug); }
        set
        {
            StaticUserPreferences.SetPref(DontShowWholeWellImageExportSizeWarningMessageAgainKey, value);
            DebugTraceSet(DontShowWholeWellImageExportSizeWarningMessageAgainKey, value);
        }
    }

    /// <summary>
    /// Have to be able to turn it off or we'll almost never see it.
    /// </summary>
    public bool DontShowWholeWellMovieOrImageSetExportSizeWarningMessageAgain
    {
        // Same SnDev.IsDebug-based default.
        get { return StaticUserPreferences.GetPref(DontShowWholeWellMovieOrImageSetExportSizeWarningMessageAgainKey, SnDev.IsDebug); }
        set
        {
            StaticUserPreferences.SetPref(DontShowWholeWellMovieOrImageSetExportSizeWarningMessageAgainKey, value);
            DebugTraceSet(DontShowWholeWellMovieOrImageSetExportSizeWarningMessageAgainKey, value);
        }
    }




    public bool DontShowColumnFiltersAppliedWarningMessageAgain
    {
        // Both column filter warnings default to showing.
        get { return StaticUserPreferences.GetPref(DontShowColumnFiltersAppliedWarningMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowColumnFiltersAppliedWarningMessageAgainKey, value);
            DebugTraceSet(DontShowColumnFiltersAppliedWarningMessageAgainKey, value);
        }
    }


    public bool DontShowColumnFiltersDeleteWarningMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowColumnFiltersDeleteWarningMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowColumnFiltersDeleteWarningMessageAgainKey, value);
            DebugTraceSet(DontShowColumnFiltersDeleteWarningMessageAgainKey, value);
        }
    }

    public bool DontShowPOIButtonClickMessageAgain
    {
        // The POI, printing-mark and POI start or end time messages each default to showing.
        get { return StaticUserPreferences.GetPref(DontShowPOIButtonClickMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowPOIButtonClickMessageAgainKey, value);
            DebugTraceSet(DontShowPOIButtonClickMessageAgainKey, value);
        }
    }

    public bool DontShowPrintingMarkButtonClickMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowPrintingMarkButtonClickMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowPrintingMarkButtonClickMessageAgainKey, value);
            DebugTraceSet(DontShowPrintingMarkButtonClickMessageAgainKey, value);
        }
    }

    public bool DontShowPOISetStartTimeMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowPOISetStartTimeMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowPOISetStartTimeMessageAgainKey, value);
            DebugTraceSet(DontShowPOISetStartTimeMessageAgainKey, value);
        }
    }

    public bool DontShowPOISetEndTimeMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowPOISetEndTimeMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowPOISetEndTimeMessageAgainKey, value);
            DebugTraceSet(DontShowPOISetEndTimeMessageAgainKey, value);
        }
    }

    public bool DontShowChippingMessageAgain
    {
        // The chipping and memory limit messages default to showing.
        get { return StaticUserPreferences.GetPref(DontShowChippingMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowChippingMessageAgainKey, value);
            DebugTraceSet(DontShowChippingMessageAgainKey, value);
        }
    }

    
    public bool DontShowMemoryLimitMessageAgain
    {
        get { return StaticUserPreferences.GetPref(DontShowMemoryLimitMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowMemoryLimitMessageAgainKey, value);
            DebugTraceSet(DontShowMemoryLimitMessageAgainKey, value);
        }
    }
    public bool DontShowArchiveRemovesByScanMetricsIfScanNotArchivedMessageAgain
    {
        // Uses the key whose text lacks the "MessageAgain" suffix, and defaults to false.
        get { return StaticUserPreferences.GetPref(DontShowArchiveRemovesByScanMetricsIfScanNotArchivedMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowArchiveRemovesByScanMetricsIfScanNotArchivedMessageAgainKey, value);
            DebugTraceSet(DontShowArchiveRemovesByScanMetricsIfScanNotArchivedMessageAgainKey, value);
        }
    }

    #endregion
    //------------------------------------------------------------

    #region AutoScale

    public event EventHandler AutoScaleThresholdChanged;

    //------------------------------------------------------------

    private void OnAutoScaleThresholdChanged()
    {
        // The null check is needed because this event starts with no handlers.
        if (AutoScaleThresholdChanged != null)
        {
            AutoScaleThresholdChanged(this, new EventArgs());
        }
    }

    //------------------------------------------------------------

    public void SetAutoScaleThresholdPrefs(decimal lower, decimal upper)
    {
        // The stored float is turned into decimal before comparing. Convert.ToDecimal(float)
        // rounds to seven significant digits, so a stored 0.1f compares as 0.1m, and passing 0.1m
        // counts as unchanged.
        var lowerDifferent = (Convert.ToDecimal(AutoScaleLowerThreshold) != (lower));
        var upperDifferent = (Convert.ToDecimal(AutoScaleUpperThreshold) != (upper));

        //--------------

        if (lowerDifferent)
        {
            // Stored as a float through Convert.ToSingle. Decimal digits beyond float precision
            // are not kept.
            StaticUserPreferences.SetPref(AutoScaleLowerThresholdKey, Convert.ToSingle(lower));
            DebugTraceSet(AutoScaleLowerThresholdKey, lower);
        }
        if (upperDifferent)
        {
            StaticUserPreferences.SetPref(AutoScaleUpperThresholdKey, Convert.ToSingle(upper));
            DebugTraceSet(AutoScaleUpperThresholdKey, upper);
        }

        //--------------

        if (lowerDifferent || upperDifferent)
        {
            // Raised once even when both thresholds changed, and only after both have been
            // written.
            OnAutoScaleThresholdChanged();
        }
    }

    //------------------------------------------------------------

    public float AutoScaleLowerThreshold
    {
        // The default comes from IncuCyteConstants. Assigning the setter stores the value without
        // tracing and without raising AutoScaleThresholdChanged; only SetAutoScaleThresholdPrefs
        // raises it.
        get { return StaticUserPreferences.GetPref(AutoScaleLowerThresholdKey, IncuCyteConstants.ColorImageAutoScaleLowerThreshold); }
        set {StaticUserPreferences.SetPref(AutoScaleLowerThresholdKey, value);}
    }

    //------------------------------------------------------------

    public float AutoScaleUpperThreshold
    {
        // Upper counterpart. Its setter also raises no event.
        get { return StaticUserPreferences.GetPref(AutoScaleUpperThresholdKey, IncuCyteConstants.ColorImageAutoScaleUpperThreshold); }
        set {StaticUserPreferences.SetPref(AutoScaleUpperThresholdKey, value);}
    }

    //------------------------------------------------------------

    public float AutoScaleLowerThresholdImproved
    {
        // Read-only here. It is written only through SetAutoScaleThresholdBackSubPrefs.
        get { return StaticUserPreferences.GetPref(AutoScaleLowerThresholdImprovedKey, IncuCyteConstants.ColorImageAutoScaleLowerThresholdImproved); }
    }

    //------------------------------------------------------------

    public float AutoScaleUpperThresholdImproved
    {
        get { return StaticUserPreferences.GetPref(AutoScaleUpperThresholdImprovedKey, IncuCyteConstants.ColorImageAutoScaleUpperThresholdImproved); }
    }

    //------------------------------------------------------------

    public float AutoScaleLowerThresholdScaled
    {
        // The Scaled pair has only getters, with defaults from IncuCyteConstants.
        get { return StaticUserPreferences.GetPref(AutoScaleLowerThresholdScaledKey, IncuCyteConstants.ColorImageAutoScaleLowerThresholdScaled); }
    }

    //------------------------------------------------------------

    public float AutoScaleUpperThresholdScaled
    {
        get { return StaticUserPreferences.GetPref(AutoScaleUpperThresholdScaledKey, IncuCyteConstants.ColorImageAutoScaleUpperThresholdScaled); }
    }


    /// <summary>
    /// Follows the same compare, store-as-float and single-event steps as
    /// SetAutoScaleThresholdPrefs, but on the Improved keys. Both methods raise the same
    /// AutoScaleThresholdChanged, so handlers cannot tell which pair moved.
    /// </summary>
    public void SetAutoScaleThresholdBackSubPrefs(decimal lower, decimal upper)
    {
        var lowerDifferent = (Convert.ToDecimal(AutoScaleLowerThresholdImproved) != (lower));
        var upperDifferent = (Convert.ToDecimal(AutoScaleUpperThresholdImproved) != (upper));

        //--------------

        if (lowerDifferent)
        {
            StaticUserPreferences.SetPref(AutoScaleLowerThresholdImprovedKey, Convert.ToSingle(lower));
            DebugTraceSet(AutoScaleLowerThresholdImprovedKey, lower);
        }
        if (upperDifferent)
        {
            StaticUserPreferences.SetPref(AutoScaleUpperThresholdImprovedKey, Convert.ToSingle(upper));
            DebugTraceSet(AutoScaleUpperThresholdImprovedKey, upper);
        }

        //--------------

        if (lowerDifferent || upperDifferent)
        {
            OnAutoScaleThresholdChanged();
        }
    }

    #endregion

    //------------------------------------------------------------

    #region Remote image analysis (SSA) Region
    //------------------------------------------------------------
    public bool DontShowAddProcDefIn32BitRestrictionMessageAgain
    {
        // The restriction message defaults to showing.
        get { return StaticUserPreferences.GetPref(DontShowAddProcDefIn32BitRestrictionMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowAddProcDefIn32BitRestrictionMessageAgainKey, value);
            DebugTraceSet(DontShowAddProcDefIn32BitRestrictionMessageAgainKey, value);
        }
    }
    //------------------------------------------------------------
    public string DemoModeLastFileName
    {
        // The last demo file name defaults to empty.
        get { return StaticUserPreferences.GetPref(DemoModeLastFileNameKey, ""); }
        set
        {
            StaticUserPreferences.SetPref(DemoModeLastFileNameKey, value);
            DebugTraceSet(DemoModeLastFileNameKey, value);
        }
    }
    #endregion

    #region VesselCountData
    //------------------------------------------------------------
    public bool DontShowNoScheduledScansForVesselMessageAgain
    {
        // The no-scheduled-scans message defaults to showing.
        get { return StaticUserPreferences.GetPref(DontShowNoScheduledScansForVesselMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowNoScheduledScansForVesselMessageAgainKey, value);
            DebugTraceSet(DontShowNoScheduledScansForVesselMessageAgainKey, value);
        }
    }
    #endregion

    #region CreateProcDef
    //------------------------------------------------------------
    public bool DontShowUseSamplePatternMessageAgain
    {
        // The sample pattern message defaults to showing.
        get { return StaticUserPreferences.GetPref(DontShowUseSamplePatternMessageAgainKey, false); }
        set
        {
            StaticUserPreferences.SetPref(DontShowUseSamplePatternMessageAgainKey, value);
            DebugTraceSet(DontShowUseSamplePatternMessageAgainKey, value);
        }
    }
    #endregion

    #region Deep View
    public Color DvOverlayMetricColor
    {
        // Goes through the full-key color helpers, so the value is stored as an ARGB int. The
        // default comes from the DeepView constants.
        get { return GetColorFromFullKey(DvMetricsOverlayMetricColor, IncuCyteConstants.DeepView.MetricOverlayDefaultColor); }
        set { SetColorWithFullKey(DvMetricsOverlayMetricColor, value); }
    }

    public int DvOverlayMetricColorOpacity_percent
    {
        // Defaults to 100. Values outside 0 to 100 are stored as given.
        get { return StaticUserPreferences.GetPref(DvMetricsOverlayMetricColorOpacity_percent, 100); }
        set { StaticUserPreferences.SetPref(DvMetricsOverlayMetricColorOpacity_percent, value); }
    }

    /// <summary>
    /// Make the video fps preview available on this machine
    /// </summary>
    public bool ShowFpsPreview
    {
        // Defaults to true. The setter stores without tracing.
        get { return StaticUserPreferences.GetPref(ShowFpsPreviewMovieKey, true); }
        set { StaticUserPreferences.SetPref(ShowFpsPreviewMovieKey, value); }
    }

    public bool AlignExportTimeStampWithExperiment
    {
        // Both export options default to false and are stored without tracing.
        get { return StaticUserPreferences.GetPref(AlignTimeStampWithExperimentKey, false); }
        set { StaticUserPreferences.SetPref(AlignTimeStampWithExperimentKey, value); }
    }

    public bool ShowApsoluteTimesInFilenames
    {
        get { return StaticUserPreferences.GetPref(ShowAbsoluteTimesInFileNamesKey, false); }
        set { StaticUserPreferences.SetPref(ShowAbsoluteTimesInFileNamesKey, value); }
    }


    #endregion

    #region Data Import/Export    
    //------------------------------------------------------------------------------------------------------
    public string GetGraphImageExportType(string defaultVal)
    {
        // The caller supplies the default on each read of the graph image type.
        return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.GraphImageExportFileType, defaultVal);
    }

    public void SetGraphImageExportType(string val)
    {
        StaticUserPreferences.SetPref(IncuCyteConstants.UserPrefs.Keys.GraphImageExportFileType, val);
        DebugTraceSet(IncuCyteConstants.UserPrefs.Keys.GraphImageExportFileType, val);
    }
    //------------------------------------------------------------------------------------------------------

    public string GetGraphImageExportSize(string defaultVal)
    {
        // The size is kept as a string, and its format is up to callers.
        return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.GraphImageExportFileSize, defaultVal);
    }

    public void SetGraphImageExportSize(string val)
    {
        StaticUserPreferences.SetPref(IncuCyteConstants.UserPrefs.Keys.GraphImageExportFileSize, val);
        DebugTraceSet(IncuCyteConstants.UserPrefs.Keys.GraphImageExportFileSize, val);
    }

    //------------------------------------------------------------------------------------------------------

    public string GetGraphImageExportFolder()
    {
        // The desktop path is looked up on each call, so the default follows the current user's
        // desktop.
        var defVal = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
        return StaticUserPreferences.GetPref(IncuCyteConstants.UserPrefs.Keys.GraphImageExportFolder, defVal);
    }

    public void SetGraphImageExportFolder(string val)
    {
        StaticUserPreferences.SetPref(IncuCyteConstants.UserPrefs.Keys.GraphImageExportFolder, val);
        DebugTraceSet(IncuCyteConstants.UserPrefs.Keys.GraphImageExportFolder, val);
    }
    #endregion


    /// <summary>
    /// Directory in which to save the most-recent logs file export
    /// </summary>
    public string LogsLastExportDirectory
    {
        // Defaults to string.Empty.
        get { return StaticUserPreferences.GetPref(LogsLastExportDirectoryKey, string.Empty); ; }

        set
        {
            StaticUserPreferences.SetPref(LogsLastExportDirectoryKey, value);
            DebugTraceSet(LogsLastExportDirectoryKey, value);
        }
    }

    public bool ExportShowColormap
    {
        // The key text is "Export.ShowColormapScale". It defaults to false.
        get { return StaticUserPreferences.GetPref(ExportShowColormapKey, false); }
        set
        {
            StaticUserPreferences.SetPref(ExportShowColormapKey, value);
            DebugTraceSet(ExportShowColormapKey, value);
        }
    }
}
}
