/*
 * Holds application-wide constants and a few computed defaults. Most members are compile-time
 * constants. Static fields such as LogDir, RetrySpecDefault, the colors and StandardFont are built
 * once during their type's initialization. Message-box titles are rebuilt from the entry
 * assembly's attributes on every read.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using Solletra.Drawing;
using Solletra.Drawing.Tiffs;
using Solletra.IO;

namespace Solletra
{
  /// <summary>
  /// Application-wide constants grouped by area; nested static classes act as namespaces so call
  /// sites read as SolletraConstants.Area.Name.
  /// </summary>
  public static class SolletraConstants
  {
    public static class Program
    {
      public const string CultureReportSpaces = "    ";
      /// <summary>
      /// Computed once when Program is first used; null if the application-data path can't be
      /// resolved.
      /// </summary>
      public static string LogDir = GetLogDirDefault();
      public static string GUILogFileName = "ProgSolletraGuiLog.txt";
      /// <summary>
      /// Null until something assigns it; LogDir and GUILogFileName are also settable fields.
      /// </summary>
      public static string SupportEmail = null;

      private static string GetLogDirDefault()
      {
        // A failure is traced and turned into a null LogDir instead of failing the type
        // initializer, which would make every Program member throw TypeInitializationException.
        try
        {
          return SnApplication.LocalUserAppDataPath;
        }
        catch (Exception ex)
        {
          SnTrace.WriteLine(ex);
          return null;
        }
      }

      public static string LogMarkerLine
      {
        // A full-width rule of equals signs ending with the environment's newline.
        get { return "======================================================================" + Environment.NewLine; }
      }

      public static string MessageBoxTitleInformation
      {
        get { return MessageBoxTitle("Information"); }
      }

      public static string MessageBoxTitleQuestion
      {
        get { return MessageBoxTitle("Question"); }
      }

      public static string MessageBoxTitleError
      {
        get { return MessageBoxTitle("Error"); }
      }

      /// <summary>
      /// Builds "&lt;name&gt; &lt;type&gt;", where the name is the entry assembly's product, else
      /// its title, else its CodeBase; e.g. product "Viewer" and type "Error" give "Viewer Error".
      /// Only the type is returned if all three are empty.
      /// </summary>
      private static string MessageBoxTitle(string type)
      {
        string retval = null;
        object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof (AssemblyProductAttribute), false);
        // Only the first attribute found is used.
        if (attributes.Length > 0)
        {
          AssemblyProductAttribute asbTitle = attributes[0] as AssemblyProductAttribute;
          if (asbTitle != null && !string.IsNullOrEmpty(asbTitle.Product))
          {
            retval = asbTitle.Product;
          }
        }

        if (string.IsNullOrEmpty(retval))
        {
          attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof (AssemblyTitleAttribute), false);
          if (attributes.Length > 0)
          {
            AssemblyTitleAttribute asbTitle = attributes[0] as AssemblyTitleAttribute;
            if (asbTitle != null && !string.IsNullOrEmpty(asbTitle.Title))
            {
              retval = asbTitle.Title;
            }
          }
        }

        if (string.IsNullOrEmpty(retval))
        {
          retval = Assembly.GetEntryAssembly().CodeBase;
        }
        if (string.IsNullOrEmpty(retval))
        {
          retval = type;
        }
        else
        {
          retval = retval + " " + type;
        }
        return retval;
      }
    }

    public static class AssemblyInfo
    {
      public const string Company = "Solletra BioScience";
      public const string Copyright = "Copyright © 2021 Solletra BioScience Inc.";
      public const string Trademark = "";
      public const string Culture = "";
      public const string Version = "20211.1";
      public const string VersionWithBuild = "20211.1.*";
      public const string VersionLong = "2021A";
      public const string MinimumRequiredGuiVersion = "20211.1";
    }

    public static class CultureInfos
    {
      public static class Names
      {
        public const string English_UnitedStates = "en-US";
      }
    }

    public static class DB
    {
      public static class Master
      {
        public const string DbName = "master";
      }
    }

    public static class Data
    {
      public static class SqlServer
      {
        /// <summary>
        /// SQL Server reports a deadlock victim with error number 1205; compare it against
        /// SqlException.Number.
        /// </summary>
        public const int DeadlockExceptionNumber = 1205;

        /// <summary>
        /// Formats SQL Server's deadlock-victim text, e.g. processNum 57 yields "Transaction
        /// (Process ID 57) was deadlocked ...".
        /// </summary>
        public static string GetDeadlockExceptionMessage(int processNum)
        {
          return string.Format("Transaction (Process ID {0}) was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.", processNum);
        }
      }
    }

    public static class Drawing
    {
      /// <summary>
      /// Default TIFF settings: Adobe Deflate compression with tiled layout.
      /// </summary>
      public const TiffHandler.TiffCompression TiffDefaultCompression = TiffHandler.TiffCompression.AdobeDeflate;
      public const bool TiffDefaultTiles = true;
    }

    public static class Paths
    {
      public const string DllsDir = "Dlls";
    }

    public static class Movies
    {
      public const string Avi = "avi";
      public const string Mpeg4 = "mp4";

      /// <summary>
      /// All three WMV variants share the same file extension, so they can't be told apart by
      /// extension alone.
      /// </summary>
      public const string Wmv1 = "wmv";
      public const string Wmv2 = "wmv";
      public const string Wmv3 = "wmv";
    }

    /// <summary>
    /// Color.FromArgb with three components gives fully opaque colors.
    /// </summary>
    public static readonly Color S3GuiBlue = Color.FromArgb(50, 156, 233);
    public static readonly Color StatusGreen = Color.FromArgb(64, 169, 64);
    public static readonly Color StatusRed = Color.FromArgb(190, 30, 45);
    public static readonly Color StatusYellow = Color.FromArgb(255, 169, 64);
    public static readonly Color DelaySchedulingItemColor = Color.FromArgb(128, 128, 255);

    public const int DefaultMaxAttemptCount = 2;
    public const int DefaultRetryWait_ms = 200;
    public const ComInterfaceType ComInteropInterfaceType = ComInterfaceType.InterfaceIsDual;
    public const ClassInterfaceType ComInteropClassInterfaceType = ClassInterfaceType.None;
    public const string WebSite = @"www.AlviRoScience.example";
    /// <summary>
    /// Built from DefaultMaxAttemptCount (2) and DefaultRetryWait_ms (200).
    /// </summary>
    public static readonly RetrySpec RetrySpecDefault = new RetrySpec(DefaultMaxAttemptCount, DefaultRetryWait_ms);
    public const uint AllAccessToSignals = 0x1F0003;
    public const char HttpPathSeparatorChar = '/';
    public const char BackSlashChar = '\\';
    public const string BackSlashStr = "\\";
    public const char ForwardSlashChar = '/';
    public const string ForwardSlashStr = "/";
    public const string Localhost = "localhost";
    public const string SqlServerLocal = "(local)";
    public const string NullStr = "null";
    public const string Bullet = "•";

    public static class Mvvm
    {
      public static class NamedServices
      {
        public const string Main = "Main";
      }
    }

    public const int MaximumFontSize = 72;
    public const string StandardFontName = "Arial";
    public const float StandardFontSize = 10.0f;
    /// <summary>
    /// A single Font built from the standard name and size at type initialization and shared by
    /// every caller.
    /// </summary>
    public static readonly Font StandardFont = new Font(StandardFontName, StandardFontSize);

    public static class Units
    {
      public const string DegreeCelsius = "°C";
      public const string Percent = "%";

      public const string MillimeterSymbol = "mm";
      public const string MicrometerSymbol = "µm";
      public const string NanometerSymbol = "nm";

      /// <summary>
      /// Evaluates to "µm/pixel" at compile time.
      /// </summary>
      public const string MicrometerSymbolPerPixel = MicrometerSymbol + "/" + "pixel";

      /// <summary>
      /// Converts millimeters to micrometers, e.g. 2.5 mm × 1000 = 2500 µm.
      /// </summary>
      public const int MicronsPerMillimeter = 1000;
    }

    public static DateTime IxroliaStartedAtSolletra
    {
      get { return new DateTime(2007, 09, 06, 9, 00, 00); }
    }

    public static class ProgramActions
    {
      public const int UpdateVesselwareExpectedTimeSeconds = 45;
    }

    public static class Zoom
    {
      public const double ScaleFactorMax = 8; // Based on observation: for larger values Essify rotations and zooms cause image artifacts
      /// <summary>
      /// The zoom-level range is 0 through 9 inclusive.
      /// </summary>
      public const int MinZoomLevel = 0;
      public const int MaxZoomLevel = 9;
      /// <summary>
      /// Largest difference at which two zoom doubles count as equal, e.g. 1.0000001 and 1.0 differ
      /// by 1e-7, which is within it.
      /// </summary>
      public const double AcceptableZoomDoubleDifference = 0.000001f;
    }
  }
}
