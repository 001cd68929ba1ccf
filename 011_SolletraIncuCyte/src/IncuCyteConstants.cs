/*
 * Gathers in one static class tree the fixed values the application shares: file, folder, process
 * and service names, database names and column limits, web route and hub names, named-signal
 * strings, analysis defaults, colours and user-facing text. Most members are const, so each caller
 * keeps its own copy of the value, and a change reaches a caller only once that caller is rebuilt.
 * Static readonly fields are set once, top to bottom, when their class is first used, so a field
 * copied from another must stay below its source. Many properties recompute their value on every
 * read from runtime state: the console-mode flag, process bitness, the Windows user and the
 * machine name. The tray and vessel-type comparers and the administrator-membership flag are built
 * on first read and then kept in static fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Solletra.Drawing;
using Solletra.IO;
using Solletra.IncuCyte.IO;
using Solletra.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte
{
	/// <summary>
	/// Static and never instantiated. Nested static classes group related values, and callers reach
	/// them by full path, such as IncuCyteConstants.DB.ArchiveJobDB.FileName. Several nested
	/// classes share a short name in different branches (Ssa, Chemo, Sph, Atp, Defaults,
	/// WebRequests), so always check which path a caller uses before changing a value.
	/// </summary>
	public static class IncuCyteConstants
	{
		#region App
		public const string SchedulerTerm_ScanSetup = "Scan Setup";
		public const string SchedulerTerm_Properties = "Properties";

		/// <summary>
		/// Pairs with the DateTimeKind constant below. XmlDateTimeSerializationMode.Local makes XML
		/// serialization treat values as local time, and DateTimeKind.Local marks constructed
		/// values the same way, so values that go through XML and values built in code agree on
		/// local time.
		/// </summary>
		public const System.Xml.XmlDateTimeSerializationMode DateTimeXmlSerializationMode = System.Xml.XmlDateTimeSerializationMode.Local;
		/// <summary>
		/// Inside this class the simple name DateTimeKind means this constant. Its type is also
		/// named DateTimeKind, so member access such as DateTimeKind.Local, used further down for
		/// ZoomScanDateTimeMin, still resolves to the enum member and not to a member of the
		/// constant.
		/// </summary>
		public const System.DateTimeKind DateTimeKind = System.DateTimeKind.Local;

		/// <summary>
		/// Retry settings for IO that may wait: MaxAttemptCount 5 and a 1000 ms retry wait. The
		/// instance is built once at type initialization and handed out through the read-only
		/// interface, so callers share one object and cannot change it through this reference.
		/// </summary>
		public static readonly IReadOnlyRetrySpec PatientIORetrySpec = new RetrySpec { MaxAttemptCount = 5, RetryWaitDurationMillisec = 1000 };

		/// <summary>
		/// Unlike PatientIORetrySpec this is a property, not a field. Each read returns whatever
		/// the library's RetrySpecDefault holds at that moment and makes no copy of its own.
		/// </summary>
		public static IReadOnlyRetrySpec ImpatientIORetrySpec
		{
			get
			{
				return SolletraConstants.RetrySpecDefault;
			}
		}

		/// <summary>
		/// Time to wait between showing pixel images in a sequence
		/// </summary>
		public const float SlideShowAdvanceIntervalSecondsDefault = 1.5f;

		/// <summary>
		/// Maximum CU of interest for image calibration
		/// </summary>
		public const float ArbitraryUnitsMax = 3000f;

		/// <summary>
		/// Job segmentation defaults. The foreground intensity default of 60 sits 40 above the
		/// background default of 20.
		/// </summary>
		public const float JobSegmentationForegroundIntensityDefault = 60;

		public const float JobSegmentationBackgroundIntensityDefault = 20;

		/// <summary>
		/// Tube-identification defaults for jobs: maximum tube width 60 and minimum tube length 30.
		/// They are floats, so callers can store fractional values in the same settings.
		/// </summary>
		public const float JobTubeIdentificationMaxTubeWidthDefault = 60;

		public const float JobTubeIdentificationMinTubeLengthDefault = 30;
		#endregion


		#region Memory Settings


		/// <summary>
		/// Allowed free-disk percentages for the three local cache settings. The required free
		/// share rises from 5 at High to 10 at Medium and 25 at Low.
		/// Thresholds.SecureSystemPerformanceReservedMemoryPercentage reuses the Medium value, so
		/// changing it changes that property too.
		/// </summary>
		public const float LocalCacheSettingHigh_AllowedDiskPercentFree = 05.0f;
		public const float LocalCacheSettingMed_AllowedDiskPercentFree = 10.0f;
		public const float LocalCacheSettingLow_AllowedDiskPercentFree = 25.0f;


		/// <summary>
		/// Each factor is cast to long before the multiplication. 1024^4 = 1,099,511,627,776 does
		/// not fit in a 32-bit int, and a constant expression that overflows int would not build.
		/// </summary>
		public const long TB = (long)1024 * (long)1024 * (long)1024 * (long)1024;
		/// <summary>
		/// 1024^3 = 1,073,741,824 would still fit in int. The long casts keep the product in 64-bit
		/// arithmetic, so multiples such as 10 * GB further down stay exact.
		/// </summary>
		public const long GB = (long)1024 * (long)1024 * (long)1024;
		public const long MB = (long)1024 * (long)1024;
		public const long KB = (long)1024;

		/// <summary>
		/// 10 * GB = 10,737,418,240 bytes for the SQL Server limit and 4 * GB = 4,294,967,296 bytes
		/// for the SqlCe limit on the next line. Both are above Int32.MaxValue, which is why they
		/// are long.
		/// </summary>
		public const long SqlServerDbMaxSize_bytes = 10 * GB;
		public const long SqlCeDbMaxSize_bytes = 4 * GB;
		#endregion


		#region Scanning
		/// <summary>
		/// Scan-log history entries are separated by a single newline. Text split on this character
		/// gives one entry per line, so an entry must not contain '\n' itself.
		/// </summary>
		public const char ScanLogHistoryEntrySeparator = '\n';
		#endregion

		#region Job Processors
		/// <summary>
		/// Debug-time location of the analysis job processor. {0} is the directory separator and
		/// {1} the executable name. With '\\' and X.exe the result is
		/// ..\..\..\IncuCyteAnalysisJobProcessor\bin\Debug\X.exe: it climbs three folder levels and
		/// then goes down into that project's debug output folder.
		/// </summary>
		public const string AnalysisJobProcessorRelativeDebugPathFormat = "..{0}..{0}..{0}IncuCyteAnalysisJobProcessor{0}bin{0}Debug{0}{1}";
		/// <summary>
		/// Command line with seven placeholders, {0} to {6}, in this order: session type code,
		/// session descriptor, user, job type, job, job processor and task-IDs file. Only {6} is
		/// wrapped in quotes, so a path with spaces stays one argument. The other values are not
		/// quoted and must not contain spaces.
		/// </summary>
		public const string ArchiveAnalysisJobProcessorArgsFormat = "--SessionTypeCodeID {0} --SessionDescriptor {1} --UserID {2} --JobType {3} --JobID {4} --JobProcessorID {5} --TaskIDsFile \"{6}\"";
		/// <summary>
		/// Same {0} separator and {1} file-name layout as
		/// AnalysisJobProcessorRelativeDebugPathFormat, pointing at the archive job processor's
		/// debug output folder instead.
		/// </summary>
		public const string ArchiveJobProcessorRelativeDebugPathFormat = "..{0}..{0}..{0}IncuCyteArchiveJobProcessor{0}bin{0}Debug{0}{1}";
		/// <summary>
		/// Three placeholders (session descriptor, archive job, user) and a fixed --ReducedPriority
		/// flag, so every command line built from this format carries that flag.
		/// </summary>
		public const string ArchiveGuiJobProcessorArgsFormat = "--SessionDescriptor {0} --ArchiveJobID {1} --UserID {2} --ReducedPriority";
		#endregion Job Processors

		#region Alys Jobs
		public static class Configuration
		{
			public static string CorrectSpecificationErrors = "Correct specification errors.";
		}

		#endregion Alys Jobs

		/// <summary>
		/// Shared colour choices held in plain static fields. An assignment anywhere changes the
		/// colour for every later reader in the process.
		/// </summary>
		public static class IcColors
		{
			public static Color MainChippingColor = Color.Gold;
			public static Color VesselGridCurrentUserRowColor = Color.LightGoldenrodYellow;

			public static class KnownIcColorPairs
			{
				/// <summary>
				/// Each pair takes the back colour first and the font colour second, in the order
				/// of the type's name. That gives white text on the Okay and Error backgrounds and
				/// black text on the Warning background.
				/// </summary>
				public static SnBackColorFontColorPair OkayColor = new SnBackColorFontColorPair(Color.Green, Color.White);
				public static SnBackColorFontColorPair WarningColor = new SnBackColorFontColorPair(Color.Yellow, Color.Black);
				public static SnBackColorFontColorPair ErrorColor = new SnBackColorFontColorPair(Color.FromArgb(0xFF, 0xFF, 0xA, 0x19), Color.White);
			}
		}

		/// <summary>
		/// Image-type labels and channel names. Several descriptions further down are built from
		/// these constants, so changing a base string such as Phases.Phase changes every
		/// description that starts with it.
		/// </summary>
		public static class Images
		{
			public const String Top = "Top";
			public const String Bottom = "Bottom";

			public const String Original = "Original";
			public const String BackgroundSubtracted = "Background Subtracted";
			public const String PreProc = "Preprocessed";

			/// <summary>
			/// The two leading spaces are part of the value. Code that compares text with these
			/// labels must compare the untrimmed strings.
			/// </summary>
			public const String OutsideOfWellIdented = "  Outside of well";
			public const String BackgroundIndented = "  Background";

			/// <summary>
			/// Name, unit label and display colour used for the second metabolism colour outside
			/// Atp. The colour is made from a packed ARGB integer when the class is initialized.
			/// </summary>
			public const String MetabolismColor2NameForNonAtp = "Orange";
			public const String MetabolismColor2UnitsForNonAtp = "OCU";
			public static Color MetabolismColor2DisplayColorForNonAtp = Color.FromArgb(-65536);
			public class MetadataTypes
			{
				public const string GreenImage = "Green Image";
				public const string RedImage = "Red Image";
			}
			public class ImagePyramids
			{
				/// <summary>
				/// A decimation level of 8 used for background images.
				/// </summary>
				public const int BackgroundImageDecemationLevel = 8;
			}

			public static class BrightFields
			{

				/// <summary>
				/// A const alias of Phases.Phase, which is declared further down. Const values do
				/// not depend on declaration order, so this forward reference always holds the same
				/// text as its source.
				/// </summary>
				public const string Phase = Phases.Phase;
				
				public static class WholeObjectBrightField
				{
					public const string FriendlyName = "Whole Spheroid Brightfield";
					/// <summary>
					/// Read-only auto-property set once, when the class is initialized, by joining
					/// the phase label, " + " and the friendly name. The result is "Phase + Whole
					/// Spheroid Brightfield". It reads only consts, so initialization order cannot
					/// affect it.
					/// </summary>
					public static string ImageChannelDescription { get; } = Images.BrightFields.Phase + " + " + IncuCyteConstants.Images.BrightFields.WholeObjectBrightField.FriendlyName;
				}

				public static class InvadingCellBrightField
				{
					public const string FriendlyName = "Invading Cells Brightfield";
					/// <summary>
					/// Built the same way as WholeObjectBrightField, giving "Phase + Invading Cells
					/// Brightfield".
					/// </summary>
					public static string ImageChannelDescription { get; } = Images.BrightFields.Phase + " + " + IncuCyteConstants.Images.BrightFields.InvadingCellBrightField.FriendlyName;

				}


			}

			public static class Phases
			{

				public const string Phase = "Phase";
				public static class BrightFieldSinglePlane
				{
					public const string FriendlyName = "Brightfield";

					/// <summary>
					/// Evaluated once, the first time BrightFieldSinglePlane is used: "Phase" + " +
					/// " + "Brightfield" gives "Phase + Brightfield".
					/// </summary>
					public static string ImageChannelDescription { get; } = Images.Phases.Phase + " + " + IncuCyteConstants.Images.Phases.BrightFieldSinglePlane.FriendlyName;

				}

				public static class BrightFieldZStandardDeviation
				{
					public const string FriendlyName = "Z Standard Deviation";
					
					/// <summary>
					/// Gives "Phase + Z Standard Deviation". BrightFieldZMax and the phase-plane
					/// classes below hold only a friendly name and no composed description.
					/// </summary>
					public static string ImageChannelDescription { get; } = Images.Phases.Phase + " + " + IncuCyteConstants.Images.Phases.BrightFieldZStandardDeviation.FriendlyName;

				}

				public static class Adherent
				{
					public const string CellByCell = "Cell-By-Cell";
					/// <summary>
					/// The member named Confluence holds the text "Cell Boundary". Callers that
					/// read it get that text, not the word in the member's name.
					/// </summary>
					public const string Confluence = "Cell Boundary";
					public const string Seed = "Seed";
				}


				public static class BrightFieldZMax
				{
					public const string FriendlyName = "Z Max";
				}

				public static class PhaseDualPlaneBottom
				{
					public const String FriendlyName = "Phase Bottom";
				}

				public static class PhaseDualPlaneTop
				{
					public const String FriendlyName = "Phase Top";
				}

				public static class PhaseSinglePlane
				{
					/// <summary>
					/// Holds the same text as Phases.Phase but is declared separately, so changing
					/// one does not change the other.
					/// </summary>
					public const string FriendlyName = "Phase";
				}
			}

			public static class Blending
			{
				// Square bleed-in area of 50x50 pixels
				public const Int32 BleedInPixel = 50;
			}

			public static class Means
			{
				public const String Mean = "Mean";
			}

			public static class MegaPixelCount
			{
				/// <summary>
				/// Pixel-count thresholds: 4 * 1024 * 1024 = 4,194,304 and 6 * 1024 * 1024 =
				/// 6,291,456. Both fit in int.
				/// </summary>
				public const int Four = 4 * 1024 * 1024;
				public const int Six = 6 * 1024 * 1024;
			}
		}

		public static class AlysJobs
		{
			public static class BA
			{
				// Manually track these references
				public static String OverlapName = "Overlap";
				public static String OverlapName12 = "Overlap";
				public static String OverlapName123 = "Overlap123";
				public static String OverlapName13 = "Overlap13";
				public static String OverlapName23 = "Overlap23";
			}

			public static class Archives
			{
				public const String GuardName = "IncuCyteArchiveAnalysisJobProcessor";

			}


			#region SSA

			public static class SSA
			{
				/// <summary>
				/// Key-frame interval of 2.
				/// </summary>
				public const Int32 KeyFrameInterval = 2;
			}

			#endregion

		}


		public static class Jobs
		{
			#region First Run Housekeeping

			/// <summary>
			/// Read on every access from SnApplication.CommonAppDataPath instead of being captured
			/// once, so it always reflects what that property currently returns.
			/// </summary>
			public static String LogDirDefault
			{
				get
				{
					return SnApplication.CommonAppDataPath;
				}
			}

			/// <summary>
			/// Picks the log folder by the kind of caller. With a non-null jobProcessorID (any
			/// value, 0 included), sio is passed to SnAssert.NotNull and its logs folder is
			/// returned. With a null ID, sio is ignored and may itself be null, and LogDirDefault
			/// is returned. Example: GetLogDir(null, null) gives the common app-data path, while
			/// GetLogDir(3, sio) gives sio.Folders' logs path.
			/// </summary>
			public static String GetLogDir(Int32? jobProcessorID, Solletra.IncuCyte.IO.SpecialIO sio)
			{
				if (jobProcessorID != null)
				{
					SnAssert.NotNull(sio);
					return sio.Folders.SolletraFilesLogs;
				}
				else
				{
					return IncuCyteConstants.Jobs.LogDirDefault;
				}
			}

			#endregion

		}

		public static class DirPathes
		{
			/// <summary>
			/// Default drive letters and root folders. These static readonly fields are set in
			/// declaration order, so every path must stay below the field it is built from. Placed
			/// above its source, a field would read null, and the concatenation would quietly lose
			/// the drive letter.
			/// </summary>
			public readonly static String ProgSolletraDriveLetterDefault = "C:";
			/// <summary>
			/// With the default drive this gives "C:\ProgSolletra".
			/// </summary>
			public readonly static String ProgSolletraDirDefault = ProgSolletraDriveLetterDefault + System.IO.Path.DirectorySeparatorChar + "ProgSolletra";

			public readonly static String SolletraFilesDriveLetterDefault = "D:";
			/// <summary>
			/// Built the same way as ProgSolletraDirDefault, from the D: letter, the directory
			/// separator and the data folder name.
			/// </summary>
			public readonly static String SolletraFilesDirDefault = SolletraFilesDriveLetterDefault + System.IO.Path.DirectorySeparatorChar + "SolletraFiles";

			/// <summary>
			/// This gives "C:\ProgSolletra\Tools\Configurator".
			/// </summary>
			public readonly static String ConfiguratorPath = System.IO.Path.Combine(ProgSolletraDirDefault, "Tools", "Configurator");
			public readonly static String WebservicePath = @"C:\inetpub\wwwroot\IncuCyteWS";
			/// <summary>
			/// Path.Combine adds a Downloads folder under WebservicePath. WebservicePath is a fixed
			/// verbatim literal on C: and does not follow ProgSolletraDriveLetterDefault.
			/// </summary>
			public readonly static String WebserviceDownloadsPath = System.IO.Path.Combine(WebservicePath, "Downloads");
		}

		public static class PathlessFileNames
		{
			public const string SetupFilesZipErrorLog = "SetupFilesZipErrorLog.txt";
			/// <summary>
			/// Computed on every read from License. Path.GetFileNameWithoutExtension("License.xml")
			/// is "License", so the result is "License.piz". Renaming License renames this file as
			/// well.
			/// </summary>
			public static string LicensePiz { get { return Path.GetFileNameWithoutExtension(License) + ".piz"; } }

			/// <summary>
			/// ArchIncuCyteDB and the IncuCyteDB constant a few lines down hold the same file name.
			/// The members that read DB.*.FileName are const references, so they always match those
			/// definitions.
			/// </summary>
			public const string ArchIncuCyteDB = "IncuCyteDB.sdf";
			/// <summary>
			/// A const may refer to another const even when it is declared later in a nested class,
			/// so this value always equals DB.ArchiveJobDB.FileName, and so does ArchiveJobDB
			/// below.
			/// </summary>
			public const string ArchArchiveJobDB = DB.ArchiveJobDB.FileName;
			public const string Client = "IncuCyte.exe";
			public const string IncuCyteDB = "IncuCyteDB.sdf";
			public const string AlysJobDB = DB.AlysJobDB.FileName;
			public const string AlysJobScanDB = DB.AlysJobScanDB.FileName;
			public const string AlysJobjectDB = DB.AlysJobjectDB.FileName;
			public const string ArchiveJobDB = DB.ArchiveJobDB.FileName;
			public const string DbCheckResults = "DbCheckResults.txt";
			public const string ArchiveDbCheckResults = "ArchiveDbCheckResults.txt";
			public const string AlysJobProcessorExe = "IncuCyteAnalysisJobProcessor.exe";
			public const string ArchiveJobProcessorExe = "IncuCyteArchiveJobProcessor.exe";
			public const string License = "License.xml";
			public const string LicenseSignature = "Signature.txt";
			public const string UpdaterExe = "updater.exe";
			public const string UpdaterConfig = "updater.xml";
			public const string UpdaterLog = "UpdateLog.txt";
			public const string UpdaterLogSummary = "UpdateLogSummary.txt";
			public const string AppWindowsServiceExeConfig = "IncuCyteAppWindowsService.exe.config";
			public static class DigitalSignatures
			{
				/// <summary>
				/// File names only; the key material itself is not held here.
				/// </summary>
				public const String PublicKey = "ZoomPlusPublicKey.xml";
				public const String PrivateKey = "ZoomPlusPrivateKey.xml";
			}            
			public const string Calib = "calib.txt";
			public const string CpuMoboInfo = "CPU_Mobo_Info.txt";
			public const string DeviceDetails = "DevDetails.txt";
			public const string Diagnostics = "Diag.zip";
			public const string IncuCyteBuild = "IncuCyteBuild.txt";
			public const string WatchdogDisableExe = "WatchdogDisable.exe";
			/// <summary>
			/// Reference-data file names. VesselWare comes in .xml, .zip, .piz and .sql forms, and
			/// the VesselWare signature file name has the same text as LicenseSignature above.
			/// </summary>
			public const string ReferenceData_TraysFilename = "Trays.xml";
			public const string ReferenceData_VesselTypesFileName = "VesselTypes.xml";
			public const string ReferenceData_VesselWareFileName = "VesselWare.xml";
			public const string ReferenceData_VesselWareSqlZipFileName = "VesselWare.zip";
			public const string ReferenceData_VesselWareSqlPizFileName = "VesselWare.piz";
			public const string ReferenceData_VesselWareSqlFileName = "VesselWare.sql";
			public const string ReferenceData_VesselWareSignatureFileName = "Signature.txt";
		}
		/// <summary>
		/// Process and service names, none with an .exe extension, unlike the executable names in
		/// PathlessFileNames. SeniorLaunch and ControllerUpdateProcess are mutable static fields;
		/// the rest are const.
		/// </summary>
		public static class ProcessAndServiceNames
		{
			public static String SeniorLaunch = "SrLaunch";
			public static String ControllerUpdateProcess = "updater";
			public const string AlysJobProcessorProcess = "IncuCyteAnalysisJobProcessor";
			public const string ArchiveJobProcessorProcess = "IncuCyteArchiveJobProcessor";
			public const string ClientProcess = "IncuCyte";
			public const string SeniorProcess = "SrControl";
			public const string UsbNicDetectProcess = "USBNICDetect";
			public const string WatchdogDisableProcess = "WatchdogDisable";
			public const string IncuCyteAppWindowsService = "IncuCyteAppWindowsService";
			public const string IncuCyteFirmwareService = "IncuCyteFirmwareService";
			public const string IncuCyteUsbNicDetectService = "IncuCyteUsbNicDetectService";

		}

		#region IIS Share Formats
		/// <summary>
		/// Address templates in which {0} is the host. All of them end in a slash except CalTest,
		/// so a caller that appends a path to CalTest must add the separator itself.
		/// </summary>
		public class IisShareFormats
		{
			public const String Images = @"http://{0}/IncuCyteWS/Images/";
			public const String ImageStacks = @"http://{0}/IncuCyteWS/ImageStacks/";
			public const String Jobs = @"http://{0}/IncuCyteWS/Jobs/";
			public const String PlateMaps = @"http://{0}/IncuCyteWS/PlateMaps/";
			public const String Util = @"http://{0}/IncuCyteWS/Util/";
			public const String ArchiveJobsTemp = @"http://{0}/IncuCyteWS/ArchiveJobsTemp/";
			public const String CalTest = @"http://{0}/IncuCyteWS/Cal";
		}
		#endregion


		public static class UserPrefs
		{
			/// <summary>
			/// Rebuilt on every read. Environment.NewLine is written twice between the two
			/// sentences, leaving one blank line on the current platform.
			/// </summary>
			public static String ResetMessage
			{
				get
				{
					return @"You have started the GUI while holding down Ctrl+Alt+Shift keys so the default GUI user preferences will be used." +
						Environment.NewLine + Environment.NewLine +
						@"Saved preferences still exist and will be used the next time the GUI is start and these keys are not pressed."
					;
				}
			}


			public static class Keys
			{
				public static readonly String ColorBand = "ColorBand";

				/// <summary>
				/// Builds a preference key by passing the pattern {0}.{1}.{2} to
				/// StringExtensions.FormatSafe with ColorBand, the colour name and the
				/// DisplayBlackLevel fragment. For "Green" the key reads
				/// ColorBand.Green.DisplayBlackLevel, so values stored under one spelling of a
				/// colour name are not found under another.
				/// </summary>
				public static String GetColorBandDisplayBlackLevel(String colorName)
				{
					return StringExtensions.FormatSafe("{0}.{1}.{2}", ColorBand, colorName, Partials.DisplayBlackLevel);
				}

				/// <summary>
				/// Same scheme with the DisplayWhiteLevel fragment, for example
				/// ColorBand.Green.DisplayWhiteLevel. The black and white keys for a colour differ
				/// only in the last segment.
				/// </summary>
				public static String GetColorBandDisplayWhiteLevel(String colorName)
				{
					return StringExtensions.FormatSafe("{0}.{1}.{2}", ColorBand, colorName, Partials.DisplayWhiteLevel);
				}

				public static readonly String KeepoutMask = "KeepoutMask";

				//for use by the blender
				public static readonly String MaskBlendMode = "Mask.BlendMode";
				public static readonly String MaskWeight = "Mask.Weight";
				public static readonly String PhaseBrightness = "Phase.Brightness";
				public static readonly String PhaseContrast = "Phase.Contrast";
				public static readonly String PhaseWeight = "Phase.Weight";

				/// <summary>
				/// These two keys end in Key inside the stored text itself, unlike the dotted keys
				/// around them.
				/// </summary>
				public static readonly String VesselNavigationDurationKey = "VesselNavigationDurationKey";
				public static readonly String VesselNavigationOverlapKey = "VesselNavigationOverlapKey";

				/// <summary>
				/// Dotted keys under a GraphImageExport prefix, one each for the file type, size
				/// and folder remembered for graph image exports.
				/// </summary>
				public static readonly string GraphImageExportFileType = "GraphImageExport.FileType";
				public static readonly string GraphImageExportFileSize = "GraphImageExport.FileSize";
				public static readonly string GraphImageExportFolder = "GraphImageExport.Folder";

				/// <summary>
				/// Key fragments that other code joins into full preference keys, as
				/// GetColorBandDisplayBlackLevel does. Most follow an Area.Subject form. The last
				/// group names the parts of a colour or mask setting, and the first two of those
				/// are the ones this class itself joins onto ColorBand keys.
				/// </summary>
				public static class Partials
				{
					public static readonly String SearchImageCollections = "Search.ImageCollections";
					public static readonly String SearchProcDefs = "Search.ProcDefs";
					public static readonly String ScheduleProcDefs = "Schedule.ProcDefs";
					public static readonly String LaunchAnalysisProcDefs = "Analysis.ProcDefs";
					public static readonly String ApplyMetricsToProcDefs = "ApplyMetricsToProcDefs";
					public static readonly String LaunchAnalysisGatingProcDefs = "AnalysisGating.ProcDefs";

					public static readonly String OpenEditProcDefs = "Edit.ProcDefs";
					public static readonly String SearchAlysJobs = "Search.AlysJobs";
					public static readonly String SearchVessels = "Search.Vessels";
					public static readonly String SelectVessels = "Select.Vessels";

					public static readonly String ArchivesVessels = "Archives.Vessels";
					public static readonly String ArchivesArchives = "Archives.Archives";
					/// <summary>
					/// Extends ArchivesArchives with a .Vessels segment. Keys that share a prefix
					/// like this must still be distinct in full.
					/// </summary>
					public static readonly String VesselsInArchives = "Archives.Archives.Vessels";
					public static readonly String DeleteVessels = "Admin.Delete";

					public static readonly String VesselViewAlysJobs = "VesselView.AlysJobs";

					public static readonly String AlysJobsStatusGrid = "AlysJobsStatusGrid";
					public static readonly String ArchJobsStatusGrid = "ArchJobsStatusGrid";
					public static readonly String ViewVesselsGrid = "View.Vessels";
					public static readonly String ViewJobsGrid = "View.Jobs";
					public static readonly String ViewSubJobsGrid = "View.SubJobs";
					public static readonly String ScheduleVesselTypesGrid = "Schedule.VesselTypes";
					public static readonly String ScheduleVesselsGrid = "Schedule.Vessels";

					public static readonly String ColorWeight = "Weight";
					public static readonly String MaskTypeColor = "Color";
					public static readonly String MaskTypeOutlines = "Outlines";
					public static readonly String MaskTypeOutlineWidth = "OutlineWidth";
					public static readonly String KeepoutValue = "KeepoutValue";
					public static readonly String DisplayBlackLevel = "DisplayBlackLevel";
					public static readonly String DisplayWhiteLevel = "DisplayWhiteLevel";
				}
			}
		}

		/// <summary>
		/// Blender
		/// </summary>
		public static class Blender
		{
			#region Constraints
			public static String ImageNotFoundText = "NO IMAGE";
			public static class Constraints
			{
				/// <summary>
				/// The blender can handle a maximum of 11 mask channels and 8 color channels.
				/// </summary>
				public const Int32 MaxBlenderMaskImageCount = 11;
				public const Int32 MaxBlenderColorImageCount = 8;
			}
			
			#endregion

			#region Thresholds
			public static class Thresholds
			{
				/// <summary>
				/// If the total area of all the images shown in the blender is more than this amount,
				/// strip mode is used to limit memory usage.
				/// </summary>
				public const Int32 StripModePixelCount = 25000000 / 4;
			}
			#endregion Thresholds
		}

		public static class Thresholds
		{
			#region Fiji

			/// <summary>
			/// Images larger than this are slow to work with during parameter fine-tuning
			/// and when viewing vessels.
			/// </summary>
			public const Int32 ImagePixelsLimitToViewVessel = 6 * 1024 * 1024;

			#endregion

			#region Images


			/// <summary>
			/// Re-evaluated on every read: 0 in console mode, otherwise the Medium cache free-disk
			/// percentage, 10.
			/// </summary>
			public static Single SecureSystemPerformanceReservedMemoryPercentage
			{
				get
				{
					if (IncuCyteZoomConsoleMode.IsZoomConsoleMode)
					{
						return 0.0f;
					}
					else
					{
						return LocalCacheSettingMed_AllowedDiskPercentFree;
					}
				}
			}
			/// <summary>
			/// Picks a byte budget by process bitness first. A 32-bit process gets 1536 * 1024 *
			/// 1024 = 1,610,612,736 bytes whatever the mode. A 64-bit process gets 6144 * 1024 *
			/// 1024 = 6,442,450,944 bytes in console mode and 0 otherwise. The ulong casts keep the
			/// larger product out of 32-bit arithmetic, where it would overflow.
			/// </summary>
			public static UInt64 SecureSystemPerformanceAvailableProcessMemory
			{
				get
				{
					bool is32Bit = IcUtil.Is32BitProcess;
					if (is32Bit)
					{
						//1.5 GB
						return (ulong)1536 * (ulong)1024 * (ulong)1024;
					}
					else
					{
						if (IncuCyteZoomConsoleMode.IsZoomConsoleMode)
						{
							// 6GB
							return (ulong)6144 * (ulong)1024 * (ulong)1024;
						}
						else
						{
							return 0;
						}
					}
				}
			}

			/// <summary>
			/// Images at or above this size are considered "big images", that is, they are potentially
			/// problematic when performing certain expensive operations.
			/// </summary>
			public const Int32 IsBigImageSizeThreshold = ImagePixelsLimitToViewVessel;


			/// <summary>
			/// Width 1920 by height 1200, that is 2,304,000 pixels. Size is a struct, so each read
			/// copies it.
			/// </summary>
			public static System.Drawing.Size LargeExportImageThreshold = new System.Drawing.Size(1920, 1200);

			#endregion Images
		}

		#region Image MarkingProperties


		public static class ImageMarking
		{
			#region Constants
			/// <summary>
			/// Bounds for label size: at least 2 and at most 7.
			/// </summary>
			public const Int32 MaxLabelSize = 7;
			public const Int32 MinLabelSize = 2;

			// Show this message if under the passed wells, none of the processes are selected from the left panel
			public const String DefaultImageMarkOverlayMessage = "Select either the Counting or Printing mark option to add image marks";

			public const float MinimumWellVesselGrowthAreaForPrintingMarks = 25f;

			/// <summary>
			/// Returns a new one-element array on every read, so callers may change their copy
			/// without affecting anyone else. NewGroupName is read at call time, so its later
			/// declaration is not a problem, and reassigning it changes which name is reserved.
			/// </summary>
			public static string[] ReservedGroupNames
			{
				get
				{
					return new string[] { ImageMarking.NewGroupName };
				}
			}
			#endregion Constants

			#region Printing Marks
			public static Color SelectedPrintingMarkColor = Color.LightBlue;
			public static Color DefaultPrintingMarkColor = Color.PaleGoldenrod;
			/// <summary>
			/// Default pin color of mirrored printing marks.
			/// </summary>
			public static Color PinMainColor = Color.PaleGoldenrod;
			public static Color SelectedCountingMarkColor = Color.LightBlue;
			#endregion Printing Marks

			#region Counting Marks

			public static String DefaultGroupName = "Group #1";
			public static Color DefaultImageMarkGroupColor = Color.Blue;

			/// <summary>
			/// Colour list for counting-mark groups, 23 entries built when the class is
			/// initialized. The array object is shared by every caller, so writing into it changes
			/// the colours everyone else sees.
			/// </summary>
			public static Color[] DefaultGroupColors = new Color[]
			{
				Color.FromArgb(255, 128, 0, 0),
				Color.FromArgb(255, 205, 0, 0),
				Color.FromArgb(255, 255, 106, 106),
				Color.FromArgb(255, 139, 37, 0),
				Color.FromArgb(255, 237, 145, 33),
				Color.FromArgb(255, 255, 185, 15),
				Color.FromArgb(255, 255, 255, 0),
				Color.FromArgb(255, 179, 238, 58),
				Color.FromArgb(255, 107, 142, 35),
				Color.FromArgb(255, 48, 128, 20),
				Color.FromArgb(255, 0, 238, 0),
				Color.FromArgb(255, 0, 201, 87),
				Color.FromArgb(255, 0, 250, 154),
				Color.FromArgb(255, 3, 168, 158),
				Color.FromArgb(255, 0, 128, 128), 
				Color.FromArgb(255, 0, 255, 255),
				Color.FromArgb(255, 51, 161, 201),
				Color.FromArgb(255, 28, 134, 208),
				Color.FromArgb(255, 72, 118, 255),
				Color.FromArgb(255, 0, 0, 238),
				Color.FromArgb(255, 145, 44, 238),
				Color.FromArgb(255, 255, 0, 255),
				Color.FromArgb(255, 255, 110, 180),
			};

			public static System.Drawing.Color OverlayFontColor = System.Drawing.Color.PaleGoldenrod;

			public static String SampleGroupName = "Sample Group";
			public static String NewGroupName = "New Group";

			/// <summary>
			/// 30 * 10 = 300 seconds, five minutes.
			/// </summary>
			public static Single DefaultObjectiveChangeTimeAllowence_sec = 30 * 10;

			public static Color DefaultPOIColor = Color.FromArgb(255, 79, 129, 189);
			
			public const decimal DefaultNavigationOverlap = 15;
			public const decimal DefaultNavigationDuration = 3;

			#endregion Counting Marks

		}


		#endregion Image MarkingProperties

		#region Comparers

		/// <summary>
		/// Comparison helpers: one string comparison method plus comparer instances for trays and
		/// vessel types. Each comparer is created on first use and then reused.
		/// </summary>
		public static class Comparers
		{
			#region Alpha Numeric Names
			/// <summary>
			/// Puts numeric names before all other names, compares numeric names by value, and
			/// compares everything else with String.CompareTo. Both inputs are first tested with
			/// Double.TryParse using NumberStyles.Integer and the current culture, which allows
			/// surrounding white space and a leading sign but no decimal point. Examples: ("9",
			/// "10") gives -1 although "10" comes first as text; ("A", "3") gives 1; ("1.5", "2")
			/// gives 1, because "1.5" is not numeric and so falls after any number.
			/// </summary>
			public static Int32 AlphaNumericCompare(String x, String y)
			{
				// x must be non-null: TryParse reports false for null, which sends a null x to the
				// x.CompareTo(y) call at the end.
				Boolean isXNum = IsNumeric(x, System.Globalization.NumberStyles.Integer);
				Boolean isYNum = IsNumeric(y, System.Globalization.NumberStyles.Integer);

				if (isXNum == true && isYNum == false)
					return -1;
				else if ((isXNum == false) && (isYNum == true))
					return 1;
				else if ((isXNum == true) && (isYNum == true))
				{
					// Parsed as Double rather than Int32, so digit strings longer than Int32
					// allows still compare by size. The style and culture match the IsNumeric
					// test, so Parse accepts anything that test accepted. Past about 15
					// significant digits a double loses precision, so two long numbers that differ
					// only in their last digits can compare as 0.
					Double iX = Double.Parse(x, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.CurrentCulture);
					Double iY = Double.Parse(y, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.CurrentCulture);
					// The sign of the difference decides the result: positive gives 1, negative
					// gives -1. Equal values give 0 even when the text differs, as with "007" and
					// "7".
					if ((iX - iY) > 0)
						return 1;
					else
					{
						if ((iX - iY) < 0)
							return -1;
						return 0;
					}
				}
				else
					return x.CompareTo(y);
			}
			/// <summary>
			/// Returns only whether parsing succeeded and discards the parsed value. Null or empty
			/// input returns false.
			/// </summary>
			private static Boolean IsNumeric(String val, System.Globalization.NumberStyles NumberStyle)
			{
				Double result;
				return Double.TryParse(val, NumberStyle, System.Globalization.CultureInfo.CurrentCulture, out result);
			}
			#endregion Alpha Numeric Names

			public static class Trays
			{
				/// <summary>
				/// Cache for ByName. It stays null until the first read.
				/// </summary>
				private static Models.Domain.VesselWares.CompareTrayByName _ByName;
				/// <summary>
				/// Builds the comparer the first time the cache field is null and returns that same
				/// instance on every later read.
				/// </summary>
				public static Models.Domain.VesselWares.CompareTrayByName ByName
				{
					get
					{
						if (_ByName == null)
						{
							_ByName = new Models.Domain.VesselWares.CompareTrayByName();
						}
						return _ByName;
					}
				}
			}

			public static class VesselTypes
			{
				/// <summary>
				/// Separate cache for the vessel-type name comparer, filled on the first read of
				/// ByName.
				/// </summary>
				private static Models.Domain.VesselWares.CompareVesselTypeByName _ByName;

				public static Models.Domain.VesselWares.CompareVesselTypeByName ByName
				{
					get
					{
						if (_ByName == null)
						{
							_ByName = new Models.Domain.VesselWares.CompareVesselTypeByName();
						}
						return _ByName;
					}
				}
			
				/// <summary>
				/// Cache for the second vessel-type comparer, which is a
				/// CompareVesselTypeByTypeThenBySizeInSectors instance.
				/// </summary>
				private static Models.Domain.VesselWares.CompareVesselTypeByTypeThenBySizeInSectors _ByTypeThenBySwellCount;

				/// <summary>
				/// Same lazy pattern as ByName: the instance is built on first read and reused
				/// afterwards.
				/// </summary>
				public static Models.Domain.VesselWares.CompareVesselTypeByTypeThenBySizeInSectors ByTypeThenBySwellCount
				{
					get
					{
						if (_ByTypeThenBySwellCount == null)
						{
							_ByTypeThenBySwellCount = new Models.Domain.VesselWares.CompareVesselTypeByTypeThenBySizeInSectors();
						}
						return _ByTypeThenBySwellCount;
					}
				}
			}
		}

		#endregion

		#region Update CPP Libries

		/// <summary>
		/// Constants used by the controller software updater.
		/// </summary>
		public static class ControllerUpdateActions
		{
			/// <summary>
			/// Maps updater display names to version strings. It is built once when the class is
			/// initialized; readonly fixes only the dictionary reference, not its entries.
			/// </summary>
			public readonly static Dictionary<String, String> SpecialUpdaters = new Dictionary<string, string>() { { "IncuCyte ZOOM Controller MegaRAID 8.00", "8.00.05.01" } , { "IncuCyte ZOOM Controller APC PowerChute 3.0", "3.0.2.0" } };

			public readonly static String NotControllerWithFormat = "{0} can only be run on an \"IncuCyte Controller\".";
			/// <summary>
			/// Built once from NotControllerWithFormat, with "This updater" as the {0} argument.
			/// NotControllerWithFormat must stay declared above this field, or it would still be
			/// null when this field is initialized.
			/// </summary>
			public readonly static String NotController = StringExtensions.FormatSafe(NotControllerWithFormat, "This updater");

			public readonly static String InvalidVersion = "The IncuCyte software update could not be completed because your are either" + Environment.NewLine
					+ "     (A) applying a revision without first updating to the base version, or" + Environment.NewLine
					+ "     (B) trying to downgrade the device to an earlier version." + Environment.NewLine
					+ "Both of these operations are prohibited." + Environment.NewLine + Environment.NewLine
					+ "Please contact Solletra Support for help with device software updates."

				;

			public readonly static String InvalidLicense = "The IncuCyte software update could not be completed because it falls outside the coverage period specified by the software license on the device." + Environment.NewLine + Environment.NewLine
				+ "Please contact Solletra Support to renew your software license. You will need to repeat the update after loading a valid license onto the device."
				;

			#region warn user of specific update result

			/// <summary>
			/// Two placeholders: {0} is the action and {1} the current device status, each placed
			/// inside single quotes.
			/// </summary>
			public static String UpdateSoftwareNotAllowedFormatString = "'{0}' is not allowed while the device status is '{1}'.";
			#endregion warn user of specific update result
			/// <summary>
			/// 1000 * 5 = 5000 ms.
			/// </summary>
			public static Int32 ServiceShutdownWait_ms = 1000 * 5;
		}

		#endregion Update CPP Libraries
		#region File and Directory

		public static class DirectoryAndFileBrowsing
		{
			/// <summary>
			/// Resolved once, for the user running the process, when this class is first used. The
			/// input and output defaults both point to the same Desktop folder.
			/// </summary>
			public static readonly String DefaultInputDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

			public static readonly String DefaultOutputDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
		}
		
		#endregion File and Directory

		#region Console Mode
		public static class ZoomConsoleMode
		{
			#region Windows
			public const string Title = "IncuCyte Console Mode";

			/// <summary>
			/// The doubled backslash is a C# escape, so the value at run time has a single
			/// backslash after C:.
			/// </summary>
			public const string GuiDirectory = "C:\\ProgSolletraGUI";
			public const string WindowsSpecifiedUsername = "ZoomUser";
			public const string WindowsExemptUsername = "servicetech";
			/// <summary>
			/// Rebuilt on every read so it names the current Environment.MachineName. Each
			/// AppendLine adds Environment.NewLine, the last line included.
			/// </summary>
			public static string InformationText
			{
				get
				{
					System.Text.StringBuilder infoBuilder = new System.Text.StringBuilder();

					infoBuilder.AppendLine("IMPORTANT:");
					infoBuilder.AppendLine("Because you are running the IncuCyte GUI on the instrument controller " + System.Environment.MachineName + ",");
					infoBuilder.AppendLine("computing resources must be shared between the GUI and the instrument.");
					infoBuilder.AppendLine("To avoid the disruption of important instrument activities like Scanning and Analysis Processing,");
					infoBuilder.AppendLine("some restrictions have been placed on this GUI:");
					infoBuilder.AppendLine("  • A limited number of these can be open at a time:");
					infoBuilder.AppendLine("    o Vessel Views");
					infoBuilder.AppendLine("    o Analyses");
					infoBuilder.AppendLine("    o Analysis Definition Editors");
					infoBuilder.AppendLine("  • No Movie or Image Set Export");
					infoBuilder.AppendLine("  • No archiving to \"My Computer\"");
					infoBuilder.AppendLine("  • Restricted file system access");
					infoBuilder.AppendLine("    o You should not save or export to the C: or D: drives");

					return infoBuilder.ToString();
				}
			}

			/// <summary>
			/// Follows the console-mode flag: true in console mode, false otherwise.
			/// </summary>
			public static bool PreventDoubleStart
			{
				get
				{
					if (IncuCyteZoomConsoleMode.IsZoomConsoleMode)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}

			/// <summary>
			/// Starts with a sentence that names this machine. When WindowsAutomaticLogOff is true
			/// it adds two newlines and a log-off notice, so the text also depends on the
			/// administrator and developer-machine checks that property makes.
			/// </summary>
			public static string DoubleStartMessage
			{
				get
				{
					String messageToUser = StringExtensions.FormatSafe("The IncuCyte User Interface cannot be launched. Only one User Interface can run at a time on {0}.", System.Environment.MachineName);

					if (WindowsAutomaticLogOff == true)
					{
						messageToUser += StringExtensions.FormatSafe("{0}{0}You will be logged off after you click \"OK\".", System.Environment.NewLine);
					}
					return messageToUser;
				}
			}

			/// <summary>
			/// Collects process names to end at startup and returns null, not an empty array, when
			/// there are none. WindowsNoTaskbarMode returns false, so the list stays empty and the
			/// result is null; callers must check for null.
			/// </summary>
			public static string[] KillProcessesAtStartup
			{
				get
				{

					List<string> toKill = new List<string>();

					if (WindowsNoTaskbarMode)
					{
						toKill.Add("explorer.exe");
					}

					if (toKill.Count > 0)
					{
						return toKill.ToArray();
					}
					else
					{
						return null;
					}
				}
			}

			/// <summary>
			/// In console mode, builds a path from the executing assembly's folder, a Dlls
			/// subfolder and a relative image path. Path.Combine keeps the backslashes inside the
			/// last segment as given. Outside console mode it returns null.
			/// </summary>
			public static string WindowsEnforcedWallpaper
			{
				get
				{
					if (IncuCyteZoomConsoleMode.IsZoomConsoleMode)
					{
						return Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), @"Dlls", @"Other\IncuCyte\IncuCyteConsoleModeWallpaper.jpg");
					}
					else
					{
						return null;
					}
				}
			}

			/// <summary>
			/// Black in console mode and null otherwise. The nullable type lets callers tell the
			/// absence of a colour from a real colour.
			/// </summary>
			public static Color? WindowsEnforcedWallpaperBackColor
			{
				get
				{
					if (IncuCyteZoomConsoleMode.IsZoomConsoleMode)
					{
						return Color.Black;
					}
					else
					{
						return null;
					}
				}
			}

			/// <summary>
			/// Compared without regard to case by lowering both sides. It is evaluated once, when
			/// the class is initialized, and keeps that result for the life of the process.
			/// </summary>
			public readonly static Boolean WindowsIsSpecifiedUser = Environment.UserName.ToLower() == WindowsSpecifiedUsername.ToLower();


			/// <summary>
			/// Public cache for WindowsUserIsMemberOfAdministrators. Null means not yet determined,
			/// and setting it back to null makes the next read check again.
			/// </summary>
			public static Boolean? _WindowsBelongsToAdministrators = null;

			/// <summary>
			/// Fills the cache on the first read. The specified console user is taken to be a
			/// non-administrator without asking the OS; any other user is checked through
			/// WinOS.IsMemberOfAdministrators. Later reads return the cached value.
			/// </summary>
			public static Boolean? WindowsUserIsMemberOfAdministrators
			{
				get
				{
					if (_WindowsBelongsToAdministrators.HasValue == false)
					{
						if (WindowsIsSpecifiedUser == true)
						{
							_WindowsBelongsToAdministrators = false;
						}
						else
						{
							_WindowsBelongsToAdministrators = new Solletra.OSes.Windows.WinOS().IsMemberOfAdministrators();
						}
					}
					return _WindowsBelongsToAdministrators;
				}
			}

			/// <summary>
			/// True only when all three conditions hold: console mode is on, the user is not known
			/// to be an administrator, and SnDev.IsDeveloperMachine() returns false. A null
			/// membership counts as not a member because of GetValueOrDefault. Any other
			/// combination returns false.
			/// </summary>
			public static Boolean WindowsAutomaticLogOff
			{
				get
				{
					if (IncuCyteZoomConsoleMode.IsZoomConsoleMode)
					{
						// Do not log off someone who has the Windows Administrator role. They need to do work.
						if (WindowsUserIsMemberOfAdministrators.GetValueOrDefault() == false)
						{
							if (SnDev.IsDeveloperMachine() == false)
							{
								return true;
							}
						}
					}
					return false;
				}
			}

			/// <summary>
			/// ShowOpenWindowsForm, WindowsNoTaskbarMode and WindowsHijackDesktop return false in
			/// every mode, and the two window-title lists below return null.
			/// </summary>
			public static Boolean ShowOpenWindowsForm
			{
				get
				{
					return false;
				}
			}

			public static Boolean WindowsNoTaskbarMode
			{
				get
				{
					return false;
				}
			}

			public static Boolean WindowsHijackDesktop
			{
				get
				{
					return false;
				}
			}

			public static String[] SuppressWindowsByTitle
			{
				get
				{
					return null;
				}
			}

			public static String[] CloseWindowsByTitle
			{
				get
				{
					return null;
				}
			}
			#endregion Windows

			#region Files and Directories

			/// <summary>
			/// In console mode, a new two-element array with the C and D drive roots on every read.
			/// Outside console mode it returns null, so callers must check for null before
			/// searching it.
			/// </summary>
			public static string[] ExcludedInputDriveNames
			{
				get
				{
					if (IncuCyteZoomConsoleMode.IsZoomConsoleMode)
					{
						return new String[] { CDriveName, DDriveName };
					}
					else
					{
						return null;
					}
				}
			}
			/// <summary>
			/// Same rule and values as ExcludedInputDriveNames, but built as a separate array on
			/// each read.
			/// </summary>
			public static String[] ExcludedOutputDriveNames
			{
				get
				{
					if (IncuCyteZoomConsoleMode.IsZoomConsoleMode)
					{
						return new String[] { CDriveName, DDriveName };
					}
					else
					{
						return null;
					}
				}
			}

			#endregion Files and Directories

		}
		#endregion Console Mode
		#region Hacks
		/// <summary>
		/// Do not develop against code in this class.
		/// </summary>
		
		public static class HACKS
		{
			// constant for data location to allow version of DB to be created for an instrument with a D drive
			public const int DRootDir_DataLocationID = 1;
		}
		
		#endregion Hacks

		#region DeepView

		public static class DeepView
		{
			/// <summary>
			/// Packed-mode spacing factors: 0.025 between images inside a well and 0.1 between
			/// wells. The three-argument FromArgb on the background colour sets alpha to 255.
			/// </summary>
			public const float PackedModeIntraWellImageSpacingFactor = 0.025f;
			public const float PackedModeWellSpacingFactor = 0.1f;
			public static Color PackedModeBackgroundColor = Color.FromArgb(0x07, 0x28, 0x40);
			public static Color MetricOverlayDefaultColor = Color.White;
			/// <summary>
			/// The default maximum is defined as the minimum plus 1, which is -100, so it moves
			/// with any change to the minimum.
			/// </summary>
			public const int ColorAutoscaleRangeDefaultMin = -101;
			public const int ColorAutoscaleRangeDefaultMax = (ColorAutoscaleRangeDefaultMin + 1);

			#region Color settings for "Dynamic View" controls
			public static class DvBlenderControls
			{
				public static Color ControlBackground = Color.FromArgb(0x33, 0x38, 0x3B);
				public static Color ControlForeGround = Color.LightGray;
				public static Color ControlLiveElements = Color.White;
				/// <summary>
				/// The font family and both fonts are single shared instances created when the
				/// class is initialized. They are disposable, so a caller that disposes one breaks
				/// every other user of the same object. The two fonts are built from
				/// ControlFontFamily, which must stay declared above them. 12 and 10 are em sizes
				/// in points, the Font constructor's default unit.
				/// </summary>
				public static FontFamily ControlFontFamily = new FontFamily("Arial");
				public static Font HeaderFont = new Font(ControlFontFamily, 12);
				public static Font ControlFont = new Font(ControlFontFamily, 10);
				public static String SubtractBackgroundTerminology = "Subtract Background";
				public static String CorrectedTerminology = "Corrected";
				#region Tool Tips
				public static class ToolTips
				{
					public static String HideButton = "Collapse Menu";
					/// <summary>
					/// The text begins with a space, as ToolsButtonOrAccordionElement does, and
					/// BlenderButtonOrAccordionElement ends with one; these spaces are part of the
					/// values.
					/// </summary>
					public static String ColorMinMax = " Color intensities with a value >= Max are displayed at full brightness, and values <= Min are set to black.  All others are mapped linearly to a display value between black and full brightness.";
					public static String BlenderButtonOrAccordionElement = "Image Layers ";
					public static String TimeTreeButtonOrAccordionElement = "Vessel Scan Times";
					public static String ToolsButtonOrAccordionElement = " Tools";
					public static String ExpandButton = "Expand Menu";
					public static String CollapseAccordion = "Collapse Menu";
					/// <summary>
					/// One placeholder: {0} is the channel name, so "Green" gives "View Green Image
					/// Channel".
					/// </summary>
					public static String ChannelCheckBase = "View {0} Image Channel";
					#region Mask related
					public static String BlendMode = "Either Blend masks with image channels or use Overlay to cover them";
					public static String AutoscaleMode = "When Autoscale is used for color images, either treat each Well independently or use Vessel-wide Autoscale";
					public static String MaskOutlineWidth = "When Outlines are On, this controls their thickness";
					public static String MaskOutlines = "When On, only the outlines of masked objects are displayed";
					public static String MaskColor = "Click to change the mask color";
					#endregion Mask related                    

					#region Phase related
					public static String PhaseContrast = "Adjust the displayed contrast of this image channel";
					public static String PhaseBrightness = "Adjust the displayed brightness of this image channel";
					#endregion Phase related
					public static String Labels = "View well labels while panning and zooming";
					public static String PackedMode = "Remove the dead space between wells to optimize the viewing area";
					public static String ShowLegend = "Show or Hide the legend";
					public static String MeasureTool = "Measure image features";
					public static String ColorMapScale = "Show or Hide the color scale";
				}

				#endregion Tool Tips
			}
			#endregion Color settings for "Dynamic View" controls
		}

		#endregion

		#region Calibration Tests


		public class CalTest
		{
			public const int CubeColorWavelength = int.MinValue;

			public CalTest() { }

			public class ImageSiteIdentifiers
			{
				public ImageSiteIdentifiers() { }
				public static string AmbientSlopeSiteIdentifier = "Ambient Slope";
				public static string AmbientInterceptIdentifier = "Ambient Intercept";
				public static string SmoothedIdentifier = "Illumination (Smoothed)";

			}


			/// <summary>
			/// Default display scaling as min/max pairs in calibrated units: smoothed colour 0.5 to
			/// 1, ambient intercept 5 to 10, ambient slope 0 to 1, and the general default 0 to 2.
			/// </summary>
			public class Scaling
			{
				/// <summary>
				/// Upper limit of red and green default color range, calibrated units
				/// </summary>
				public const Single SmoothedColorMax = 1;

				/// <summary>
				/// Lower limit of red and green default scaling, calibrated units
				/// </summary>
				public const Single SmoothedColorMin = 0.5F;

				/// <summary>
				/// Default scaling for ambient intercept image, calibrated units
				/// </summary>
				public const Single AmbInterceptMin = 5;
				public const Single AmbInterceptMax = 10;

				/// <summary>
				/// Default scaling for ambient slope image
				/// </summary>
				public const Single AmbSlopeMin = 0;
				public const Single AmbSlopeMax = 1.0F;

				/// <summary>
				/// Upper limit of default scaling, calibrated units
				/// </summary>
				public const float DefaultColorMax = 2;

				/// <summary>
				/// Lower limit of default scaling, calibrated units
				/// </summary>
				public const float DefaultColorMin = 0;
				public const float FlrLowImageThreshold = 0.0030f;
				public const float FlrHighImageThreshold = 0.997f;


			}
		}
		#endregion Calibration Tests

		#region CalTestStrings
		/// <summary>
		/// Text for three calibration setups: StandardFull, StandardLimited and Automation. Each
		/// exposes the same five member names, so a caller can pick one set and read the same
		/// members from it.
		/// </summary>
		public static class CalTestStrings
		{
			#region StandardFull
			public static class StandardFull
			{
				#region Body Text                

				public const String AllTestsSpatialDescriptor = "Front, Middle and Rear Spatial Calibrations";
				public const String AllTestsTrayDescriptor = "A loaded Solletra Bioscience Fluorescence Calibration Slide must be placed in the slot at the top of the front Calibration Tray.";

				/// <summary>
				/// Body text for Spatial Cal
				/// </summary>
				public static String SpatialCalBodyText
				{
					get
					{
						// Builds the text again on every read. Each AppendLine ends its line with
						// Environment.NewLine, and the calls without an argument insert blank
						// lines.
						System.Text.StringBuilder spatialCalBuilder = new System.Text.StringBuilder();

						spatialCalBuilder.AppendLine("Spatial Calibration requires a Calibration tray loaded into a specific location in the IncuCyte drawer.  Please verify that:");
						spatialCalBuilder.AppendLine();
						spatialCalBuilder.AppendLine("   •  The Calibration tray is placed in the drawer.");
						spatialCalBuilder.AppendLine("   •  The Tray Position below matches the physical Calibration tray position in the drawer.");
						return spatialCalBuilder.ToString();
					}
				}
				/// <summary>
				/// Body text for FLR Cal
				/// </summary>
				public static String FlrCalBodyText
				{
					get
					{
						System.Text.StringBuilder flrCalBuilder = new System.Text.StringBuilder();

						// Ends with an AppendLine() call that has no argument, so the returned
						// text finishes with a blank line, unlike SpatialCalBodyText above.
						flrCalBuilder.AppendLine("The Fluorescence Calibration uses a Calibration Tray populated with an Solletra BioScience Fluorescence Calibration Slide.  Please verify that:");
						flrCalBuilder.AppendLine();
						flrCalBuilder.AppendLine("   •  The Calibration Tray is placed in the front position.");
						flrCalBuilder.AppendLine("   •  An Solletra BioScience Fluorescence Calibration Slide is placed in the slot at the top.");
						flrCalBuilder.AppendLine();

						return flrCalBuilder.ToString();
					}
				}
				/// <summary>
				/// Body text for Optics
				/// </summary>
				public static String OpticsCalBodyText
				{
					get
					{
						System.Text.StringBuilder optCalBuilder = new System.Text.StringBuilder();
						optCalBuilder.AppendLine("The Optics Test uses a Calibration Tray populated with an Solletra BioScience Fluorescence Calibration Slide.  Please verify that:");
						optCalBuilder.AppendLine();
						optCalBuilder.AppendLine("   •  The Calibration Tray is placed in the front position.");
						optCalBuilder.AppendLine("   •  An Solletra BioScience Fluorescence Calibration Slide (loaded or dry) is placed in the slot at the top.");
						optCalBuilder.AppendLine();

						return optCalBuilder.ToString();
					}
				}

				#endregion Body Text 
			}
			#endregion StandardFull
			#region StandardLimited
			/// <summary>
			/// Its fluorescence and optics texts are static fields copied from StandardFull's
			/// properties when this class is first used. Unlike StandardFull, they are built once
			/// and then kept.
			/// </summary>
			public static class StandardLimited
			{
				#region Body Text                

				public const String AllTestsSpatialDescriptor = "Spatial Calibration";
				public const String AllTestsTrayDescriptor = "A loaded Solletra BioScience Fluorescence Calibration Slide must be placed in the slot at the top of the Calibration Tray in the front position.";

				/// <summary>
				/// Body text for Spatial Cal
				/// </summary>
				public static String SpatialCalBodyText
				{
					get
					{
						System.Text.StringBuilder spatialCalBuilder = new System.Text.StringBuilder();

						spatialCalBuilder.AppendLine("Spatial Calibration requires a Calibration Tray loaded into the front position in the IncuCyte drawer.");
						spatialCalBuilder.AppendLine();
						spatialCalBuilder.AppendLine("Please verify that the Calibration Tray is placed in the drawer.");
						return spatialCalBuilder.ToString();
					}
				}
				/// <summary>
				/// Body text for FLR Cal
				/// </summary>
				public static String FlrCalBodyText = IncuCyteConstants.CalTestStrings.StandardFull.FlrCalBodyText;
				/// <summary>
				/// Body text for Optics
				/// </summary>
				public static String OpticsCalBodyText = IncuCyteConstants.CalTestStrings.StandardFull.OpticsCalBodyText;

				#endregion Body Text 
			}
			#endregion StandardLimited
			#region Automation
			public static class Automation
			{
				#region Body Text                

				public const String AllTestsSpatialDescriptor = "Spatial Calibrations";
				public const String AllTestsTrayDescriptor = @"A loaded Solletra BioScience Fluorescence Calibration Slide must be placed in the slot in the existing Automation Tray.";


				/// <summary>
				/// Body text for Spatial Cal
				/// </summary>
				public static String SpatialCalBodyText
				{
					get
					{ 
						// Returns a literal with no trailing newline, unlike the texts built with
						// StringBuilder.
						return "Spatial Calibration uses the existing Automation Tray.";
					}
				}
				/// <summary>
				/// Body text for FLR Cal
				/// </summary>
				public static String FlrCalBodyText
				{
					get
					{ 
						System.Text.StringBuilder flrCalBuilder = new System.Text.StringBuilder();

						flrCalBuilder.AppendLine("The Fluorescence Calibration uses the existing Automation Tray populated with an Solletra BioScience Fluorescence Calibration Slide.");
						flrCalBuilder.AppendLine();
						flrCalBuilder.AppendLine("Please verify that the calibration slide is placed in the slot in the tray.");

						return flrCalBuilder.ToString();
					}
				}
				/// <summary>
				/// Body text for Optics
				/// </summary>
				public static String OpticsCalBodyText
				{
					get
					{
						System.Text.StringBuilder optCalBuilder = new System.Text.StringBuilder();

						optCalBuilder.AppendLine("The Optics Test uses the existing Automation Tray populated with an Solletra BioScience Fluorescence Calibration Slide.");
						optCalBuilder.AppendLine();
						optCalBuilder.AppendLine("Please verify that the calibration slide (loaded or dry) is placed in the slot in the tray.");
						return optCalBuilder.ToString();

					}
				}

				#endregion Body Text 
			}
			#endregion Automation
		}
		#endregion CalTestStrings

		#region Licensing

		public static class Licensing
		{
			public static class Tags
			{
				/// <summary>
				/// Every tag text includes its trailing colon. The first four are const; IncuCyteID
				/// and DeviceName are mutable static fields.
				/// </summary>
				public const string DatabaseID = "Database ID:";
				public const string MotherboardManufacturer = "Motherboard Manufacturer:";
				public const string MotherboardModel = "Motherboard Model:";
				public const string MotherboardSerialNumber = "Motherboard Serial Number:";
				public static string IncuCyteID = "IncuCyte ID:";
				public static string DeviceName = "Device Name:";
				
			}
			public const int IncuCyteIdLength = 24;
			/// <summary>
			/// Names for the license set XML: root element licenseItemSet, child elements
			/// licenseItem, and the attributes name, validUntil and value. The constants after
			/// AttributeNames are item names.
			/// </summary>
			public static class IcLicenseSetXmlNames
			{
				public const string Root = "licenseItemSet";
				public const string NodeName = "licenseItem";

				public static class AttributeNames
				{
					public const string Name = "name";
					public const string ValidUntil = "validUntil";
					public const string Value = "value";
				}

				
				public const string IcEdition = "IcEdition";
				public const string LicensedObjectiveIdCommaList = "LicensedObjectiveIdCommaList";
				public const string DeviceTag = "DeviceTag";
				public const string ColorCubeSupport = "ColorCubeSupport";
				public const string ControllerUpdates = "ControllerUpdates";
				public const string MayCreateDemos = "MayCreateDemos";
				public const string KolSnaAnyColor = "KolSnaAnyColor";
				
			}
			#region Web API
			public static class WebApi
			{
				public static class Routes
				{
					/// <summary>
					/// The route prefix "Licensing" is kept apart from the suffixes, which name the
					/// licensing queries.
					/// </summary>
					public const string Prefix = "Licensing";
					
					public static class Suffixes
					{
						public const string GetIcEdition = "GetIcEdition";
						public const string GetIsLicensingValid = "GetIsLicensingValid";
						public const String IsSnaAnyColorCapable = "IsSnaAnyColorCapable";
					}
				}
			}
			#endregion Web API
		}

		#endregion Licensing

		#region Acquisitions

		public static class Acquisitions
		{
			public static class Ssa
			{
				/// <summary>
				/// 333 ms between frames, roughly three frames per second.
				/// </summary>
				public const Int32 FrameInterval_ms = 333;
				/// <summary>
				/// Private and mutable; only RequiredEmissionWavelength reads it.
				/// </summary>
				private static Int32 _requiredEmissionWavelengthAtpCubes = 578;
				public static Int32 RequiredEmissionWavelengthSnaCubes = 609;
				/// <summary>
				/// True when cubeWavelength equals RequiredEmissionWavelengthSnaCubes for any
				/// caller, or equals the private 578 value when isInternal is true. Examples:
				/// (false, 609) and (true, 578) give true, while (false, 578) gives false.
				/// RequiredEmissionWavelengthSnaCubes is a public mutable field, so reassigning it
				/// changes which wavelength passes.
				/// </summary>
				public static bool RequiredEmissionWavelength(bool isInternal, int cubeWavelength)
				{
					return (cubeWavelength == Ssa.RequiredEmissionWavelengthSnaCubes) ||
						(isInternal && cubeWavelength == _requiredEmissionWavelengthAtpCubes);
				}
			}
			public static class Atp
			{
				/// <summary>
				/// Both colours share the same defaults: acquisition time 700 and minimum 300.
				/// </summary>
				public const int Color1DefaultAcquisitionTime = 700;
				public const int Color1MinAcquisitionTime = 300;
				public const int Color2DefaultAcquisitionTime = 700;
				public const int Color2MinAcquisitionTime = 300;
			}

		}

		#endregion

		#region Analysis
		
		public static class Analysis
		{

			#region Procedure Definitions
			/// <summary>
			/// Short names and default processing settings for each analysis kind. Each nested
			/// Defaults class stands alone, so the same setting name can hold different values:
			/// BackgroundSubRadius is 100 for Atp, 20 for Nt and 500 for Sph.
			/// </summary>
			public static class ProcDefs
			{
				#region Messaging

				public const int ProcessingKeepoutEngineBias = 125;

				#region Unable to preview

				public static String BaseTypeDescription
				{
					get
					{
						return "Analysis Definition";
					}
				}
				/// <summary>
				/// Private title placed in the red header of every UnableToPreview message below,
				/// so changing it changes all of them.
				/// </summary>
				static private String UnableToPreviewMessageTitle
				{
					get
					{
						return "Unable to Preview";
					}
				}

				#region Attached Clipboards

				/// <summary>
				/// Each message is rebuilt as HTML on every read: a header span with the title,
				/// then a span in a smaller font holding the guidance and nested lists. Each
				/// AppendLine adds Environment.NewLine, which HTML treats as white space, so
				/// visible line breaks come only from the &lt;br&gt; tags and list items.
				/// </summary>
				public static String UnableToPreviewMessageHtml_Ang
				{
					get
					{
						StringBuilder b = new StringBuilder();
						b.AppendLine("<span style=\"color:#FFFFFF; background-color:#FF0000; font-family:Microsoft Sans Serif,Arial\">&nbsp;" + UnableToPreviewMessageTitle + "&nbsp;</span><br>");
						b.AppendLine("<br>");
						b.AppendLine("<span style=\"font-family:Microsoft Sans Serif,Arial; font-size:75%\">");
						b.AppendLine("You are unable to continue for now because an Image Collection was not found that matches the image channels selected for analysis. Note that the Tube Networks channel requires you to specify a Color (for example., Green or Red). Your options:<br>");
						b.AppendLine("<br>");
						b.AppendLine("<ul style=\"margin-left: 0px\">");
						b.AppendLine("  <li style=\"margin-left: 5px\">Close the Analysis Definition editor and create an appropriate Image Collection, or</li>");
						b.AppendLine("  <li style=\"margin-left: 5px\">Change the image-channel settings to match an existing Image Collection");
						b.AppendLine("    <ul type=\"circle\" style=\"margin-left: 0px\">");
						b.AppendLine("      <li style=\"margin-left: 5px\">Verify that you have made the desired Color selection for the Tube Networks</li>");
						b.AppendLine("      <li style=\"margin-left: 5px\">Verify the state of the Nuclei channel Analyze checkbox</li>");
						b.AppendLine("    </ul>");
						b.AppendLine("  </li>");
						b.AppendLine("</ul>");
						b.AppendLine("</span>");
						return b.ToString();

					}
				}

				/// <summary>
				/// Same layout with a single nested bullet. UnableToPreviewMessageHtml_Chemo
				/// returns this same text.
				/// </summary>
				public static String UnableToPreviewMessageHtml_Counting
				{
					get
					{
						StringBuilder b = new StringBuilder();
						b.AppendLine("<span style=\"color:#FFFFFF; background-color:#FF0000; font-family:Microsoft Sans Serif,Arial\">&nbsp;" + UnableToPreviewMessageTitle + "&nbsp;</span><br>");
						b.AppendLine("<br>");
						b.AppendLine("<span style=\"font-family:Microsoft Sans Serif,Arial; font-size:75%\">");
						b.AppendLine("You are unable to Preview in this state because an Image Collection was not found that matches the image channels selected for analysis. Your options:<br>");
						b.AppendLine("<br>");
						b.AppendLine("<ul style=\"margin-left: 0px\">");
						b.AppendLine("  <li style=\"margin-left: 5px\">Close the Analysis Definition editor and create an appropriate Image Collection, or</li>");
						b.AppendLine("  <li style=\"margin-left: 5px\">Change the image-channel settings to match an existing Image Collection");
						b.AppendLine("    <ul type=\"circle\" style=\"margin-left: 0px\">");
						b.AppendLine("      <li style=\"margin-left: 5px\">Verify that at least one image-channel Analyze checkbox is selected</li>");
						b.AppendLine("    </ul>");
						b.AppendLine("  </li>");
						b.AppendLine("</ul>");
						b.AppendLine("</span>");
						return b.ToString();
					}
				}

				/// <summary>
				/// The longest variant: three nested bullets plus a footnote after the list that
				/// belongs to the two starred bullets.
				/// </summary>
				public static String UnableToPreviewMessageHtml_Nog
				{
					get
					{
						StringBuilder b = new StringBuilder();
						b.AppendLine("<span style=\"color:#FFFFFF; background-color:#FF0000; font-family:Microsoft Sans Serif,Arial\">&nbsp;" + UnableToPreviewMessageTitle + "&nbsp;</span><br>");
						b.AppendLine("<br>");
						b.AppendLine("<span style=\"font-family:Microsoft Sans Serif,Arial; font-size:75%\">");
						b.AppendLine("You are unable to Preview in this state because an Image Collection was not found that matches the image channels selected for analysis. Note that, in the case of fluorescence processing, the Color Neurites and Nuclei channels require you to specify a Color (for instance, Green or Red). Your options:<br>");
						b.AppendLine("<br>");
						b.AppendLine("<ul style=\"margin-left: 0px\">");
						b.AppendLine("  <li style=\"margin-left: 5px\">Close the Analysis Definition editor and create an appropriate Image Collection, or</li>");
						b.AppendLine("  <li style=\"margin-left: 5px\">Change the image-channel settings to match an existing Image Collection");
						b.AppendLine("    <ul type=\"circle\" style=\"margin-left: 0px\">");
						b.AppendLine("      <li style=\"margin-left: 5px\">Verify that at least one Neurites (Phase or Color) image-channel Analyze checkbox is selected</li>");
						b.AppendLine("      <li style=\"margin-left: 5px\">Verify the state of the Color Neurites channel Analyze checkbox and, if checked, that you have selected the desired Color*</li>");
						b.AppendLine("      <li style=\"margin-left: 5px\">Verify the state of the Nuclei channel Analyze checkbox and, if checked, that you have selected the desired Color*</li>");
						b.AppendLine("    </ul>");
						b.AppendLine("  </li>");
						b.AppendLine("</ul>");
						b.AppendLine("<br>");
						b.AppendLine("* NOTE: the Color Neurites and Nuclei channels cannot use the same Color; selecting the Color for one will change the Color on the other.<br>");
						b.AppendLine("</span>");
						return b.ToString();
					}
				}

				/// <summary>
				/// Header and one paragraph with no option list. The SubPop variant below has the
				/// same shape with different wording.
				/// </summary>
				public static String UnableToPreviewMessageHtml_ScratchWound
				{
					get
					{
						StringBuilder b = new StringBuilder();
						b.AppendLine("<span style=\"color:#FFFFFF; background-color:#FF0000; font-family:Microsoft Sans Serif,Arial\">&nbsp;" + UnableToPreviewMessageTitle + "&nbsp;</span><br>");
						b.AppendLine("<br>");
						b.AppendLine("<span style=\"font-family:Microsoft Sans Serif,Arial; font-size:75%\">");
						b.AppendLine("You are unable to Preview in this state because an appropriate Image Collection was not found. Close the Analysis Definition editor and create an Image Collection consisting of Scratch Wound images.<br>");
						b.AppendLine("</span>");
						return b.ToString();
					}
				}

				public static String UnableToPreviewMessageHtml_SubPop
				{
					get
					{
						StringBuilder b = new StringBuilder();
						b.AppendLine("<span style=\"color:#FFFFFF; background-color:#FF0000; font-family:Microsoft Sans Serif,Arial\">&nbsp;" + UnableToPreviewMessageTitle + "&nbsp;</span><br>");
						b.AppendLine("<br>");
						b.AppendLine("<span style=\"font-family:Microsoft Sans Serif,Arial; font-size:75%\">");
						b.AppendLine("You are unable to Preview in this state because an appropriate Image Collection was not found. Close the Analysis Definition editor and create an Image Collection consisting of Cell-by-Cell images.<br>");
						b.AppendLine("</span>");
						return b.ToString();
					}
				}

				/// <summary>
				/// Returns the Counting text, so any edit to that message also changes what this
				/// property returns.
				/// </summary>
				public static string UnableToPreviewMessageHtml_Chemo
				{
					get
					{
						return UnableToPreviewMessageHtml_Counting;
					}
				}

				#endregion Attached Clipboards


				/// <summary>
				/// Retraining messages rebuilt on every read. Each returned string ends with a
				/// newline.
				/// </summary>
				public static class PhaseRetrainingReasons
				{ 
					public static String JobProcVersionChanged
					{
						get
						{
							StringBuilder b = new StringBuilder();
							b.AppendLine(" -   The Phase Training algorithm has changed in this version of the software."); 
							return b.ToString();
						}
					}
					public static String ProcDefSaveAvailable
					{
						get
						{
							StringBuilder b = new StringBuilder();
							// The quote marks are the typographic “ and ” characters, so the
							// source must stay in an encoding that keeps them.
							b.AppendLine("Click “Yes” to run Phase Training and update the Analysis Definition.");
							b.AppendLine("Click “No” to bypass Phase Training for this Training Image Collection.");
							return b.ToString();
						}
					}
					public static String ProcDefSaveDisabled
					{
						get
						{
							StringBuilder b = new StringBuilder();
							b.AppendLine("By clicking “Yes”, you will only have the option to “Save as…” a new");
							b.AppendLine("Analysis Definition before exiting, thereby preserving the existing definition.");
							b.AppendLine("Click “No” to bypass Phase Training for this Training Image Collection.");
							return b.ToString();
						}
					}
				}

				#endregion Unable to preview

				#endregion Messaging

				#region Atp
				public static class Atp
				{
					#region Identifiers

					public const String ShortName = "Atp";

					#endregion Identifiers
					#region Defaults
					public static class Defaults
					{
						#region Defaults - For Atp Analysis Procdef
						public const Int32 BackgroundSubRadius = 100;
						public const Single Threshold = 0.5f;
						public const ColorSegmentationTypeCode SegmentationType = ColorSegmentationTypeCode.TopHatBackSub;
						public const ColorRefinementTypeCode RefinementType = ColorRefinementTypeCode.None;
						/// <summary>
						/// PhaseModelType is a static field, worked out once by the
						/// ToPhaseModelType extension when Defaults is first used, unlike the const
						/// members next to it.
						/// </summary>
						public static PhaseModelType PhaseModelType = PhaseModelTypeCode.Ent9Std5.ToPhaseModelType();
						#endregion Defaults - For Atp Analysis Procdef
					}
					#endregion Defaults
				}
				#endregion Atp

				#region Confluence
				public static class Ba
				{
					#region Identifiers

					/// <summary>
					/// Use a non-TypeCode-associated name that captures the underlying process not the Type;
					/// these names will be put into database history tables to remain bound to the algorithm that 
					/// produced the analysis dataset. 
					/// </summary>
					public const String ShortName = "Ba";

					#endregion Identifiers
					#region Defaults
					public static class Defaults
					{
						#region Defaults - For Ba Analysis Procdef
						public const Int32 BackgroundSubRadius = 100;
						public static PhaseModelType PhaseModelType = PhaseModelTypeCode.Ent9Std5.ToPhaseModelType();
						#endregion Defaults - For Ba Analysis Procdef
					}
					#endregion Defaults
				}
				#endregion Confluence

				#region Neurites - eGFP or Phase

				public static class Nt
				{
					#region Identifiers

					public const String ShortName = "Nt";

					#endregion Identifiers
					#region Defaults
					public static class Defaults
					{
						#region Defaults - For Nt Analysis Procdef
						public const Int32 BackgroundSubRadius = 20;

						public const Single NeuriteCoarseSensitivityColor = 10;
						public const Single NeuriteSensitivity = 0.5F;
						public const Single NeuriteWidth = 1;
						public const Single NeuriteMinCellWidth = 7.0F;
						/// <summary>
						/// Uses the Std5Bright5G phase model code, whereas the Atp, Ba, Sw and
						/// ChemoTop defaults use Ent9Std5.
						/// </summary>
						public static PhaseModelType PhaseModelType = PhaseModelTypeCode.Std5Bright5G.ToPhaseModelType();

						#endregion Defaults - For Nt Analysis Procdef
					}
					#endregion Defaults

					#region NeuriteUmbrella

					public static class ColorNeurties
					{
						public const ColorRefinementTypeCode RefinementType = ColorRefinementTypeCode.None;
					}
					#endregion Neurite Umbrella
				}

				#endregion Neurites - eGFP or Phase

				#region Spheroid
				static public class Sph
				{

					#region Identifiers

					/// <summary>
					/// Use a non-TypeCode-associated name that captures the underlying process not the Type;
					/// these names will be put into database history tables to remain bound to the algorithm that 
					/// produced the analysis dataset. 
					/// </summary>
					public const String ShortName = "Sph";

					#endregion Identifiers
					#region Growth Umbrella

					public static class Growth
					{
						/// <summary>
						/// Builds a new InfoBubbleExplanation titled Sensitivity on every read. The
						/// two AppendLine calls leave the text followed by a newline and then a
						/// blank line.
						/// </summary>
						public static InfoBubbleExplanation SpheroidSensitivityInfo
						{
							get
							{
								System.Text.StringBuilder infoBuilder = new System.Text.StringBuilder();

								infoBuilder.AppendLine("Sensitivity can be used to adjust for the spheroid brightness relative to the background. The slider should be moved towards Cells for lower contrast spheroids.");
								infoBuilder.AppendLine();

								InfoBubbleExplanation result = new InfoBubbleExplanation("Sensitivity", infoBuilder.ToString());

								return result;
							}
						}
						
					}
					#endregion Growth Umbrella

					#region Invasion Umbrella

					static public class Invasion
					{
						/// <summary>
						/// Same pattern as the growth bubble. Each read returns a new object, so a
						/// caller can keep or change its copy without affecting others.
						/// </summary>
						public static InfoBubbleExplanation InvadingCellsSensitivityInfo
						{
							get
							{
								System.Text.StringBuilder infoBuilder = new System.Text.StringBuilder();

								infoBuilder.AppendLine("Use this slider to adjust segmentation of invasive phenotype from non - invasive spheroid body.");
								infoBuilder.AppendLine();
								InfoBubbleExplanation result = new InfoBubbleExplanation("Invading Cells Sensitivity", infoBuilder.ToString());

								return result;
							}

						}

						/// <summary>
						/// The body is split over two AppendLine calls, so the line breaks after
						/// "whole spheroid ", and that trailing space stays before the newline.
						/// </summary>
						public static InfoBubbleExplanation WholeSpheroidSensitivityInfo
						{
							get
							{
								System.Text.StringBuilder infoBuilder = new System.Text.StringBuilder();

								infoBuilder.AppendLine("Use this slider to adjust segmentation of the whole spheroid ");
								infoBuilder.AppendLine("(spheroid body and invasive phenotype) from the surrounding matrix.");
								infoBuilder.AppendLine();
								InfoBubbleExplanation result = new InfoBubbleExplanation("Whole Spheroid Sensitivity", infoBuilder.ToString());

								return result;
							}

						}

					}
					#endregion Invasion Umbrella

					#region Defaults
					public static class Defaults
					{
						#region Defaults - For Sph Analysis Procdef
						/// <summary>
						/// 500 is the largest BackgroundSubRadius default among the analysis kinds
						/// in this class.
						/// </summary>
						public const Int32 BackgroundSubRadius = 500;
						public const ColorRefinementTypeCode RefinementType = ColorRefinementTypeCode.None;
						#endregion Defaults - For Sph Analysis Procdef
					}
					#endregion Defaults

				}
				#endregion Spheroid

				#region OrganoidQC
				static public class OrganoidQC
				{

					#region Identifiers

					public const String ShortName = "OrgQC";

					#endregion Identifiers
					#region Organoid QC Umbrella

					#region Tooltip
					public static class Tooltips
					{
						/// <summary>
						/// Built on every read like the spheroid sensitivity bubble, with the same
						/// Sensitivity title but organoid wording.
						/// </summary>
						public static InfoBubbleExplanation OrganoidSensitivityInfo
						{
							get
							{ 
								
								System.Text.StringBuilder infoBuilder = new System.Text.StringBuilder();
								infoBuilder.AppendLine("Sensitivity can be used to adjust for the organoid brightness or texture relative to the background. The slider should be moved towards Cells for lower contrast organoids.");								
								infoBuilder.AppendLine();
								InfoBubbleExplanation result = new InfoBubbleExplanation("Sensitivity", infoBuilder.ToString());
								
								return result;
							}
						}
						
					}
					#endregion Tooltip

					#region Defaults
					public static class Defaults
					{
						#region Defaults - For OrganoidQC Analysis Procdef
						public const Int32 BackgroundSubRadius = 200;
						// Hole filling area in µm², used when hole filling is switched on.
						public const Single HoleFillArea = 500000;
						public const Int32 SizeAdjustment = 0;
						public const Single MinArea = 0;
						public const Single Sensitivity = 0.5F;
						/// <summary>
						/// OrganoidQC defaults to EdgeSplit refinement with its own EdgeSensitivity
						/// of 0.5, while the Atp, Sph, SubPop and Ssa defaults use None.
						/// </summary>
						public const ColorRefinementTypeCode RefinementType = ColorRefinementTypeCode.EdgeSplit;
						public const Single EdgeSensitivity = 0.5F;
						#endregion Defaults - For OrganoidQC Analysis Procdef
					}
					#endregion Defaults
					#endregion Organoid QC Umbrella
				}
				#endregion OrganoidQC
				#region Scratch Wound

				static public class Sw
				{
					#region	Identifiers

					/// <summary>
					/// Use a non-TypeCode-associated name that captures the underlying process not the Type;
					/// these names will be put into database history tables to remain bound to the algorithm that 
					/// produced the analysis dataset. 
					/// </summary>
					public const String ShortName = "Sw";

					#endregion Identifiers

					#region Defaults
					public static class Defaults
					{
						#region Defaults - For Sw Analysis Procdef
						public const Int32 BackgroundSubRadius = 20;
						public static PhaseModelType PhaseModelType = PhaseModelTypeCode.Ent9Std5.ToPhaseModelType();
						#endregion Defaults - For Sw Analysis Procdef
					}
					#endregion Defaults
				}
				#endregion Scratch Wound

				#region Chemotaxis

				static public class Chemo
				{
					#region Identifiers

					/// <summary>
					/// Use a non-TypeCode-associated name that captures the underlying process not the Type;
					/// these names will be put into database history tables to remain bound to the algorithm that 
					/// produced the analysis dataset. 
					/// </summary>
					public const String ShortName = "Chemo";

					#endregion Identifiers

					public const int DefaultPoreSizeAdjustment = 8;

					public const string HysteresisThresholdLabelText = "Seed Threshold";

					#region Top Plane Umbrella

					static public class ChemoTop
					{
						#region Defaults
						static public class Defaults
						{
							#region Defaults - For Chemo Analysis Procdef
							public const Int32 BackgroundSubRadius = 20;
							
							public static PhaseModelType PhaseModelType = PhaseModelTypeCode.Ent9Std5.ToPhaseModelType();
							#endregion Defaults - For Chemo Analysis Procdef
						}
						#endregion Defaults
					}
					#endregion Top Plane Umbrella


					#region Dual Plane Umbrella

					static public class ChemoDualPlane
					{
						#region Defaults
						static public class Defaults
						{
							#region Defaults - For Chemo Analysis Procdef
							/// <summary>
							/// Hysteresis thresholding with a high threshold and a hysteresis
							/// factor per channel type: phase 50 with factor 100, colour 2 with
							/// factor 100.
							/// </summary>
							public const ColorSegmentationTypeCode SegmentationType = ColorSegmentationTypeCode.HysteresisThreshold;
							public const Int32 PhaseHighThreshold = 50;
							public const Int32 PhaseHysteresisFactor = 100;
							public const Int32 ColorHighThreshold = 2;				
							public const Int32 ColorHysteresisFactor = 100;

							#endregion Defaults - For Chemo Analysis Procdef
						}
						#endregion Defaults
					}
					#endregion Dual Plane Umbrella
				}


				#endregion Chemotaxis

				#region SubPop
				#region Higher level umbrella
				static public class SubPop
				{
					#region	Identifiers

					public const String ShortName = "SubPop";

					#endregion Identifiers
					#region Adherent Umbrella

					/// <summary>
					/// Nested under SubPop with its own ShortName and Defaults. Its
					/// BackgroundSubRadius of 100 differs from the SubPop default of 50 declared
					/// below.
					/// </summary>
					public static class Adherent
					{
						#region	Identifiers

						public const String ShortName = "Adherent";

						#endregion Identifiers

						#region Defaults
						static public class Defaults
						{
							#region Defaults - For Adherent Analysis Procdef
							public const Int32 BackgroundSubRadius = 100;
							public const Single Sensitivity = 1F;
							public const Int32 CellContrastLevel = 2;
							public const Int32 SmoothingStrength = 3;
							/// <summary>
							/// Uses the DenoisedTexture phase model code, unlike the other kinds in
							/// this class.
							/// </summary>
							public static PhaseModelType PhaseModelType = PhaseModelTypeCode.DenoisedTexture.ToPhaseModelType();
							#endregion Defaults
						}
						#endregion Defaults
					}
					#endregion Adherent Umbrella

					#region Defaults
					static public class Defaults
					{
						#region Defaults - For SubPop Analysis Procdef
						public const Int32 BackgroundSubRadius = 50;
						public const ColorSegmentationTypeCode SegmentationType = ColorSegmentationTypeCode.NoMaskTopHat;
						public const ColorRefinementTypeCode RefinementType = ColorRefinementTypeCode.None;

						public const Single DefaultObjectSize_um = 15F;

						public const Single DefaultObjectThreshold = 0.5F;

						public const Single DefaultSmoothingStrength = 0.5F;

						/// <summary>
						/// Smoothing strength for object edges
						/// </summary>
						public const Single DefaultEdgeSensitivity = 0.5F;
						#endregion Defaults - For SubPop Analysis Procdef
					}
					#endregion Defaults
				}
				#endregion Higher level umbrella
				#endregion SubPop

				#region Angiogenesis

				static public class Ang
				{
					#region Identifiers

					/// <summary>
					/// Use a non-TypeCode-associated name that captures the underlying process not the Type;
					/// these names will be put into database history tables to remain bound to the algorithm that 
					/// produced the analysis dataset. 
					/// </summary>
					public const String ShortName = "Ang";

					#endregion Identifiers
					#region Defaults
					public static class Defaults
					{
						#region Defaults - For Ang Analysis Procdef
						public const Int32 MaxTubeWidth = 100;
						public const Int32 MinBranchLength = 50;
						public const Int32 BackgroundSubRadius = 100;

						#endregion Defaults - For Ang Analysis Procdef
					}
					#endregion Defaults
				}

				#endregion Angiogenesis

				#region Common
				/// <summary>
				/// Defaults not tied to one kind: top-hat background-subtraction segmentation and
				/// EdgeSplit refinement, with nested Spheroid and Ssa classes naming their own
				/// segmentation types.
				/// </summary>
				public static class Defaults
				{
					#region Defaults - For Fit Cell Color Masks
					public const Single AdaptiveThresholdManualAdjustment = 2f;
					public const Single FixedThreshold = 2f;
					public const Single Offset = 2f;
					public const Int32 AdjustSize = 0;
					#endregion Defaults - For Fit Cell Color Masks
					public static class Spheroid
					{
						public const ColorSegmentationTypeCode SegmentationType = ColorSegmentationTypeCode.NoMaskTopHat;
					}

					public static class Ssa
					{
						public const ColorSegmentationTypeCode SegmentationType = ColorSegmentationTypeCode.SsaRelativeTopHat;
					}
					public const ColorRefinementTypeCode RefinementType = ColorRefinementTypeCode.EdgeSplit;
					public const ColorSegmentationTypeCode SegmentationType = ColorSegmentationTypeCode.TopHatBackSub;
				}
				#endregion Common

				#region Sustained Signal Acquisition

				/// <summary>
				/// Separate from Analysis.Ssa further down, which declares its own ShortName "Ssa".
				/// Renaming the short name means changing both.
				/// </summary>
				public static class Ssa
				{
					public const String ShortName = "Ssa";

					#region Processing Parameter Defaults
					public static class Defaults
					{
						public const Int32 BackgroundSubRadius = 30;
						/// <summary>
						/// Same segmentation code as Defaults.Ssa.SegmentationType above, declared
						/// as its own const.
						/// </summary>
						public const ColorSegmentationTypeCode SegmentationType = ColorSegmentationTypeCode.SsaRelativeTopHat;
						public const ColorRefinementTypeCode RefinementType = ColorRefinementTypeCode.None;
						public const Int32 DefaultMinCellWidth_um = 9;
						public const Single DefaultCellBurstThreshold_au = 0.2f;
						public const Int32 DefaultFilterRadius_sec = 8;
					}
					#endregion Processing Parameter Defaults
				}
				#endregion Sustained Signal Acquisition
			}
			#endregion Procedure Definitions

			#region Sustained Signal Acquisition

			public static class Ssa
			{
				public const String ShortName = "Ssa";

				#region Launch Analysis Dialog
				/// <summary>
				/// Stare-time range in seconds. The minimum is the outer ColorStareTimeStepSeconds
				/// (30), the maximum is 60 * 3 = 180, and the default equals the maximum, 180. A
				/// const may refer to one declared later in the outer class.
				/// </summary>
				public const Int32 StareTime_min_sec = ColorStareTimeStepSeconds;
				public const Int32 StareTime_max_sec = 60 * 3;
				public const Int32 StareTime_default_sec = StareTime_max_sec;
				/// <summary>
				/// Frames per second from 1 to 10, with a default of 3.
				/// </summary>
				public const Int32 FramesPerSecond_min_sec = 1;
				public const Int32 FramesPerSecond_max_sec = 10;
				public const Int32 FramesPerSecond_default_sec = 3;
				#endregion Launch Analysis Dialog

				public static class Colors
				{
					/// <summary>
					/// FromArgb with three components sets alpha to 255.
					/// </summary>
					public static readonly Color Color1MaskDefault = System.Drawing.Color.FromArgb(0, 255, 255);
				}
			}
			#endregion Sustained Signal Acquisition

			#region Chemo
			public static class Chemo
			{
				public const String ShortName = "Chemo";

				public static class Colors
				{
					#region Chemo Overlay Mask Color Defaults 

					#region Phase Pore Masks Colors
					/// <summary>
					/// These colours copy outer static readonly fields the first time Chemo.Colors
					/// is used. Reading those fields first runs the outer class's own initializers,
					/// so the copies get the final values. The top masks and pre-processed colours
					/// reuse the Ba colour of each channel, while each bottom mask has its own
					/// literal colour.
					/// </summary>
					public static readonly System.Drawing.Color PhaseTopMask = IncuCyteConstants.BaPhaseMaskImageDefaultColor;

					public static readonly System.Drawing.Color PhaseBottomMask = System.Drawing.Color.FromArgb(0, 255, 255);

					#endregion Phase Pore Masks Colors

					#region Color 1 (eGFP) Pore Masks Colors

					public static readonly System.Drawing.Color C1TopPreProc = IncuCyteConstants.BaColor1MaskImageDefaultColor;
					public static readonly System.Drawing.Color C1TopMask = IncuCyteConstants.BaColor1MaskImageDefaultColor;
					public static readonly System.Drawing.Color C1BottomPreProc = IncuCyteConstants.BaColor1MaskImageDefaultColor;
					public static readonly System.Drawing.Color C1BottomMask = System.Drawing.Color.FromArgb(255, 0, 100);
					#endregion Color 1 (eGFP) Pore Masks Colors

					#region Color 2 (mTomato) Pore Masks Colors

					public static readonly System.Drawing.Color C2TopPreProc = IncuCyteConstants.BaColor2MaskImageDefaultColor;
					public static readonly System.Drawing.Color C2TopMask = IncuCyteConstants.BaColor2MaskImageDefaultColor;
					public static readonly System.Drawing.Color C2BottomPreProc = IncuCyteConstants.BaColor2MaskImageDefaultColor;
					public static readonly System.Drawing.Color C2BottomMask = System.Drawing.Color.FromArgb(0, 170, 255);

					#endregion Color 2 (mTomato) Pore Masks Colors

					#region Color 3 (NCS) Pore Masks Colors

					public static readonly System.Drawing.Color C3TopPreProc = IncuCyteConstants.BaColor3MaskImageDefaultColor;
					public static readonly System.Drawing.Color C3TopMask = IncuCyteConstants.BaColor3MaskImageDefaultColor;
					public static readonly System.Drawing.Color C3BottomPreProc = IncuCyteConstants.BaColor3MaskImageDefaultColor;
					public static readonly System.Drawing.Color C3BottomMask = System.Drawing.Color.FromArgb(180, 0, 200);

					#endregion

					#endregion Chemo Overlay Mask Color Defaults
				}
			}
			#endregion Chemo

			#region Spheroid

			public static class Sph
			{
				public const String ShortName = "Sph";

				public static class Colors
				{
					public static readonly Color Color1MaskDefault = System.Drawing.Color.FromArgb(200, 0, 200);
					public static readonly Color Color2MaskDefault = System.Drawing.Color.FromArgb(0, 50, 220);
					public static readonly Color Color3MaskDefault = System.Drawing.Color.FromArgb(0, 255, 255);
					/// <summary>
					/// Copied from ConfluenceMaskImageDefaultColor. WholeObjectMaskColorDefault
					/// then copies this field, so it must stay declared below it, or it would read
					/// default(Color).
					/// </summary>
					public static readonly Color BrightFieldMaskDefault = IncuCyteConstants.ConfluenceMaskImageDefaultColor;
					public static readonly Color WholeObjectMaskColorDefault = BrightFieldMaskDefault;
					public static readonly Color InvadingCellMaskColorDefault = System.Drawing.Color.FromArgb(0, 170, 255);
				}
				public static class Growth
				{
					public static class ProcDef
					{ 
						public const Int32 ThreshAboveBkg = 50;
					}
				}
				public static class Invasion
				{
					public static class ProcDef
					{
						public const Int32 ThreshAboveBkg = 50;
					}
				}
			}

			#endregion Spheroid

			public static class Oqc
			{
				public static class Colors
				{
					public static readonly Color BrightFieldMaskDefault = System.Drawing.Color.Yellow;
				}
			}
			#region Confluence
			public static class Ba
			{
				public const int OverlapJobEngVersion = 34;
			}
			#endregion Confluence

			#region ProcDef Metrics
			public static class ProcDefMetrics
			{
				public const string Description = "User Defined Metrics";
			}
			#endregion ProcDef Metrics

			#region Web Requests
			/// <summary>
			/// Route prefix "Jobs" with suffixes for each request. Nested classes group the
			/// suffixes by analysis kind, and a value can differ from its member name:
			/// Spheroid.GetColor1Metrics holds "GetSphColor1Metrics".
			/// </summary>
			public static class WebRequests
			{
				public const string RoutePrefix = "Jobs";

				public static class RouteSuffixes
				{
					public const string GetTaskByTaskID = "GetTaskByTaskID";
					public const string GetAllProcDefMetrics = "GetAllProcDefMetrics";
					public const string SaveProcDefMetric = "SaveProcDefMetric";
					public const string DeleteProcDefMetric = "DeleteProcDefMetric";
					public const string AddNewJob = "AddNewJob";
					public const string GetJobDetailsWithScan = "GetJobDetailsWithScan";
					public const string GetJobDetails = "GetJobDetails";
					public const string GetJob = "GetJob";
					public const string GetJobWideSpec = "GetJobWideSpec";
					public const string GetProcessingModel = "GetProcessingModel";
					public const string SaveTaskResult = "SaveTaskResult";
					public const string SaveTaskResultDurationAndUpdateProcessingModel = "SaveTaskResultDurationAndUpdateProcessingModel";
					public const string SaveHistogramTaskResult = "SaveHistogramTaskResult";
					public const string UpdateJobProcDefObjectNames = "UpdateJobProcDefObjectNames";
					public const string GetObjects = "GetObjects";
					public const string GetMetrics = "GetMetrics";

					public static class Atp
					{
						public const string GetAtpPhaseMetrics = "GetAtpPhaseMetrics";
						public const string GetAtpMetrics = "GetAtpMetrics";
						public const string GetPhaseObjects = "GetPhaseObjects";
						public const string GetAtpObjects = "GetAtpObjects";
					}

					public static class Spheroid
					{
						public const string GetColor1Metrics = "GetSphColor1Metrics";
						public const string GetColor2Metrics = "GetSphColor2Metrics";
						public const string GetColor1Objects = "GetSphColor1Objects";
						public const string GetColor2Objects = "GetSphColor2Objects";

						public static class Growth
						{
							public const string GetSphBrightFieldMetrics = "GetSphBrightFieldMetrics";
							public const string GetSphBrightFieldObjects = "GetSphBrightFieldObjects";
						}

						public static class Invasion
						{
							public const string GetWholeObjectBrightFieldMetrics = "GetWholeObjectBrightFieldMetrics";
							public const string GetInvadingCellsBrightFieldMetrics = "GetInvadingCellsBrightFieldMetrics";
							public const string GetWholeObjectBrightFieldObjects = "GetWholeObjectBrightFieldObjects";
							public const string GetInvadingCellsBrightFieldObjects = "GetInvadingCellsBrightFieldObjects";
						}
					}

					public static class Ssa
					{
						public const string GetColor1Metrics = "GetSsaColor1Metrics";
						public const string GetColor1Objects = "GetSsaColor1Objects";
						public const string GetColor1MetricsWithMeanIntensities = "GetColor1MetricsWithMeanIntensities";
						public const string GetCompleteObjectData = "GetSsaCompleteObjectData";
					}

					public static class SubPop
					{
						public const string GetCompleteObjectData = "GetSubPopCompleteObjectData";
						public const string GetSubPopMetrics = "GetSubPopMetrics";
						public const string GetSubPopObjects = "GetSubPopObjects";
					}

					public static class SubPopGating
					{
						public const string GetCompleteObjectData = "GetSubPopGatingCompleteObjectData";
						public const string GetSubPopGatingParentTaskInfo = "GetSubPopGatingParentTaskInfo";
						public const string GetSubPopObjectsCompleteForGating = "GetSubPopObjectsCompleteForGating";
						public const string GetSubPopGatingProcDefNameInUse = "GetSubPopGatingDefNameInUse";
						public const string GetSubPopGatingMetrics = "GetSubPopGatingMetrics";
					}
				}
			}
			#endregion Web Requests

		}

		#endregion Analysis

		#region Database

		public static class DB
		{
			/// <summary>
			/// In a regular C# string, \\ is one backslash, so the value is a dot, a backslash and
			/// the instance name. In SQL Server naming, the leading dot stands for the local
			/// machine.
			/// </summary>
			public const string SqlServerInstanceName = ".\\ZoomPlus";

			public static class IncuCyteDB
			{
				public const string DbName = "IncuCyteDB";
				/// <summary>
				/// SQL Server identity clause: values start at 1 and increase by 1 for each row.
				/// </summary>
				public const string IdentityConstraint = "IDENTITY(1,1)";

				/// <summary>
				/// Returns an interface type, whereas ArchiveJobDB.ArchiveTableType further down
				/// returns a concrete class type.
				/// </summary>
				public static Type ArchiveTableType
				{
					get
					{
						return typeof(Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.IIncuCyteDbTable);
					}
				}

				/// <summary>
				/// Table and column names with their maximum lengths. A MaxLen here is only a
				/// number; validation code and the schema must each apply it for it to hold.
				/// </summary>
				public static class Tables
				{
					public static class AlysJobs
					{
						public static class Columns
						{
							public static class Name
							{
								public const string ColumnName = "Name";
								public const int MaxLen = 100;
							}
							public static class Notes
							{
								public const string ColumnName = "Notes";
								public const int MaxLen = 2000;
							}
						}
					}

					public static class AppSettings
					{
						public const string Name = "AppSettings";
						public static class Columns
						{
							public static class Name
							{
								public const string ColumnName = "Name";
								public const int MaxLen = 100;
							}
							public static class Value
							{
								public const string ColumnName = "Value";
								public const int MaxLen = 500;
							}
						}
					}

					public static class DbUpdates
					{
						public const string Name = "DbUpdates";
						public static class ColumnNames
						{
							public const string DbUpdateID = "DbUpdateID";
							public const string UpdateName = "UpdateName";
						}
					}

					public static class DeviceStatuses
					{
						public const string Name = "DeviceStatuses";
						public static class ColumnNames
						{
							public const string DeviceActivityTypeID = "DeviceActivityTypeID";
							public const string PercentageComplete = "PercentageComplete";
							public const string TimeToComplete = "TimeToComplete";
						}
					}

					public static class LogShortUniqueEntries
					{
						public static class Columns
						{
							public static class Name
							{
								public const string ColumnName = "Name";
								public const int MaxLen = 200;
							}
						}
					}

					public static class ProcDefs
					{
						public static class Columns
						{
							public static class Name
							{
								public const string ColumnName = "Name";
								public const int MaxLen = 50;
							}
						}
					}

					public static class ScanPatterns
					{
						public static class Columns
						{
							public static class Name
							{
								public const string ColumnName = "Name";
								public const int MaxLen = 50;
							}
						}
					}

					public static class Users
					{
						public static class Columns
						{
							public static class Password
							{
								public const string ColumnName = "Password";
								public const int MaxLen = 2000;
							}
							public static class UserName
							{
								public const string ColumnName = "UserName";
								public const int MaxLen = 50;
							}
						}
					}

					public static class VesselDocumentations
					{
						public static class Columns
						{
							public static class CellType
							{
								public const string ColumnName = "CellType";
								public const int MaxLen = 50;
							}
							public static class Name
							{
								public const string ColumnName = "Name";
								public const int MaxLen = 50;
							}
							public static class Passage
							{
								public const string ColumnName = "Passage";
								/// <summary>
								/// Passage allows 0 in the domain but starts at 1 in the UI; both
								/// use the upper bound 9999.
								/// </summary>
								public const int MinValueDomain = 0;
								public const int MinValueUI = 1;
								public const int MaxValue = 9999;
							}
						}
					}
				}
			}

			public static class ArchiveJobDB
			{
				public const string DbName = "ArchiveJobDB";
				public const int ErrorMaxLength = 4000;
				public const string FileName = "ArchiveJobDB.sdf";

				public static Type ArchiveTableType
				{
					get
					{
						return typeof(Models.Domain.Archiving.Jobs.Processing.ArchiveJobDBs.ArchiveJobDbArchivedTable);
					}
				}
			}

			public static class AlysJobDB
			{
				public const string FileName = "AlysJobDB.sdf";
				public const float MetricBackFillDefaultValue = -9999f;

				public static class DbUpdateVersions
				{
					public static class v2017A
					{
						public const string Version = "2017A";
						public const string Part10 = "2017Apart10";
					}
				}
			}

			public static class AlysJobScanDB
			{
				public const string FileName = "AlysJobScanDB.sdf";

				public static class Tables
				{
					/// <summary>
					/// Each column sits in its own class with a Name const, the same pattern as
					/// CommonColumns.Index0 below.
					/// </summary>
					public static class SsaMeanIntensityTraceValues
					{
						public const string Name = "SsaMeanIntensityTraceValues";
						public static class Columns
						{
							public static class Col0
							{
								public const string Name = "Col0";
							}
							public static class Index0
							{
								public const string Name = "Index0";
							}
							public static class Row0
							{
								public const string Name = "Row0";
							}
							public static class Site0
							{
								public const string Name = "Site0";
							}
							public static class Value_au
							{
								public const string Name = "Value_au";
							}
						}
					}
				}
			}

			public static class AlysJobjectDB
			{
				public const string FileName = "AlysJobjectDB.sdf";

				public static class Tables
				{
					public static class ChemoColor1BottomObjects
					{
						public const string Name = "ChemoColor1BottomObjects";
					}
					public static class ChemoColor1TopObjects
					{
						public const string Name = "ChemoColor1TopObjects";
					}
					public static class ChemoColor2BottomObjects
					{
						public const string Name = "ChemoColor2BottomObjects";
					}
					public static class ChemoColor2TopObjects
					{
						public const string Name = "ChemoColor2TopObjects";
					}
					public static class ChemoColor3BottomObjects
					{
						public const string Name = "ChemoColor3BottomObjects";
					}
					public static class ChemoColor3TopObjects
					{
						public const string Name = "ChemoColor3TopObjects";
					}
					public static class ChemoPhaseBottomObjects
					{
						public const string Name = "ChemoPhaseBottomObjects";
					}
					public static class ChemoPhaseTopObjects
					{
						public const string Name = "ChemoPhaseTopObjects";
					}
					public static class SsaObjectIntensities
					{
						public const string Name = "SsaObjectIntensities";
					}
					public static class SsaObjects
					{
						public const string Name = "SsaObjects";
					}
				}
			}

			/// <summary>
			/// Values do not mirror the member names: S4 holds "sFour" and IR2_1 holds "iR2_One".
			/// </summary>
			public static class BranchNames
			{
				public const string Main = "main";
				public const string Atp = "atp";
				public const string SubPop = "subpop";
				public const string GatingWorkflow = "gatingworkflow";
				public const string TapEx = "tapex";
				public const string S4 = "sFour";
				public const string IR2_1 = "iR2_One";
				public const string DynamicProcessingModel = "processingmodel";
				public const string Next = "next";
				public const string Releases20A = "releases20A";
				public const string Releases20B = "releases20B";
			}

			public static class CommonColumns
			{
				public static class Index0
				{
					public const string Name = "Index0";
				}
			}

			public static class MajorVersions
			{
				public const string v2017A = "2017A";
				public const string v2017B = "2017B";
				public const string v2018A = "2018A";
				public const string v2018B = "2018B";
				public const string v2018C = "2018C";
				public const string v2019A = "2019A";
				public const string v2019B = "2019B";
				public const string v2019C = "2019C";
				public const string v2020A = "2020A";
				public const string v2020B = "2020B";
			}

			public static class UtilityDB
			{
				public const string DbName = "UtilityDB";
				public const int IdentifyToMainCrashReportNumberOfRows = 1000;
			}
		}

		#endregion Database

		#region Processing Parameter Recipes

		public static class ProcDefMetric
		{
			public static class WebRequests
			{
				public const string RoutePrefix = "ProcDefMetric";
				public static class RouteSuffixes
				{
					public const string GetProcDefsThisCanApplyMetricsTo = "GetProcDefsThisCanApplyMetricsTo";
				}
			}
		}

		public static class ProcDefs
		{
			public static class WebRequests
			{
				public const string RoutePrefix = "ProcDefs";
				public static class RouteSuffixes
				{
					/// <summary>
					/// Holds "CompatibleProcDefs", without the Get that the member name starts
					/// with.
					/// </summary>
					public const string GetCompatibleProcDefs = "CompatibleProcDefs";
					public const string GetProcDef = "GetProcDef";
					public const string RemoveProcDef = "RemoveProcDef";
					public const string ImportProcDef = "ImportProcDef";
					public const string SaveProcDef = "SaveProcDef";

					public static class SubPopGating
					{
						public const string GetAllCompatibleGatingDefs = "GetCompatibleGatingDefs";
					}
				}
			}
		}

		#endregion Processing Parameter Recipes

		#region Graph Data

		public static class UiTerms
		{ 

			public const string ExportSubPopObjectData = "Export Cell-by-Cell Object Data";
			public const string ExportMovieOrImages = "Export Movie or Images";
			public const string OpenArchiveSession = "Open Archive";
			public const string ConnectDemoSession = "Connect to Demo";
			public const string ConnectDeviceSession = "Connect to IncuCyte";
			public const string AddCurrentImageToImageCollection = "Add Current Image to Image Collection";
			public const string AnalysisJobProcessorName = "Analysis Processor";
			public const string ArchiveJobProcessorName = "Archive Job Processor";
			public const string ArchiveViewVessel = "View Vessel";
			public const string CubeModule = "Optical Module";
			public const string PhaseLamp = "Phase Lamp";
			public const string ManageArchive = "Manage Archive";
			public const string NullSessionToolTip = "Select a Connection";
			public const string RegionOfInterest = "Region of Interest";
			public const string UpdateDatabaseShortDescription = "Update Vessel Database";
			public const string UpdateLicenseShortDescription = "Load License";
			public const string UpdateSoftwareShortDescription = "Update IncuCyte";
			public const string NoUpcomingScans = "No Upcoming Scans";
			public const string CurrentTime = "Current Time";
			public const string NextScan = "Next Scan";
			public const string SetBy = "Set By";
			public const string SetAt = "Set At";
			public const string ActiveObjective = "Active Objective";
			public const string Objective = "Objective";
			public const string FreeSpacePct = "Free Space (% free)";
			public const string Disk = "Disk";
			public const string Database = "Database";
			public const string Temperature = "Temperature";
			/// <summary>
			/// Two-placeholder label formats, label first and value second. With "Disk" and "42"
			/// they give "Disk: 42", or "&lt;b&gt;Disk&lt;/b&gt;: 42" in the HTML form.
			/// </summary>
			public const string NonStandardLabelFormat = "{0}: {1}";
			public const string StandardHTMLLabelFormat = "<b>{0}</b>: {1}";
			public const string Yes = "Yes";
			public const string No = "No";
			public const string NewIndicator = "(*New*)";

			#region Graph Data Export

			public static class GraphDataExport
			{
				public const String OpenGraphDataExport = "Graph Metrics";
				/// <summary>
				/// Worked out once, when the class is initialized, by ColorUtils from the three
				/// numeric arguments.
				/// </summary>
				public static readonly Color VesselGraphDefaultColor = ColorUtils.ColorFromExcelCurve(210.0, 3, 8);
			}
			#endregion Graph Data Export
			#region Subgroup Gating

			public static class SubPopulationGating
			{
				public const String Summary = "Total";

				#region Launch Analysis

				/// <summary>
				/// Builds "Launch " plus the FriendlyName of the SubPopGating job type on every
				/// read, so it follows whatever ToJobType returns.
				/// </summary>
				public static String LaunchAnalysis
				{
					get
					{
						JobType subType = JobTypeCode.SubPopGating.ToJobType();
						return "Launch " + subType.FriendlyName;
					}
				}

				#endregion Launch Analysis
			}
			#endregion Subgroup Gating
			#region IC Models

			public static class IcModels
			{
				public static String IncuCyteS4
				{
					get
					{
						return "IncuCyte SX5";						
					}
				}
				public static String IncuCyteS3
				{
					get
					{
						return "IncuCyte S3";
					}
				}

				public static String IncuCyteSX1
				{
					get
					{
						return "IncuCyte SX1";
					}
				}

				public static String IncuCyteAutomation
				{
					get
					{
						return "IncuCyte Automation";
					}
				}

				public static String IncuCyteLicensingInvalid
				{
					get
					{
						return "IncuCyte Unlicensed";
					}
				}

				public static class Components
				{
					public const String Platform = "IncuCyte";
					public const String S3 = "S3";
					public const String S4 = "SX5";
					public const String SX1 = "SX1";

					public const String Standard2Color = "Two Color";
					public const String Standard3Color = "Three Color";
					public const String Automation = "Automation";
					public const String LicensingInvalid = "Unlicensed";										
				}
			}
			#endregion IC Models
			#region Acquisition Modes

			public static class Acquisition
			{
				public const String AdherentCellByCell = "Adherent Cell-by-Cell";
				public const String NonAdherentCellByCell = "Non-Adherent Cell-by-Cell";
			}
			#endregion Acquisition Modes
			#region Analysis Jobs

			public static class AlysJobs
			{
				#region Status

				public const String AnalysisJobsLabelText = "Analyses";

				#endregion Status

				#region Launch Analysis

				/// <summary>
				/// Name of the button to launch an analysis.
				/// </summary>
				public const String LaunchAnalysis = "Launch Analysis";

				public const String ThresholdAdjustmentLabel = "Threshold Adjustment";
				public const String ThresholdLabel = "Threshold";
				public const String EstimatedTaskCountSuffix = "(* Initial value only. This is an 'Analyze Future Scans' analysis.)";

				#endregion Launch Analysis

				public const String AnalysisJobLabelText = "Analysis";

			}
			#endregion Analysis Jobs

			#region Image Export and Display

			public static class ImageExport
			{
				public const String LaunchImageExport = "Export Images and Movies";
			}

			#endregion Image Export and Display

			#region Schedules

			public static class Schedules
			{
				public const String OnDemand = "Scan Once Now Schedule";
				public const String LoadingSchedule = "Refreshing schedule...";
			}

			#endregion Schedules

			#region Status

			public static class Status
			{
				public const String Name = "Status";
				public const String LoadingStatus = "Loading device status...";
			}

			#endregion Status

			#region Vessels

			public static class Vessels
			{
				public const String SpectralUnmixing = "Spectral Unmixing";
				public const String LoadingVessels = "Retrieving latest scans...";
				#region Vessel Information

				public static class Info
				{
					public const String Name = "Vessel Information";
					public const String Open = "Open Vessel Information";
				}
				#endregion Vessel Information
			}

			#endregion Vessels
		}
		#endregion Graph Data

		#region Optics

		public static class Optics
		{
			/// <summary>
			/// 90000 ms, that is 90 seconds.
			/// </summary>
			public const int TimeOutForOpticsCheckMilliSecs = 90000;

			public static class Cubes
			{
				public const string GreenRedCubeName = "S3/SX1 G/R";
				public const string PhaseCubeName = "No Fluor. Model 4460";

				public static class Color1
				{
					public const string DefaultName = "Color1";
				}
				public static class Color2
				{
					public const string DefaultName = "Color2";
				}
				public static class Color3
				{
					public const string DefaultName = "Color3";
				}
				public static class ColorPositions
				{
					public const string Unknown = "Unknown";
					public const string First = "First";
					public const string Second = "Second";
					public const string Third = "Third";
				}
			}
		}

		#endregion Optics

		#region Exports

		public static class Exports
		{
			public static class Messages
			{
				public const string SelectAnImageTypeMessage = "Select an Image Type to continue.";
				public static Font BannerFont = new Font(FontFamily.GenericSansSerif, 13f, FontStyle.Regular);
			}

			/// <summary>
			/// Extensions without the leading dot, unlike FileExtensions further down, which
			/// include it. The three Wmv entries share "wmv", so the extension alone cannot tell
			/// them apart.
			/// </summary>
			public static class DotlessFileExtensions
			{
				public static class Images
				{
					public const string Jpeg = "jpg";
					public const string Png = "png";
					public const string Raw = "bin";
					public const string Tiff = "tif";
				}
				public static class Movies
				{
					public const string Avi = "avi";
					public const string Mpeg4 = "mp4";
					public const string Wmv1 = "wmv";
					public const string Wmv2 = "wmv";
					public const string Wmv3 = "wmv";
				}
			}

			public static class FileTypeDefaults
			{
				public const string Movie = "MPEG-4 Video";
				public const string Image = "TIFF";
			}

			public static class Images
			{
				/// <summary>
				/// JPEG quality 90 on the usual 0 to 100 scale. TIFF exports default to deflate
				/// compression without tiles.
				/// </summary>
				public const int JpegDefaultQuality = 90;
				public const Solletra.Drawing.Tiffs.TiffHandler.TiffCompression TiffDefaultCompression = Solletra.Drawing.Tiffs.TiffHandler.TiffCompression.AdobeDeflate;
				public const bool TiffDefaultTiles = false;
				public const string BlendedCompositeTypegroupString = "blended_display";
			}

			public static class Sequences
			{
				public static class Movies
				{
					/// <summary>
					/// Movie export defaults: 1 frame per second and quality 9. Sizes are capped at
					/// 2048 x 2048, with a high-definition limit of 1280 x 1024.
					/// </summary>
					public const int FramesPerSecond = 1;
					public const int Quality = 9;

					public static class SizeLimits
					{
						public const int MaxWidth = 2048;
						public const int MaxHeight = 2048;
						public const int HighDefinitionLimitWidth = 1280;
						public const int HighDefinitionLimitHeight = 1024;
					}
				}
			}
		}

		#endregion Exports

		#region Releases

		public static class AppReleases
		{
			public static class Release2017A
			{
				public static string VersionString = "20171.1.6334";
			}
		}

		#endregion Releases

		#region Scan Settings

		public static class ScanSettings
		{
			public static class ToolTips
			{
				public static class AcquisitionTime
				{
					public static string Title = "Choosing an Acquisition Time";
					/// <summary>
					/// The text breaks lines with &lt;br&gt; tags, which take effect only where it
					/// is rendered as HTML.
					/// </summary>
					public static string Text = "• The default acquisition time will work well in most situations<br>       - Increase to improve images of dim specimens (i.e. < 3 calibrated units above background)<br>       - Decrease if phototoxicity is a problem<br>• Small changes to the acquisition time (< 50%) will not produce a noticeable change in image quality<br>       - Acquisition time affects image quality, not the measured brightness in calibrated units<br>       - Changes to the acquisition time will affect scan times";
				}
			}
		}

		#endregion Scan Settings

		#region General

		/// <summary>
		/// 1e-6 as a float. Widening it to double keeps the float rounding, so
		/// AcceptableDoubleDifference is about 9.99999997e-7 rather than exactly 1e-6.
		/// </summary>
		public const float AcceptableFloatDifference = 0.000001f;
		public const double AcceptableDoubleDifference = AcceptableFloatDifference;
		public const Int32 BackupDatabaseCommandTimeoutSeconds = 116;
		public const Int32 GetImageSetSizeBytesCommandTimeoutSeconds = 80;
		public const Int32 OnDemandWaitTime = 90;
		public const Int32 TotalScanTimeAllowed = 720;
		/// <summary>
		/// Regular heated scan groups get 45 minutes and Ssa groups 300. MaxHeatedMinutes and
		/// MaxHeatedMinutesAutoCool copy the 45, and MaxSsaHeatedMinutes copies the 300, so they
		/// follow any change to these.
		/// </summary>
		public const Int32 MaxHeatedScanGroupMinutes = 45;
		public const Int32 MaxSsaHeatedScanGroupMinutes = 300;
		public const Int32 MaxHeatedMinutes = MaxHeatedScanGroupMinutes;             
		public const Int32 MaxSsaHeatedMinutes = MaxSsaHeatedScanGroupMinutes;      
		public const Int32 MaxHeatedMinutesAutoCool = MaxHeatedScanGroupMinutes;
		public const float CoolingFactor = 1.0F;

		/// <summary>
		/// Standard .NET date-time format specifiers: "g" is short date with short time and "G"
		/// short date with long time, both in the current culture.
		/// </summary>
		public const String ScanDateTimeFormat = "g";
		public const String VesselImageDateTimeFormat = "G";
		public static readonly TimeSpan AllowableLocalTimeServerTimeDifference = TimeSpan.FromMinutes(2);

		public const String CustomPropertyNameNotSetLabel = "<<Not Currently Set>>";
		public const Int32 CustomPropertyCountMax = 5;

		/// <summary>
		/// Two placeholders: {0} is the scan and {1} the text placed between the two sentences.
		/// </summary>
		public const String CanDeleteLastScanOfVesselInCurrentScheduleMessageFormat = @"Scan {0} cannot be deleted because it is the last scan for at least one vessel in the current scan schedule.{1}Clearing the current scan schedule will allow deletion of this scan.";

		public const Int32 ExperimentNotesMaxLength = 3500;

		/// <summary>
		/// A user name needs at least 3 characters and a password at least 5.
		/// </summary>
		public const Int32 UserNameMinimumLength = 3;
		public const String WholeWell = "Whole Well";

		/// <summary>
		/// Seven characters not allowed in user names: apostrophe, both angle brackets, double
		/// quote, ampersand, question mark and semicolon. The array is shared, so writing into it
		/// changes the rule for every caller.
		/// </summary>
		public static readonly Char[] UserNameIllegalCharacters = { '\'', '<', '>', '"', '&', '?', ';' };
		public const Int32 UserPasswordMinimumLength = 5;
		public const String LiteralEmptyUserPassword = "empty";

		#region VesselBarCode etc

		/// <summary>
		/// Maximum length of VesselBarCode length, used for validation in code.
		/// </summary>
		public const Int32 VesselBarCodeMaxLength = 20;

		/// <summary>
		/// Name and value limits for vessel and scan custom properties are 20 characters each, the
		/// same as VesselBarCodeMaxLength.
		/// </summary>
		public const Int32 VesselCustomPropertyNameMaxLength = 20;
		public const Int32 VesselCustomPropertyValueMaxLength = 20;

		public const Int32 VesselCustomScanPropertyNameMaxLength = 20;
		public const Int32 VesselCustomScanPropertyValueMaxLength = 20;

		public const Int32 Solletra24WellImageLockVesselTypeID = 512;
		public const Int32 Solletra96WellImageLockVesselTypeID = 553;
		#endregion VesselBarCode etc

		public const String UsSupportEmail = "na.support@support.example";
		public const String UsSupportPhone = "+1 555 0100";
		public const String EuropeSupportEmail = "eu.support@support.example";
		public const String EuropeSupportPhone = "+44 555 0101";
		public const String AsiaSupportEmail = "jp.support@support.example";
		public const String AsiaSupportPhone = "+81 555 0102";

		/// <summary>
		/// Max length for plate map name stores in database, used for validation in code.
		/// </summary>
		public const Int32 PlateMapNameMaxLength = 100;
		public const Int32 PlateMapCustomUnitNameMaxLength = 25;

		/// <summary>
		/// The background Color of the control button in the GUI
		/// when unapplied values need saving.
		/// </summary>
		public readonly static Color SaveRequiredButtonBackColor = Color.Red;

		/// <summary>
		/// The foreground Color of the control button in the GUI
		/// when unapplied values need saving.
		/// </summary>
		public readonly static Color SaveRequiredButtonForeColor = Color.White;

		/// <summary>
		/// The background color of most GUI controls that
		/// require attention or consideration from
		/// the user to incorporate their value.
		/// </summary>
		public readonly static Color SaveRequiredControlBackColor = Color.HotPink;

		#endregion General
		
		#region Lab Trays

		#region Tray and Position IDs

		public const Int32 EmptyTrayID = 0; 
		public const Int32 BlockoutTrayID = 941974; // 0xe52d6.
		public const Byte EmptyTrayIdBits = 0;

		#endregion Tray and Position IDs

		#region Physical Measurements

		/// <summary>
		/// The blockout height is written as 124.968 * 2 = 249.936, twice EmptyTrayHeight_mm, while
		/// both widths are 271.42. The blockout values have no _mm suffix.
		/// </summary>
		public const float EmptyTrayWidth_mm = 271.42f;
		public const float EmptyTrayHeight_mm = 124.968f;

		public const float BlockoutTrayWidth = 271.42F;
		public const float BlockoutTrayHeight = 124.968f * 2;

		public const float DrawerHeight_mm = 387.604f;

		/// <summary>
		/// 127.76 x 85.48, the standard microplate footprint.
		/// </summary>
		public const float PlateWidth_mm = 127.76f;
		public const float PlateHeight_mm = 85.48f;

		#endregion Physical Measurements

		#region Identifying Names
		/// <summary>
		/// Position names by tray count: three trays give Front, Middle and Rear; two give Front
		/// and Rear; one gives Front. Upper-case forms (FRONT, MIDDLE, REAR, ALL) are declared
		/// separately further down.
		/// </summary>
		public const String FirstOfThreeTrayPositionName = "Front";
		public const String SecondOfThreeTrayPositionName = "Middle";
		public const String ThirdOfThreeTrayPositionName = "Rear";

		public const String FirstOfTwoTrayPositionName = "Front";
		public const String SecondOfTwoTrayPositionName = "Rear";

		public const String FirstOfOneTrayPositionName = "Front";
		#endregion Identifying Names

		#endregion Lab Trays

		#region Scan Options

		public const Int32 ScanOnDemandImmediateScanDelay_sec = 10;
		public const String RepeatingScheduleName = "24-Hour Repeating";
		public const String OnDemandScheduleName = "Scan Once Now";

		public const String Wells = "Wells";
		public const String AreaPerCmSq = "Area (cm²)";
		public const String PhaseContrast = "Phase Contrast";

		public const Int32 ImageSiteValueZeroBasedDefault = 0;
		public const String IdleDeviceActivityDescription = "Ready To Scan";
		public const String RaidOfflineDeviceActivityDescription = "Disk Offline";

		#endregion Scan Options



		#region Image Colors

		/// <summary>
		/// Three lower/upper pairs for colour autoscaling: 0.35/0.997, then 0/0.997 for the
		/// improved set and 0.01/0.99 for the scaled set.
		/// </summary>
		public const float ColorImageAutoScaleLowerThreshold = 0.35f;
		public const float ColorImageAutoScaleUpperThreshold = 0.997f;
		
		public const float ColorImageAutoScaleLowerThresholdImproved = 0f;
		public const float ColorImageAutoScaleUpperThresholdImproved = 0.997f;

		public const float ColorImageAutoScaleLowerThresholdScaled = 0.01f;
		public const float ColorImageAutoScaleUpperThresholdScaled = 0.99f;
		
		public const float ColorBandDisplayBlackLevel = 0.08f;
		public const float ColorBandDisplayWhiteLevel = 1.0f;


		#endregion Image Colors
		#region ProcDef Editor Form and Control

		public const Int32 ProcDefEditorSplitterCollapseWidth = 270;
		public const string Preview = "Preview";
		public const int ReasonableMetricsProcessingMaxMinutes = 60;



		#region DataBase Items
		/// <summary>
		/// Editor ranges: closure from 0 to 10, size adjustment from -10 to 10.
		/// </summary>
		public const Int32 ClosureMinValue = 0;
		public const Int32 ClosureMaxValue = 10;
		public const Int32 AdjustSizeMinValue = -10;
		public const Int32 AdjustSizeMaxValue = 10;

		#region Area NumericScale
		/// <summary>
		/// Upper bound of area values that can be entered in the UI
		/// </summary>
		public const decimal AreaNudUpperBound = 10e9M;
		#endregion Area Numeric Scale
		#region Integrated Intensity Scale
		// The UI will prevent users from entering a value larger than this
		public const decimal IntegratedIntensityNudUpperBound = 1e12M;

		#endregion Integrated Intensity Scale
		#endregion DataBase Items
		#endregion ProcDef Editor Form and Control




		// --------------------------- BA Constants Below -----------------------------          


		public const Int32 DefaultConfluenceCellBackgroundValue = 10;
		/// <summary>
		/// The same 10 as the confluence default above it.
		/// </summary>
		public const Int32 DefaultScratchWoundCellBackgroundValue = 10;

		public const Int32 BackgroundObjectIndex = 0;
		/// <summary>
		/// UInt32.MaxValue - 1U = 4,294,967,294. The U suffix keeps the whole expression unsigned.
		/// </summary>
		public const UInt32 MaskImageUnprocessedAreaMinValue = UInt32.MaxValue - 1U;




		#region CSE Sub-Population

		#region ProcDef Colors
		/// <summary>
		/// UInt16.MaxValue, 65535, the top of the ushort range.
		/// </summary>
		public const ushort ColorChannelOutOfWellValue = UInt16.MaxValue;
		
		/// <summary>
		/// "C:" plus the directory separator, which on Windows is the drive-root form returned by
		/// the console-mode exclusion lists.
		/// </summary>
		public static readonly String CDriveName = "C:" + System.IO.Path.DirectorySeparatorChar;

		public static readonly String DDriveName = "D:" + System.IO.Path.DirectorySeparatorChar;

		/// <summary>
		/// Mask colour defaults. These static readonly fields are set from top to bottom, so any
		/// field that copies another (BaPhaseMaskImageDefaultColor, the Sw, Atp and adherent
		/// copies) must stay below its source. Placed above it, the field would copy
		/// default(Color), which is Color.Empty.
		/// </summary>
		public static readonly Color ConfluenceMaskImageDefaultColor = Color.FromArgb(0xFF, 0xFF, 0x00);
		
		public static readonly Color BaColor1MaskImageDefaultColor = Color.FromArgb(0xC8, 0x00, 0xC8);
		public static readonly Color BaColor2MaskImageDefaultColor = Color.FromArgb(0x00, 0x32, 0xDC);
		public static readonly Color BaColor3MaskImageDefaultColor = Color.FromArgb(0x00, 0xFF, 0xFF);

		/// <summary>
		/// All four overlap defaults hold the same colour value.
		/// </summary>
		public static readonly Color BaOverlap12MaskImageDefaultColor = Color.FromArgb(0xFF, 0x00, 0x80);
		public static readonly Color BaOverlap123MaskImageDefaultColor = Color.FromArgb(0xFF, 0x00, 0x80);
		public static readonly Color BaOverlap13MaskImageDefaultColor = Color.FromArgb(0xFF, 0x00, 0x80);
		public static readonly Color BaOverlap23MaskImageDefaultColor = Color.FromArgb(0xFF, 0x00, 0x80);

		public static readonly Color BaPhaseMaskImageDefaultColor = ConfluenceMaskImageDefaultColor;

		public static readonly Color SwPhaseMaskImageDefaultColor = ConfluenceMaskImageDefaultColor;
		public static readonly Color SwMaskImageDefaultColor = Color.FromArgb(0x7D, 0x7D, 0x00);
		public static readonly Color SwInitialMaskImageDefaultColor = Color.FromArgb(50, 50, 100);

		public static readonly Color SwColor1MaskImageDefaultColor = BaColor1MaskImageDefaultColor;
		public static readonly Color SwColor2MaskImageDefaultColor = BaColor2MaskImageDefaultColor;
		public static readonly Color SwColor3MaskImageDefaultColor = BaColor3MaskImageDefaultColor;
		#region Angiogenesis
		public static readonly Color AngTubeMaskImageDefaultColor = Color.FromArgb(55, 65, 185);
		public static readonly Color AngSkeletonMaskImageDefaultColor = Color.FromArgb(255, 0, 255);
		public static readonly Color AngNucleusMaskImageDefaultColor = System.Drawing.Color.FromArgb(0, 255, 255);
		#endregion Angiogenesis

		#region Neurite Outgrowth
		public static readonly Color NtPhaseNeuriteMaskImageDefaultColor = System.Drawing.Color.FromArgb(255, 0, 255);
		public static readonly Color NtPhaseCellMaskImageDefaultColor = System.Drawing.Color.FromArgb(255, 255, 0);
		public static readonly Color NtColorNeuriteMaskImageDefaultColor = Color.FromArgb(0x4B, 0x96, 0xFA);
		public static readonly Color NtColorCellMaskImageDefaultColor = Color.FromArgb(0x96, 0x96, 0xC8);
		public static readonly Color NtNucleusMaskImageDefaultColor = Color.FromArgb(0, 0xff, 0xff);
		#endregion Neurite Outgrowth

		#region Sub-Population
		public static readonly Color SubPopPhaseMaskImageDefaultColor = Color.FromArgb(0xFF ,0xFF ,0x00);
		#endregion Sub-Population

		#region Adherent Sub-Population
		public static readonly Color AdherentSubPopSeedMaskDefaultColor = BaColor1MaskImageDefaultColor;
		public static readonly Color AdherentSubPopConfluenceMaskDefaultColor = System.Drawing.Color.FromArgb(0, 255, 255);
		#endregion Adherent Sub-Population
		public static readonly Color KeepoutMaskImageDefaultColor = Color.FromArgb(0x96, 0x64, 0xC8);
		/// <summary>
		/// Four gate metric colours in one array that every caller shares.
		/// </summary>
		public static readonly Color[] SubPopGateMetricColors = new Color[]
		{ 
			Color.FromArgb(255, 0xff, 0x00, 0xff),
			Color.FromArgb(255, 0x00, 0xff, 0xff),
			Color.FromArgb(255, 0, 0x32, 0xdc),
			Color.FromArgb(255, 0x96, 0x64, 0xc8)
		};

		public static readonly Color AtpPhaseMaskImageDefaultColor = ConfluenceMaskImageDefaultColor;
		public static readonly Color AtpColorMaskImageDefaultColor = BaColor1MaskImageDefaultColor;

		#region Mask Identifiers and Blend Channels
		public const string BaColor1MaskImageIdentifier = "CountC1Labels";
		public const string BaColor2MaskImageIdentifier = "CountC2Labels";
		public const string BaPhaseMaskImageIdentifier = "CountPhaseLabels";
		public const string KeepoutMaskImageIdentifier = "Background";
		/// <summary>
		/// Keepout defaults: value 0 and blend-channel image index 8. The chemo pore masks default
		/// to channels 6 and 7.
		/// </summary>
		public const int KeepoutDefaultValue = 0;
		public const int KeepoutDefaultBlendChannelImageIndex = 8;
		public const int ChemoPhasePoreMaskDefaultBlendChannelIndex = 6;
		public const int ChemoColorPoreMaskDefaultBlendChannelIndex = 7;
		#endregion Mask Identifiers and Blend Channels

		#region Display Values
		public const string NA = "N/A";
		public const string NotApplicable = "Not Applicable";
		public const string NaN = "NaN";
		public const string UiSubstituteForNaN = "-";
		public const int DefaultDecimalPlacesForFloatingNumbers = 4;
		/// <summary>
		/// Same text as DB.IncuCyteDB.DbName but declared separately, so the two do not follow each
		/// other.
		/// </summary>
		public const string MainDbNameDefault = "IncuCyteDB";
		#endregion Display Values

		#region Image Mark
		public static String PhaseExposureMetricName = "Phase Exposure Time";
		#endregion ImageMark

		public const String SwimPathlessDirName = "SWIM";

		public const String ScanDirCalSubdirPathlessName = "Cal";
		public const String CalTestImages = "Images";

		public static readonly DateTime ZoomScanDateTimeMin = new DateTime(2011, 11, 27, 15, 19, 00, DateTimeKind.Local);

		/// <summary>
		/// Tab (0x9) and bullet (U+2022) written by code point, so they stay exact whatever the
		/// source encoding.
		/// </summary>
		public const Char TabCharacter = (Char)0x9;
		public const Char BulletCharacter = (Char)0x2022;

		/// <summary>
		/// Tables the database creator skips. sysdiagrams is the SQL Server table that stores
		/// database diagrams.
		/// </summary>
		public static readonly String[] SkippedDbCreatorTables = { "sysdiagrams" };
		public const String ViaDeviceArchiveTabPageName = "View Archives Attached to IncuCyte";
		public const String ViaClientArchiveTabPageName = "Browse Archives Attached to My Computer";
		public const String SkipDirNameForArchEst = "Fail";
		#endregion ProcDef Colors
		#endregion CSE Sub-Popluation
		#region SubPop
		public static string Pre2013ACalTestEntry = "Pre 2013A CalTestEntry";

		// these values represent the version used in code to interpret Graph xml
		public static Int32[] SaveGraphVersion4AllowedVersions = new Int32[] { 3, 4 };
		/// <summary>
		/// The current graph XML version, 4. SaveGraphVersion4AllowedVersions above lists 3 and 4,
		/// and MinimumSaveGraphXmlVersionForVVDoubleClick copies this const, so raising the current
		/// version raises that minimum too.
		/// </summary>
		public const Int32 CurrentGraphTableXmlVersion = 4;
		public const Int32 MinimumSaveGraphXmlVersionForVVDoubleClick = IncuCyteConstants.CurrentGraphTableXmlVersion;
		#region Archive

		/// <summary>
		/// Throughput ranges, each with a typical value inside it: client 10 to 20 (15), USB 3
		/// device 35 to 55 (45), USB 2 device 15 to 25 (18).
		/// </summary>
		public const Int32 ViaClientThroughputMin = 10;
		public const Int32 ViaClientThroughputMax = 20;
		public const Int32 ViaClientTypicaThroughput = 15;
		public const Int32 ViaDeviceUsb3ThroughputMin = 35;
		public const Int32 ViaDeviceUsb3ThroughputMax = 55;
		public const Int32 ViaDeviceUsb3TypicalThroughput = 45;
		public const Int32 ViaDeviceUsb2ThroughputMin = 15;
		public const Int32 ViaDeviceUsb2ThroughputMax = 25;
		public const Int32 ViaDeviceUsb2TypicalThroughput = 18;

		public static String BeginArchiveJobCleanupMessageWithClose = "Deleting job and removing files. This will close when complete.";
		public static String BeginArchiveJobCleanupMessage = "Deleting job and removing files.";
		public static String EndArchiveJobCleanupMessage = "Job was deleted";

		#endregion Archive
		#region Sample Pattern

		public static String WholeWellSampleScanPatternName = "Whole Well Sample Pattern";
		public static String SamplePatternName = "Sample Pattern";
		#endregion Sample Pattern

		#region Colors
		public static Color BirdseyeColor = System.Drawing.Color.FromArgb(0xff, 0, 0xff);
		public static Color BirdseyeOutlineColor = System.Drawing.Color.FromArgb(0x7f, 0, 0x7f);

		public static Color ColorPoreMaskDefaultBlenderColor = Color.FromArgb(0x73, 0x73, 0xff);
		public static Color PhasePoreMaskDefaultBlenderColor = Color.FromArgb(0xcd, 0xff, 0x9b);
		#endregion Colors
	


		/// <summary>
		/// Minimum working area of 1200 x 700.
		/// </summary>
		public static Size AppMinimumWorkingArea = new Size(1200, 700);

		public const int VesselwareSqlGenerationPlaceHolder = int.MinValue;
		/// <summary>
		/// A non-ASCII character, so the source encoding must keep it.
		/// </summary>
		public const char ApproximatelyEqual = '≈';
		#endregion Sub-Popluation

		#region Misc.

		#region RaidStatus
		public const float OnDemandOrphanedScanAgeThreshold = 2.5f;
		#endregion Raid Status
		#region Scanning Lists
		public const Int32 VesselDelayMinDelayMinutes = 10;
		/// <summary>
		/// 12 * 60 - 2 = 718 minutes, two short of twelve hours. The minimum and the default are
		/// both 10.
		/// </summary>
		public const Int32 VesselDelayMaxDelayMinutes = 12 * 60 - 2;
		public const Int32 VesselDelayMinutesDefault = 10;
		#endregion Scanning Lists
		#region Scan Date and Time
		/// <summary>
		/// Colour acquisition time moves in 50 ms steps and stare time in 30 s steps.
		/// Analysis.Ssa.StareTime_min_sec uses the 30 s step as its minimum.
		/// </summary>
		public const Int32 ColorAcquisitionTimeStepMilliseconds = 50;
		public const Int32 ColorStareTimeStepSeconds = 30;
		#endregion Scan Date and Time
		#region Pozi Version 2
		public const string FrontTrayPositionName = "FRONT";
		public const string MiddleTrayPositionName = "MIDDLE";
		public const string RearTrayPositionName = "REAR";
		public const string AllTraysName = "ALL";

		#endregion Pozi version 2
		#region Pers Slider
		public const int NameMaxLength = 50;
		#endregion Pers Slider
		#region Alys Jobs

		/// <summary>
		/// Max Length of AlysJobName, which should be visible to user throughout GUI and ENGINE environment.
		/// </summary>
		public const Int32 JobNameMaxLength = 100;

		/// <summary>
		/// Job notes 2000 and JobNameMaxLength 100 equal the Notes and Name MaxLen of
		/// DB.IncuCyteDB.Tables.AlysJobs, but each is written separately, so a change to one is not
		/// followed by the other.
		/// </summary>
		public const Int32 JobNotesLength = 2000;
		public const Int32 AddHistoryTextLength = 200;
		public const Int32 MetricNameTextLength = 100;

		#endregion Alys Jobs

		#region Camera
		/// <summary>
		/// Camera sensor array of 1392 x 1040 = 1,447,680 pixels; serial numbers are 8 characters
		/// long.
		/// </summary>
		public const int BaslerCameraArrayWidth_pixels = 1392;
		public const int BaslerCameraArrayHeight_pixels = 1040;
		public const int BaslerCameraSerialNumberLength = 8;
		#endregion Camera

		#region Output Directory Suffixes

		/// <summary>
		/// Both replacement characters are '#'.
		/// </summary>
		public const char BadXmlReplacementCharacter = '#';
		public const char DbRejectReplacementChar = '#';
		
		public static class FilesNameFragments
		{
			#region Logs

			public static class Logs
			{
				public const string DeleteVesselFailureReport = "DeleteVesselFailureReport.txt";
				public const string DeleteVesselEx = "DeleteVesselEx.txt";

				public const string DeleteAlysJobFailureReport = "DeleteAnalysisJobFailureReport.txt";
				public const string DeleteAlysJobEx = "DeleteAnalysisJobEx.txt";
			}
			#endregion Logs

			#region Histograms

			public static class Histograms
			{
				/// <summary>
				/// Separator placed between the image-site and image-type parts of a histogram file
				/// name.
				/// </summary>
				public const char ImageSite_ImageType_SeparatorChar = '_';
			}

			#endregion Histograms
		}

		#endregion Output Directory Suffixes

		#region Files

		/// <summary>
		/// Extensions with their leading dot, ready to append to a file name or to compare with
		/// Path.GetExtension, which also returns the dot.
		/// </summary>
		public static class FileExtensions
		{
			public const string ArchHeader = ".icarch";
			public const string ImageLockFaults = ".jpg";
			public const string PlateMap = ".PlateMap";
			public const string TextFile = ".txt";
			public const string ImageHistogram = ".eihf";
			public const string VesselOrSwellHistogram = ".ehf";
			public const string Xml = ".xml";
			public const string ProcDefExport = ".icalysdef";

			public static class DeepView
			{
				public const string PyramidFileName = @"-pmd";
			}
		}
		#endregion Files
		#endregion Misc.

		#region Development

		/// <summary>
		/// Single folder names without separators, joined into paths elsewhere. Some share text
		/// with other constants: the Cal entries here and ScanDirCalSubdirPathlessName are all
		/// "Cal".
		/// </summary>
		public static class PathlessDirNames
		{
			
			#region Required for: \\ProgSolletra\Components folder structure			
			public const String SolletraFiles = "SolletraFiles";
			public const String SolletraFiles_ArchiveJobsTemp = "ArchiveJobsTemp";
			public const String SolletraFiles_Backups = "Backups";
			public const String SolletraFiles_Cal = "Cal";
			public const String SolletraFiles_CalImages = "Images";
			public const String SolletraFiles_FlrCalImages = "FlrCalTest";
			public const String SolletraFiles_OpticsCalImages = "OpticsCalTest";
			public const String SolletraFiles_SpatialCalImages = "SpatialCalTest";
			public const String SolletraFiles_ImageStacks = "ImageStacks";
			public const String SolletraFiles_AlysJobs = "Jobs";
			public const String SolletraFiles_Logs = "Logs";
			public const String SolletraFiles_PlateMaps = "PlateMaps";
			public const String SolletraFiles_RecycleBin = "RecycleBin";
			public const String SolletraFiles_ScanData = "ScanData";
			public const String SolletraFiles_Settings = "Settings";
			public const String SolletraFiles_Settings_Backup = "Backup";
			public const String SolletraFiles_Util = "Util";
			public const String ProgSolletra = "ProgSolletra";
			public const String ProgSolletra_DB = "DB";
			public const String ProgSolletra_NoDPartition = "No-D-Partition";
			public const String ProgSolletra_JobProcessor = "JobProcessor";
			public const String ProgSolletra_Tools = "Tools";
			#region Configurator

			public const String ProgSolletra_Configurator = "Configurator";
			public const String ProgSolletra_Configurator_Data = "Data";
			public const String ProgSolletra_Configurator_Data_Vesselware = "Vesselware";

			#endregion Configurator
			public const String IncuCyteArchives = "IncuCyteArchives";
			public const String SnTemp = "SnTemp";
			#endregion Required for: \\ProgSolletra\Components folder structure
		}
		#endregion Development

		#region WCF Endpoints
		public static class Endpoints
		{
			public static class AddressFormats
			{
				/// <summary>
				/// {0} takes the host. The net.tcp scheme marks a WCF TCP endpoint, and the
				/// Configurations name below selects the matching binding configuration.
				/// </summary>
				public const String DeviceOperatingSystem = @"net.tcp://{0}/IncuCyteWS/DeviceOperatingSystem.svc";
			}
			public static class Configurations
			{
				public const String DeviceOperatingSystem = @"NetTcpBinding_IDeviceOperatingSystem";
			}
		}
		#endregion WCF Endpoints

		#region App Windows Service

		public const string AppWindowsService_ObjectUri = "IncuCyteAppWindowsService";
		public const string AppWindowsService_DisplayName = "IncuCyte Application Services";
		public const string AppWindowsServiceNamedPipeURI = "net.pipe://localhost/AppWindowsServices";
		public const string AppWindowsServiceConsoleModeRequestIndicator = "#console#";
			
		#endregion App Windows Service

		#region Registry key/value names

		public static class Registry
		{
			public static class KeyNames
			{
				/// <summary>
				/// A full key path that includes the HKEY_LOCAL_MACHINE root; InstallPath below is
				/// the value name read under it.
				/// </summary>
				public const String GuiInstallations = @"HKEY_LOCAL_MACHINE\SOFTWARE\Ixtera\IncuCyte S3";
			}

			public static class ValueNames
			{
				public const String InstallPath = "InstallPath";
			}
		}
		#endregion Registry key/value names

		#region IncuCyteSignalServer

		#region Signal Transitions
		/// <summary>
		/// Names of named kernel objects used for signalling. The Global\ prefix places each name
		/// in the global namespace, so processes in different Windows sessions, such as a service
		/// and a desktop program, open the same object.
		/// </summary>
		public static class SignalNames
		{
			public static class AppToSR
			{
				public const String ReloadCfgSignal = @"Global\INCUCYTE_RELOAD_CFG";
				public const String HostRebootSignal = @"Global\INCUCYTE_RESTART";
				public const String HostShutdownSignal = @"Global\INCUCYTE_SHUTDOWN";
				public const String CalTestSignal = @"Global\INCUCYTE_CALTEST";
				public const String OpticsTestSignal = @"Global\INCUCYTE_OPTICSTEST";
				public const String CameraTestSignal = @"Global\INCUCYTE_CAMERATEST";
				public const String AmbientCalSignal = @"Global\INCUCYTE_AMBIENTCAL";
				public const String FlatSigCalSignal = @"Global\INCUCYTE_FLATSIGCAL";
				public const String OpenDrawerSignal = @"Global\INCUCYTE_OPENDRAWER";
				public const String CloseDrawerSignal = @"Global\INCUCYTE_CLOSEDRAWER";
				public const String StopScanningSignal = @"Global\INCUCYTE_STOPSCAN";
				public const String HdPlateCalSignal = @"Global\INCUCYTE_HDPLATECAL";
				public const String ArchivingSignal = @"Global\INCUCYTE_ARCHIVING";
				public const String RestoringSignal = @"Global\INCUCYTE_RESTORING";
				public const String StopSignal = @"Global\INCUCYTE_EXIT_FUI";
				
				/// <summary>
				/// Signal to enable the stop all button
				/// </summary>
				public const String EnableStopButtonSignal = @"Global\INCUCYTE_ENABLE_STOP_BUTTON";
				/// <summary>
				/// Signal to disable the stop all button
				/// </summary>
				public const String DisableStopButtonSignal = @"Global\INCUCYTE_DISABLE_STOP_BUTTON";
				/// <summary>
				/// Signal to notify the scan artifacts size update 
				/// </summary>
				public const String JobScanArtifactsSizeUpdateTaskDoneSignal = @"Global\INCUCYTE_SIZEUPDATETASKDONE";
				public const String OpticsReconfigured = @"Global\INCUCYTE_OPTICS_RECONFIGURED";
				public const String SetActiveObjective = @"Global\INCUCYTE_SET_ACTIVE_OBJECTIVE";
				public const String FlrCalTestSignal = @"Global\INCUCYTE_FLRCALTEST";
				public const String SpatialCalTestSignalBase = @"Global\INCUCYTE_SPATIALCALTEST";
				public const String AllCalTestSignalBase = @"Global\INCUCYTE_CALTESTS_ALL";
				
				/// <summary>
				/// Signal to notify the processing service that a new analysis job is launched.
				/// </summary>
				public const String NewJobSignal = @"Global\INCUCYTE_NEWJOB";
				public const String JobContinuedSignal = @"Global\INCUCYTE_NEWJOB";
				public const String LicenseUpdateComplete = @"Global\INCUCYTE_LICENSEUPDATECOMPLETE";
				public const String DeleteArchiveJobRequest = @"Global\INCUCYTE_ARCHIVEJOB_DELETE_REQUEST";

				public const string PrintVesselMarks = @"Global\INCUCYTE_PRINT_VESSEL_MARKS";
				public const string StopControllerActivitySignal = @"Global\INCUCYTE_STOP_ACTIVITY";
				public const string WarmupControllerSignal = @"Global\INCUCYTE_RUN_WARMUP";
				public const String DisengageGantryLockSignal = @"Global\INCUCYTE_DISENGAGE_GANTRY_LOCKPIN";
				public const string SilenceRaidAlarmSignal = @"Global\INCUCYTE_SILENCE_RAID_ALARM";
				public const string RaidStatusRequestSignal = @"Global\INCUCYTE_RAID_STATUS_REQUEST";
				public const string AutomationModeChangedSignal = @"Global\INCUCYTE_AUTOMATION_MODE_CHANGED";
			}

			public static class JobProcessorToSR
			{
				/// <summary>
				/// Base Signal to notify that the post-processing for the new analysis job completed,
				/// associated with progress updates.
				/// </summary>
				public const String JobProcessingDoneSignalBase = @"Global\INCUCYTE_JOBPROCESSINGDONE";

				/// <summary>
				/// Base Signal to notify that the post-processing for the new 
				/// analysis job failed for some reasons.
				/// </summary>
				public const String JobProcessingFailedSignalBase = @"Global\INCUCYTE_JOBPROCESSINGFAILED";
				public const String AlysJobProcConfigured = @"Global\INCUCYTE_ALYSJOBPROC_CONFIGURED";

				public const String JobGreaterThanThresholdSignalBase = @"Global\INCUCYTE_GT_THRESHOLD";
				public const String JobLessThanOrEqualThresholdSignalBase = @"Global\INCUCYTE_LTEQ_THRESHOLD";
				public const String AlysJobDeleteRequestedBase = @"Global\INCUCYTE_ALYSJOB_DELETEREQUESTED";

				public const String AcknowledgeTerminateJobProcessingBase = @"Global\INCUCYTE_JOBPROCESSINGDONE";
			}

			public static class SrToApp
			{
				public const String RaidStatusResponseSignal = @"Global\INCUCYTE_RAID_STATUS_ACK";
			}

			public static class SrToJobProcessor
			{
				public const String TerminateJobProcessingSignal = @"Global\INCUCYTE_TERMINATEJOBPROCESSING";
				public const String LowerJobProcessingPrioritySignal = @"Global\INCUCYTE_REDUCEJOBPROCESSINGPRIORITY";
				public const String RestoreJobProcessingPrioritySignal = @"Global\INCUCYTE_RESTOREJOBPROCESSINGPRIORITY";
			}
		}
		#endregion Signal Transitions
		#endregion IncuCyteSignalServer

		#region Timeouts and Sleeps

		public static class Timeouts
		{
			#region Web Service Client and Server

			public static class WebClients
			{
				/// <summary>
				/// 120 s default. Default_sec is derived by integer division, 120000 / 1000 = 120,
				/// so it follows any change to the millisecond value.
				/// </summary>
				public const Int32 Default_millisec = 1000 * 120;

				public const Int32 Default_sec = Default_millisec / 1000;

				/// <summary>
				/// 3,570,000 ms is 59.5 minutes.
				/// </summary>
				public const Int32 Max_millisec = 3570000;

				public const Int32 OneMinute_millisec = 1000 * 60;

				/// <summary>
				/// 7 * 60,000 = 420,000 ms; TwentyMinutes_millisec below is 1,200,000 ms.
				/// </summary>
				public const Int32 SevenMinutes_millisec = OneMinute_millisec * 7;

				public const Int32 TwentyMinutes_millisec = OneMinute_millisec * 20;
			}

			/// <summary>
			/// 300 s, five minutes.
			/// </summary>
			public const Int32 CallbackClientKeepAlive_sec = 60 * 5;
			public const Int32 AutoDisposableSharedSqlCeConnectionDisposeAfter_min = 1;
			#endregion Web Service Client and Server
		
			/// <summary>
			/// 1800 s, thirty minutes.
			/// </summary>
			public const Int32 ArchiveCreateIcDbTask_sec = 1800;
		}

		public static class Sleeps
		{
			/// <summary>
			/// 30,000 ms is 30 s. The spin-down delay below is 300 ms and the controller update
			/// delay 60 s; each name carries its own unit suffix.
			/// </summary>
			public const Int32 ArchiveCreateIcDbTask_msec = 30000;
			public const Int32 SlackNumericUpDownHoldSpinDownValueChangeDelay_msec = 300;
			public const Int32 ControllerUpdateDelay_sec = 60;
		}
		#endregion Timeouts and Sleeps

		#region App Settings Item Names

		public static class AppSettings
		{

			public static class DefaultValues
			{
				/// <summary>
				/// Default values, matched by member name to the keys in Names below.
				/// ArchiveSoftSizeLimit (750,000,000,000) is a quarter of the hard limit
				/// (3,000,000,000,000); both need Int64.
				/// </summary>
				public const Single AcceptableSameScanMicronsPerPixelDifferenceDefault = 0.001f;
				public const Int32 SrLongStopAllowance_ms = 15000;
				public const Int32 SrShortStopAllowance_ms = 5000;
				public const Boolean SrCheckForSizeUpdateTasksDefault = true;
				/// <summary>
				/// Deletes allow up to 4 attempts, with 4000 ms between vessel-folder attempts and
				/// 8000 ms between job-folder attempts.
				/// </summary>
				public const Int32 DeleteVesselScanDirAttemptCountMax = 4;
				public const Int32 DeleteVesselScanDirSleepBetweenAttempts_ms = 4000;
				public const Int32 DeleteAlysJobDirAttemptCountMax = 4;
				public const Int32 DeleteAlysJobDirSleepBetweenAttempts_ms = 8000;
				public const Int32 TaskProcessorSleepAfterImageLoadException_ms = 3000;
				public const Int32 JobProcessorTaskSeenCountLimit = 5;
				public const Boolean ForceShutdownRestart = false;
				public const Int32 StaleJobjectDbThreshold_ms = 2000;
				public const Int32 AppWindowsServicePort = 53142;
				public const Int32 OrhanedArchiveJobCutoffHours = 24;
				public const Int64 ArchiveSoftSizeLimit = 750000000000L;
				public const Int64 ArchiveHardSizeLimit = 3000000000000L;
				public const Int32 AutomationVesselUnscannedMaxAge_hours = 24;
			}

			public static class Names
			{
				public const String ExOutlierRemovalMethod = "ExOutlierRemovalMethod";
				public const String AcceptableSameScanMicronsPerPixelDifference = "AcceptableSameScanMicronsPerPixelDifference";
				public const String PlatformSwitchingPlatformName = "PlatformSwitchingPlatformName";
				public const String SolletraFolderDriveLetter = "SolletraFolderDriveLetter";
				public const String ControllerSerialNumber = "ControllerSerialNumber";
				public const String ControllerMachineName = "ControllerMachineName";
				public const String IgnoreArchiveKeys = "IgnoreArchiveKeys";
				public const String RestorationCameraIDOverride = "RestorationCameraIDOverride";
				public const String SuppressSrAnalysisJobProcessing = "SuppressSrAnalysisJobProcessing";
				public const String MaximumTemperatureHistoryEntries = "MaximumTemperatureHistoryEntries";
				public const String SrLongStopAllowance_ms = "SrLongStopAllowance_ms";
				public const String SrShortStopAllowance_ms = "SrShortStopAllowance_ms";
				public const String UpcomingScansRefreshIntervalSeconds = "UpcomingScansRefreshIntervalSeconds";
				public const String SrCheckForSizeUpdateTasks = "SrCheckForSizeUpdateTasks";
				public const String DeleteVesselScanDirAttemptCountMax = "DeleteVesselScanDirAttemptCountMax";
				public const String DeleteVesselScanDirSleepBetweenAttempts_ms = "DeleteVesselScanDirSleepBetweenAttempts_ms";
				public const String DeleteAlysJobDirAttemptCountMax = "DeleteAlysJobDirAttemptCountMax";
				public const String DeleteAlysJobDirSleepBetweenAttempts_ms = "DeleteAlysJobDirSleepBetweenAttempts_ms";
				public const String TaskProcessorSleepAfterImageLoadException_ms = "TaskProcessorSleepAfterImageLoadException_ms";
				public const String JobProcessorTaskSeenCountLimit = "JobProcessorTaskSeenCountLimit";
				public const String ForceShutdownRestart = "ForceShutdownRestart";
				/// <summary>
				/// The stored key text, "AppWebServicesPort", differs from the member name.
				/// </summary>
				public const String AppWindowsServicePort = "AppWebServicesPort";
				public const String ExpectedDeviceTag = "ExpectedDeviceTag";
				public const String DeviceTag = "DeviceTag";
				public const String SystemIdentifier = "SystemIdentifier";
				public const String StaleJobjectDbThreshold_ms = "StaleJobjectDbThreshold_ms";
				public const String ArchiveWebServiceVersion = "ArchiveWebServiceVersion";
				public const String ArchiveIncuCyteDbCreateCompletedAt = "ArchiveIncuCyteDbCreateCompletedAt";
				public const String ArchiveUniqueIdentifier = "ArchiveUniqueIdentifier";
				public const String ArchiveVolumeName = "ArchiveVolumeName";
				public const String ArchiveJobID = "ArchiveJobID";
				public const String ArchiveCreatorID = "ArchiveCreatorID";
				public const String ArchiveCreatorName = "ArchiveCreatorName";
				public const String OrphanedArchiveJobCutoffHours = "OrphanedArchiveJobCutoffHours";
				public const String ArchiveIsDemo = "ArchiveIsDemo";
				public const String IsKolEnabled= "IsKolEnabled";
				public const String ArchiveHardSizeLimit = "ArchiveHardSizeLimit";
				public const String ArchiveSoftSizeLimit = "ArchiveSoftSizeLimit";
				public const String VesselWareLastUpdated = "VesselWareLastUpdated";
				/// <summary>
				/// The export metadata keys use a hyphen after ProcDefExport, while the member
				/// names use an underscore.
				/// </summary>
				public const String ProcDefExport_OriginalProcDefID = "ProcDefExport-OriginalProcDefID";
				public const String ProcDefExport_ExportedAt = "ProcDefExport-ExportedAt";
				public const String ProcDefExport_ControllerMachineName = "ProcDefExport-ControllerMachineName";
				public const String ProcDefExport_ControllerSerialNumber = "ProcDefExport-ControllerSerialNumber";
				public const String ProcDefExport_SoftwareAssemblyInfo = "ProcDefExport-SoftwareAssemblyInfo";
				public const String ProcDefExport_SystemIdentifier = "ProcDefExport-SystemIdentifier";
				public const String ProcDefExport_OriginalUserName = "ProcDefExport-OriginalUserName";
				public const String IsSolletraOwnedDevice = "IsSolletraOwned";
				public const String AutomationVesselUnscannedMaxAge_hours = "AutomationVesselUnscannedMaxAge_hours";
			}
		}

		#endregion App Settings Item Names

		#region Archive Demo

		public static class ArchiveDemo
		{
			public const Int32 ArchiveDbAppendSeed = 1000000000;
		}

		#endregion Archive Demo

		#region Assembly Info

		public static class AssemblyInfo
		{
			public const String Company = "Solletra BioScience";
			public const String Copyright = "Copyright © 2020 Solletra BioScience Inc.";
			public const String Trademark = "";
			public const String Culture = "";
			public const String Version = "20202.1";
			/// <summary>
			/// Version plus ".*". When given to an assembly version attribute, the trailing * lets
			/// the build and revision numbers be generated automatically.
			/// </summary>
			public const String VersionWithBuild = Version + ".*";
			public const String VersionLong = "2020B";
		}

		#endregion Assembly Info

		#region Automation

		public static class Automation
		{
			public static class WebApi
			{
				public static class Routes
				{
					public const string Prefix = "Automation";

					public static class Suffixes
					{
						public const string CreateVessel = "CreateVessel";
						public const string BeginScan = "BeginScan";
						public const string GetDrawerState = "GetDrawerState";
						public const string OpenDrawer = "OpenDrawer";
						public const string CloseDrawer = "CloseDrawer";
						public const string GetScanCount = "GetScanCount";
						public const string GetAbsoluteScanTime = "GetAbsoluteScanTime";
						public const string GetRelativeScanTime = "GetRelativeScanTime";
						public const string EnableAutomationMode = "EnableAutomationMode";
						public const string DisableAutomationMode = "DisableAutomationMode";
						public const string GetIsAutomationMode = "GetIsAutomationMode";
						public const string GetScanConfluenceStatus = "GetScanConfluenceStatus";
						public const string GetScanConfluence = "GetScanConfluence";
						public const string GetAutomationDeviceStatus = "GetAutomationDeviceStatus";
						public const string StopActivity = "StopActivity";
					}
				}
			}
		}

		#endregion Automation

		#region Misc. Terms

		public static class CharStrings
		{
			public static class Punctuations
			{
				public const string Dash = "-";
			}
		}

		public static class CustomTreeGroups
		{
			public const string AddCustomMetricsDefaultDescription = "Click the + button above to add additional metrics and normalizations.";
			public const string CustomMetricErrorDescription = "User defined metrics exist but failed to load.";
			/// <summary>
			/// Starts with a space, so appended to a metric name it reads "Name (Unavailable)".
			/// </summary>
			public const string MetricUnavailablePrefix = " (Unavailable)";

			public static class Metrics
			{
				public const string AngTubeMetricsGroupName = "Tube Metrics";
				public const string AngNucleusMetricsGroupName = "Nucleus Metrics";
				public const string AngCombinedMetricsGroupName = "Network & Nucleus Combined Metrics";
				public const string ScratchWoundPhaseMetricsGroupName = "Phase Metrics";
				/// <summary>
				/// Several group names share text: the ScratchWound, Counting and Sph phase groups
				/// are all "Phase Metrics", so the text alone does not identify the analysis kind.
				/// </summary>
				public const string CountingPhaseMetricsGroupName = "Phase Metrics";
				public const string NogPhaseMetricsGroupName = "Phase Neurite Metrics";
				public const string NogColorNeuriteMetricsGroupName = "Color Neurite Metrics";
				public const string NogNucleusMetricsGroupName = "Nucleus Metrics";
				public const string NogPhaseNucleusCombinedMetricsGroupName = "Phase Neurite & Nucleus Combined Metrics";
				public const string NogColorNeuriteNucleusCombinedMetricsGroupName = "Color Neurite & Nucleus Combined Metrics";
				public const string UserDefinedMetricsGroupName = "User Defined Metrics";
				public const string ScanMetricsGroupName = "Scan Metrics";
				public const string ChemoPhaseTopMetricsGroupName = "Phase Top Metrics";
				public const string ChemoPhaseBottomMetricsGroupName = "Phase Bottom Metrics";
				public const string SphPhaseMetricsGroupName = "Phase Metrics";
			}

			public static class SegmentationTypes
			{
				public const string NoBackSubGroupName = "No Background Subtraction";
				public const string BackSubGroupName = "Background Subtraction";
			}
		}

		public static class DbTableNames
		{
			public const string BaPhaseObjects = "BaPhaseObjects";
			public const string BaColor1Objects = "BaColor1Objects";
			public const string BaColor2Objects = "BaColor2Objects";
			public const string BaColor3Objects = "BaColor3Objects";
			/// <summary>
			/// The table names use a CrossChannel stem instead of the Overlap member names, and the
			/// text for the 12 table has no digits.
			/// </summary>
			public const string BaOverlap12Objects = "BaCrossChannelObjects";
			public const string BaOverlap123Objects = "BaCrossChannel123Objects";
			public const string BaOverlap13Objects = "BaCrossChannel13Objects";
			public const string BaOverlap23Objects = "BaCrossChannel23Objects";
			public const string SwPhaseObjects = "SwPhaseObjects";
			public const string SwWoundObjects = "SwWoundObjects";
			public const string SwColor1Objects = "SwColor1Objects";
			public const string SwColor2Objects = "SwColor2Objects";
			public const string SwColor3Objects = "SwColor3Objects";
			public const string AngTubeObjects = "AngTubeObjects";
			public const string AngNucleusObjects = "AngNucleusObjects";
			public const string NtPhaseObjects = "NtPhaseObjects";
			public const string NtNucleusObjects = "NtNucleusObjects";
			public const string NtColorObjects = "NtColorObjects";
			public const string ChemoPhaseTopObjects = "ChemoPhaseTopObjects";
			public const string ChemoPhaseBottomObjects = "ChemoPhaseBottomObjects";
			public const string ChemoColor1TopObjects = "ChemoColor1TopObjects";
			public const string ChemoColor1BottomObjects = "ChemoColor1BottomObjects";
			public const string ChemoColor2TopObjects = "ChemoColor2TopObjects";
			public const string ChemoColor2BottomObjects = "ChemoColor2BottomObjects";
			public const string ChemoColor3TopObjects = "ChemoColor3TopObjects";
			public const string ChemoColor3BottomObjects = "ChemoColor3BottomObjects";
			public const string SphBrightFieldObjects = "SphBrightFieldObjects";
			public const string SphColor1Objects = "SphColor1Objects";
			public const string SphColor2Objects = "SphColor2Objects";
			public const string SphColor3Objects = "SphColor3Objects";
			public const string SubPopObjects = "SubPopObjects";
			public const string AtpPhaseObjects = "AtpPhaseObjects";
			public const string AtpObjects = "AtpObjects";
		}

		public static class Demo
		{
			public const string PoundDemo = "#demo";
			public const string DemoUserPasswordUnencrypted = "#demo";
			public const string DemoDeviceName = "#demo";
		}

		public static class DeviceStatuses
		{
			public static class WebApi
			{
				public static class Routes
				{
					public const string Prefix = "DeviceStatuses";

					public static class Suffixes
					{
						public const string GetIcModel = "GetIcModel";
					}
				}
			}
		}

		public static class DomainTerms
		{
			public const string Image = "Image";
			public const string Sector = "Sector";
			public const string Well = "Well";
		}

		public static class ExceptionMessageFragments
		{
			/// <summary>
			/// A lower-case fragment, so a case-sensitive search matches only that exact casing.
			/// </summary>
			public const string SqlCeSharingViolation = "sharing violation";
		}

		#endregion Misc. Terms

		#region Hubs

		/// <summary>
		/// Hub and hub-method names kept as strings; the client and server must agree on the exact
		/// text.
		/// </summary>
		public static class Hubs
		{
			public static class Analysis
			{
				public const string HubName = "AnalysisHub";
			}

			public static class DeviceStatus
			{
				public const string HubName = "DeviceStatusHub";

				public static class Methods
				{
					public const string GetCurrentDeviceStatus = "GetCurrentDeviceStatus";
				}
			}

			public static class Schedule
			{
				public const string HubName = "ScheduleHub";

				public static class Methods
				{
					public const string GetCurrentScheduleSet = "GetCurrentScheduleSet";
				}
			}

			public static class User
			{
				public const string HubName = "UserHub";

				public static class Methods
				{
					public const string WarnOfSoftwareUpdate = "WarnOfSoftwareUpdate";
					public const string GetConnectedUserCount = "GetConnectedUserCount";
				}

				public static class QueryParameters
				{
					/// <summary>
					/// The query parameter key is lower-case "username".
					/// </summary>
					public const string UserName = "username";
				}
			}
		}

		#endregion Hubs

		#region Users

		/// <summary>
		/// Known user records with fixed IDs: Admin 1, System 2, ArchiveUser 3, SavedGraphUser 4,
		/// and 6 for the class whose name matches the root namespace. One user class has a name
		/// only.
		/// </summary>
		public static class KnownUserRegistry
		{
			public static class Admin
			{
				public const string Name = "Admin";
				public const int ID = 1;
				/// <summary>
				/// The global:: prefix is needed because KnownUserRegistry contains nested classes
				/// named like the root namespace and like System. Inside this class, an unqualified
				/// first segment would bind to those nested classes instead of the namespace.
				/// </summary>
				public const global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode PermissionLevel = global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode.Admin;
			}

			public static class ArchiveUser
			{
				public const string Name = "ArchiveUser";
				public const int ID = 3;
				public const global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode PermissionLevel = global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode.LimitedUser;
			}

			public static class Solletra
			{
				public const string Name = "Solletra";
				public const int ID = 6;
				public const global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode PermissionLevel = global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode.StandardUser;
			}

			public static class AlviRoQCUser
			{
				public const string Name = "AlviRoQCUser";
			}

			public static class SavedGraphUser
			{
				public const string Name = "SavedGraphUser";
				public const int ID = 4;
				public const global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode PermissionLevel = global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode.Guest;
			}

			public static class System
			{
				public const string Name = "System";
				public const int ID = 2;
				public const global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode PermissionLevel = global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode.Admin;
			}

			public static class TrainingDemo
			{
				public static class AdminUser
				{
					public const string Name = "AdminUser";
					public const global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode PermisssionLevel = global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode.Admin;
				}

				public static class GuestUser
				{
					public const string Name = "GuestUser";
					public const global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode PermisssionLevel = global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode.Guest;
				}

				public static class LimitedUser
				{
					public const string Name = "LimitedUser";
					public const global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode PermisssionLevel = global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode.LimitedUser;
				}

				public static class StandardUser
				{
					public const string Name = "StandardUser";
					public const global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode PermisssionLevel = global::Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode.StandardUser;
				}
			}
		}

		public static class SematicUserRegistry
		{
			public static class IDs
			{
				/// <summary>
				/// Both IDs are 2, the same as KnownUserRegistry.System.ID, but written as
				/// literals, so a change there does not reach them.
				/// </summary>
				public const int DeviceAnalysisJobProcessingUser = 2;
				public const int DeviceArchiveJobProcessingUser = 2;
			}
		}

		#endregion Users

		#region Connections and Routes

		public static class Main
		{
			public static class Connections
			{
				public static class WebApi
				{
					public static class Routes
					{
						public const string Prefix = "utils";

						public static class Suffixes
						{
							public const string ConnectAndLogin = "connect";
						}
					}
				}
			}
		}

		public static class NonDbConstraints
		{
			public const int ArchiveIdentifierShortMaxLength = 30;
		}

		public static class ProgramArgsFlags
		{
			/// <summary>
			/// Flag text in the same --Name style as the job processor argument formats near the
			/// top of the class.
			/// </summary>
			public const string PasswordIsEncrypted = "--PasswordIsEncrypted";
		}

		public static class Scheduling
		{
			public static class WebRequests
			{
				public const string RoutePrefix = "schedule";
			}
		}

		public static class Units
		{
			public const string AgnosticImageChannelUnits = "CU";
		}

		#endregion Connections and Routes
	}
}
