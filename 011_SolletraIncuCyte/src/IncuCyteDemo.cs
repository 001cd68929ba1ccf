/*
 * Represents a sales demo session backed by an archive folder and opened for a named user whose
 * stored credentials must match. It is built through GetSingleton and the shared
 * IncuCyteArchiveDemoSet. The constructor builds the store set, fixes the display text and then
 * logs in, so a bad login throws before any instance is stored. Device details are read from files
 * in the archive's special folders, with fallbacks. InvalidDemoLoginException carries the rejected
 * user name and header path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.Stores.Archives;
using Solletra.IncuCyte.WebServices;
using Solletra.OSes;
using Solletra.Reflections;
using Solletra.Text;
using ISessionIdentifierProvider = Solletra.IncuCyte.Apis.ISessionIdentifierProvider;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;


namespace Solletra.IncuCyte
{
    public class IncuCyteDemo
        : IncuCyteArchiveDemo
    {
        /// <summary>
        /// Same formatting as the archive session: null gives an empty string, otherwise the best
        /// binary unit with up to two decimals.
        /// </summary>
        public static string DescribeEstimate(long? estimateBytes)
        {
            if(estimateBytes == null)
            {
                return "";
            }
            var best = new BestBinaryUnitDescriber().Describe(estimateBytes.Value);
            return DescribeEstimate(best);
        }

        public static string DescribeEstimate(BestUnitDescription bestUnits)
        {
            return "{0:0.##} {1}".FormatSafe(bestUnits.Value, bestUnits.Unit);
        }

        /// <summary>
        /// Set once in the constructor and also returned as the tooltip. For example, ArchiveDir
        /// D:\demos\DRC_1 with user "demo" gives "DRC_1 (demo)".
        /// </summary>
        private readonly string _ToString;

        private IncuCyteDemo(IncuCyteArchiveUri aUri, IncuCyteUserPreferences aUserPrefs, IArchiveDemoAlysJobProcessor aAlysJobProcessor, Models.Domain.IFactoryFactory aFactoryFactory, string userName, string userPasswordEncrypted, TimeSpan aClockDiff)
            : base(new ArchiveStoreSet(aUri, true, new AnonymousArchiveUser(), aClockDiff, aAlysJobProcessor, aFactoryFactory), aUserPrefs)
        {
            // Splits on backslash only, so the last segment is the archive folder name for Windows
            // paths.
            var pathEls = this.Uri.ArchiveDir.Split('\\');
            this._ToString = "{0} ({1})".FormatSafe(pathEls.Last(), userName);
            // Login runs last, after the base store set exists, because it queries and changes the
            // current user in MyStores.
            this.Login(userName, userPasswordEncrypted, aUri.ArchiveDir);
        }

        /// <summary>
        /// The processor reference is pointed at the demo only after construction, including the
        /// login, has succeeded.
        /// </summary>
        private static IncuCyteDemo CreateIncuCyteDemo(IncuCyteArchiveUri aUri, IncuCyteUserPreferences aUserPrefs, Models.Domain.IFactoryFactory aFactoryFactory, bool aSingleThreadArchiveAnalysis, string userName, string userPassword, TimeSpan clockDiff)
        {
            var ajp = new ArchiveDemoAlysJobProcessorRef(aSingleThreadArchiveAnalysis);
            var ret = new IncuCyteDemo(aUri, aUserPrefs, ajp, aFactoryFactory, userName, userPassword, clockDiff);
            ajp.ArchiveDemo = ret;
            return ret;
        }

        public static IncuCyteDemo GetSingleton(IncuCyteArchiveUri aUri, IncuCyteUserPreferences aUserPrefs, Models.Domain.IFactoryFactory aFactoryFactory, bool aSingleThreadArchiveAnalysis, string userName, string userPassword, TimeSpan clockDiff)
        {
            return (IncuCyteDemo) IncuCyteArchiveDemoSet.Instance.Get(
                aUri, aUserPrefs, aFactoryFactory, aSingleThreadArchiveAnalysis, userName,
                userPassword, clockDiff, CreateIncuCyteDemo
            );
        }

        /// <summary>
        /// On success, the matched user's state is wrapped in a domain User and made the store
        /// set's current user.
        /// </summary>
        private void Login(string userName, string userPasswordEncrypted, string archivePathForErrMesg)
        {
            var ul = this.DoUserLogin(userName, userPasswordEncrypted);
            if(ul == null)
            {
                throw new InvalidDemoLoginException(
                    "A user attempted to login in to a sales demo with improper credentials!",
                    userName,
                    this.Uri.ArchiveHeaderFullName
                );
            }
            var uu = new Models.Domain.Users.User(ul.User);
            this.MyStores.ChangeCurrentUser(uu);
        }

        /// <summary>
        /// User names match ignoring case through ToLower, while the password string passed in must
        /// equal the stored value exactly. The first match wins, and no match returns null.
        /// </summary>
        private UserLoginState DoUserLogin(string userName, string encryptedPassword)
        {
            var ret = this.MyStores.Users().GetUsers().Where(
                u => u.UserName.ToLower() == userName.ToLower()
                     &&
                     u.Password == encryptedPassword
            ).FirstOrDefault();
            if(ret == null)
            {
                return null;
            }

            return new UserLoginState
            {
                User = new UserState(ret)
            };
        }

        public override SessionType SessionType
        {
            get { return SessionTypeCode.Demo.ToSessionType(); }
        }

        public override string ToString()
        {
            return this._ToString;
        }

        public override string ToolTip
        {
            get { return this.ToString(); }
        }

        public override void IdentifyToMainCrashReport(
            StringBuilder sb,
            Func<IEnumerable<IScreen>> getAllScreens,
            bool withGui = true, int xmlIdent = 0
        )
        {
            var xversion = SnAssembly.GetCurrentProductVersion();
            DiagnosticReporter.AppendDemo(sb, getAllScreens, xversion.ToString(), this.SessionIdentifier, withGui, xmlIdent);
        }

        /// <summary>
        /// Each missing file leaves "unknown". The build file contributes only its first line, so
        /// an empty file also gives "unknown". The web service version is that of the executing
        /// assembly.
        /// </summary>
        public override IAboutDeviceDetails AboutDeviceDetails()
        {
            var sio = SpecialIO.CreateForArchive(this.Uri.ArchiveDir);

            var ret = new Models.Devices.AboutDeviceDetails();

            var deviceDetailsfile = sio.Files.DeviceDetails;
            ret.DeviceDetails = File.Exists(deviceDetailsfile) ? File.ReadAllText(deviceDetailsfile) : "unknown";

            var icbuildfile = sio.Files.IncuCyteBuild;
            ret.IncuCyteBuild = "unknown";
            if(File.Exists(icbuildfile))
            {
                var icbuildtext = File.ReadLines(icbuildfile).FirstOrDefault();
                if(icbuildtext != null)
                {
                    ret.IncuCyteBuild = icbuildtext;
                }
            }

            ret.WebServiceVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            return ret;
        }
    }

    /// <summary>
    /// Thrown by Login. UserNameInUseException returns the user name, and DemoURI returns the
    /// header path that was passed in.
    /// </summary>
    public class InvalidDemoLoginException 
        : System.Exception
    {
        public string UserNameInUseException
        {
            get { return _userName; }
        }
        public string DemoURI
        {
            get { return _deviceURI; }
        }

        private string _userName;
        private string _deviceURI;

        /// <summary>
        /// This form leaves both properties null.
        /// </summary>
        public InvalidDemoLoginException()
        {

        }

        public InvalidDemoLoginException(string message, string userName, string demoURI)
            : base(message)
        {
            this._userName = userName;
            this._deviceURI = demoURI;
        }

    }
}
