/*
 * Application-wide values for the WinForms client: screen and form sizing limits, caps on open
 * windows, info-bubble texts, colour sets, spin-edit defaults and file-system locations. Most
 * members are constants or static readonly fields fixed at type initialisation. Some are
 * properties computed on each read, because they depend on the zoom console mode, build new
 * objects or touch the disk. Paths under FilenamesAndPaths derive from WinForms Application paths.
 * Reading a DragDrop path creates the per-user temp folder as a side effect.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.Messaging;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win
{
    // \summary
    // IncuCyte--wide literal constants.
    public static class IncuCyteWinConstants
    {
        #region Application and monitor sizes

        // \summary
        // Minimum physical monitor screen size this application is supported with.
        public static readonly Size MinScreenSize = new Size(1120, 700);

        /// <summary>
        /// Physical screen minimum; both 1280x800 and the usable 1120x700 below have the 1.6
        /// width-to-height ratio of PreferredAspectRatio.
        /// </summary>
        public const int MinPhysicalScreenWidth = 1280;
        public const int MinPhysicalScreenHeight = 800;
        
        /// <summary>
        /// Same values as MinScreenSize, for places that need compile-time constants.
        /// </summary>
        public const int MinScreenWidth = 1120;
        public const int MinScreenHeight = 700;


        /// <summary>
        /// Passed with WorkingAreaFraction to the shared form-sizing helpers; its value equals
        /// MinScreenWidth.
        /// </summary>
        public const int WorkingAreaFractionWidthThreshold = 1120;


        // \summary
        // A fraction of the current monitor's working area.
        public static float WorkingAreaFraction
        {
            // A property rather than a const, but it returns the fixed 0.8 on every read.
            get
            {
                return 0.8f;
            }
        }


        // \summary
        //  A preferred form width to height ratio.
        public const float PreferredAspectRatio = 1.6f;

        /// <summary>
        /// Size.Empty marks "not yet computed"; the getter fills it on first read with 1440x900,
        /// again a 1.6 ratio.
        /// </summary>
        static Size _MaxFormSize = Size.Empty;
        public static Size MaxFormSize
        {
            get
            {
                if (_MaxFormSize.IsEmpty)
                    _MaxFormSize = new Size(1440, Convert.ToInt32(900f));
                return _MaxFormSize;
            }
        }

        #endregion


        public const int StandardToolbarWidth = 250;
        public const int DevXGridVerticalScrollBarWidth = 22;
        public const int ArchiveProgressUpdatesPerScan = 30;

        /// <summary>
        /// Fixed captions reused as UI text wherever these actions appear.
        /// </summary>
        public const string AddPlateMap = "Add Plate Map";
        public const string EditPlateMap = "Edit Plate Map";
        public const string OpenFromFile = "Open from File";
        public const string SaveToFile = "Save to File";
        public const string SaveToIncuCyte = "Save to IncuCyte";


        /// <summary>
        /// Limit on simultaneously open windows of this kind: 2 in zoom console mode, otherwise 12;
        /// the mode is read on each access, so a mode change applies at the next check.
        /// </summary>
        public static int OpenGraphCountMax
        {
            get { return IncuCyteZoomConsoleMode.IsZoomConsoleMode ? 2 : 12; }        
        }


        public static int OpenVesselViewCountMax
        {
            get { return IncuCyteZoomConsoleMode.IsZoomConsoleMode ? 2 : 12; }
        }


        public static int OpenProcDefSetupFormCountMax
        {
            get { return IncuCyteZoomConsoleMode.IsZoomConsoleMode ? 2 : 12; }
        }


        #region Standard information bubbles
        /// <summary>
        /// Each read builds a new explanation and string; AppendLine ends every line with
        /// Environment.NewLine, so the body ends with a line break.
        /// </summary>
        public static InfoBubbleExplanation WideModeInfo
        {
            get
            {
                var b = new StringBuilder();
                b.AppendLine("-  Wide Scratch Wound images have wider-than-normal coverage in one dimension,");
                b.AppendLine("   ensuring that both boundaries of the wound are visible even in cases when");
                b.AppendLine("   extra-wide wounds are created.");
                b.AppendLine();
                b.AppendLine("-  A Wide Scratch Wound image is formed as a composite of several standard images,");
                b.AppendLine("   so extra scan time is required when using this acquisition mode.  We recommend using");
                b.AppendLine("   this mode when wounds are wider than can be accommodated with a standard field of view.");
                return new InfoBubbleExplanation("What are Wide Scratch Wound Images?",
                                                 b.ToString());
            }
        }


        public static InfoBubbleExplanation ScanTypeInfo
        {
            get
            {
                var b = new StringBuilder();
                b.AppendLine("The available Scan Types depend on the following:");
                b.AppendLine(" -  The type of vessel");
                b.AppendLine(" -  The magnification of the objective currently installed");
                b.AppendLine(" -  The licenses enabled on the instrument");
                b.AppendLine("Please consider one of the reasons above if you do not find an expected Scan Type in the list.");
                b.AppendLine("");
                b.AppendLine("NOTE:  This cannot be modified (A) when only one Scan Type is available, and/or (B) after the");
                b.AppendLine("             vessel has been scanned at least once.");
                return new InfoBubbleExplanation("Scan Type", b.ToString());
            }
        }


        public static InfoBubbleExplanation ScanPatternInfo
        {
            get
            {
                var b = new StringBuilder();
                b.AppendLine("A Scan Pattern should be selected that reflects the wells/sectors of interest:");
                b.AppendLine(" -  DO NOT SCAN WELLS/SECTORS THAT YOU KNOW ARE EMPTY");
                b.AppendLine(" -  Use the “Edit Scan Patterns” tool to create a custom scan pattern");
                b.AppendLine(" -  The available scan patterns are a function of objective magnification");
                b.AppendLine("");
                b.AppendLine("NOTE:  This cannot be modified when the Sample Pattern is the only Scan Pattern defined for the");
                b.AppendLine("             selected Scan Type and objective magnification.");
                return new InfoBubbleExplanation("Scan Pattern", b.ToString());
            }
        }


        #endregion

        #region ImageGraph-related
        public static readonly Color MetricsGridSummaryRowColor = Color.LightGoldenrodYellow;
        #endregion


        #region Solletra.IncuCyte.Win.Controls*

        #region SnSpinEdit
        /// <summary>
        /// The default spin-edit maximum is effectively unbounded, and the default step is 1.
        /// </summary>
        public readonly static decimal SnSpinEditDefaultMaxValue = decimal.MaxValue;
        public readonly static decimal SnSpinEditDefaultIncrementValue = 1m;
        #endregion

        #endregion

        #region Timeline-related

        /// <summary>
        /// Timeline palette; TimeMarkerColor and DelayColor take their values from
        /// SolletraConstants when this class is initialised.
        /// </summary>
        public static class Timeline
        {
            public static readonly Color OverlapColor = Color.Red;
            public static readonly Color WarningColor = Color.Orange;
            public static readonly Color UnselectedWarningColor = Color.FromArgb(222, 112, 0);
            public static readonly Color TimeMarkerColor = SolletraConstants.S3GuiBlue;
            public static readonly Color EventColor = Color.White;
            public static readonly Color ReadOnlyEventColor = Color.FromArgb(179, 179, 179);
            public static readonly Color DelayColor = SolletraConstants.DelaySchedulingItemColor;
            public static readonly Color ReadOnlyDelayColor = Color.FromArgb(204, 230, 255);
            public static readonly Color ActiveEventColor = Color.FromArgb(237, 249, 237);
            public static readonly Color OnDemandEventColor = Color.Yellow;
            public static readonly Color TimeColor = Color.FromArgb(165, 165, 165);
            public static readonly Color BackColor = Color.FromArgb(60, 66, 69);
            public static readonly Font TimeFont = new Font("Arial", 12);
        }
        #endregion

        #region Widget coloring
        /// <summary>
        /// VesselOutline equals Vessel, so outline and fill match; DisabledOverlay is white at
        /// alpha 135 of 255, a semi-transparent wash.
        /// </summary>
        public static class VesselColors
        {
            public static readonly Color ScanPattern = Color.FromArgb(51, 51, 51);
            public static readonly Color ScanPatternOutline = VesselType.DefaultScanPatternColor;
            public static readonly Color ScanPatternSelected = SolletraWinConstants.ActiveColor;
            public static readonly Color SelectedSector = SolletraWinConstants.ActiveColor;
            public static readonly Color Vessel = Color.FromArgb(205, 205, 205);
            public static readonly Color VesselLabel = SolletraWinConstants.ActiveTextColor;
            public static readonly Color VesselOutline = Vessel;
            public static readonly Color VesselSelected = SolletraWinConstants.ActiveColor;
            public static readonly Color DisabledOverlay = Color.FromArgb(135, Color.White);
        }
        #endregion


        #region Filenames and Paths
        public static class FilenamesAndPaths
        {
            public static class App
            {
                /// <summary>
                /// Cache for UserManualPath; it is public, so a non-empty value set from outside is
                /// returned as is.
                /// </summary>
                public static string _UserManualPath;


                public static string UserManualPath
                {
                    get
                    {
                        // Resolved only while the cache is empty; later reads return the cached
                        // path.
                        if (string.IsNullOrEmpty(_UserManualPath))
                        {
                            string testEnviPath = null;
                            string executableDir = Path.GetDirectoryName(
                                System.Windows.Forms.Application.ExecutablePath);

                            // For pre-production F2F quality walkthrough:
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.UserManualNameOverride))
                            {
                                // The override file is used only if it exists next to the
                                // executable; otherwise the standard name applies.
                                testEnviPath = Path.Combine(executableDir,
                                                            Properties.Settings.Default.UserManualNameOverride);
                                if (File.Exists(testEnviPath))
                                    _UserManualPath = testEnviPath;
                            }


                            // The standard path is built without an existence check, so the result
                            // may name a file that is not there.
                            if (string.IsNullOrEmpty(_UserManualPath))
                                _UserManualPath = Path.Combine(
                                    executableDir,
                                    Properties.Settings.Default.UserManualName);
                        }
                        return _UserManualPath;
                    }
                }

                /// <summary>
                /// The Technical Notes folder shipped next to the executable.
                /// </summary>
                public static string TechnicalNotesPath
                {
                    get
                    {
                        // Recomputed on every read, and its existence is not checked.
                        return Path.Combine(
                            Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath),
                            "Technical Notes");
                    }
                }
            }


            public static class User
            {
                /// <summary>
                /// Per-user local "temp" folder under LocalUserAppDataPath; with createIfAbstent
                /// true a missing folder is created, otherwise the returned path may not exist yet.
                /// </summary>
                public static string GetTempDir(bool createIfAbstent)
                {
                    string path = Path.Combine(
                        System.Windows.Forms.Application.LocalUserAppDataPath,
                        "temp");

                    if (createIfAbstent)
                    {
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                    }
                    return path;
                }

                public const string UserPrefsFilename = "IncuCytePrefs.xml";

                //<remarks>
                // Functional Requirements
                // FR-APP-15: All Settings Should be Located Per-User
                // FR-APP-16: All Settings Should be Located Per-Version
                //</remarks>
                public readonly static string UserPrefsPath = Path.Combine(
                    System.Windows.Forms.Application.UserAppDataPath, UserPrefsFilename);

                /// <summary>
                /// UserAppDataPath ends in company, product and version folders, so going up two
                /// levels reaches the company folder; the product-name filter below matches the
                /// product folder found there.
                /// </summary>
                public readonly static string UserPrefsUpgradeSearchDir =
                    Path.GetFullPath(Path.Combine(System.Windows.Forms.Application.UserAppDataPath, @"..\..\"));
                public readonly static string UserPrefsUpgradeSearchDirFilter =
                    System.Windows.Forms.Application.ProductName;
                public readonly static Version UserPrefsUpgradeOldestPossibleVersion
                    = new Version(20132, 0, 0, 0);

                /// <summary>
                /// Logs go to the same local per-user folder that holds the temp subfolder.
                /// </summary>
                public static string LogDir
                {
                    get { return System.Windows.Forms.Application.LocalUserAppDataPath; }
                }
            }


            public static class DragDrop
            {
                /// <summary>
                /// Each DragDrop getter creates the temp folder if needed and returns the same
                /// fixed file name on every call, so successive uses share one file of each kind.
                /// </summary>
                public static string ImageFilePathLossy
                {
                    get
                    {
                        return Path.Combine(User.GetTempDir(createIfAbstent: true),
                                            "IncuCyte.jpg");
                    }
                }


                public static string ImageFilePathLossless
                {
                    get
                    {
                        return Path.Combine(User.GetTempDir(createIfAbstent: true),
                                            "IncuCyte.png");
                    }
                }

                public static string ImageFilePathLosslessVesselGraph
                {
                    get
                    {
                        return Path.Combine(User.GetTempDir(createIfAbstent: true),
                                            "VesselGraph.png");
                    }
                }

                /// <summary>
                /// The text and CSV graph data files share the GraphData base name and differ only
                /// by extension.
                /// </summary>
                public static string GraphTextFilePath
                {
                    get
                    {

                        return Path.Combine(User.GetTempDir(createIfAbstent: true),
                                            "GraphData.txt");
                    }
                }

                public static string GraphCSVFilePath
                {
                    get
                    {

                        return Path.Combine(User.GetTempDir(createIfAbstent: true),
                                            "GraphData.csv");
                    }
                }
            }
        }
        #endregion
    }
}
