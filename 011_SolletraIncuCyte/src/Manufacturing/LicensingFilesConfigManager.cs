/*
 * Produces the signed licensing files for a device. It saves an IcLicenseSet as License.xml and
 * signs that file with a private key into Signature.txt. It can also push the device tag and
 * license-aligned schedules into the IncuCyte database and pack both files into a timestamped piz
 * archive. The order is fixed because the signature is computed over the license file just
 * written, and the archive needs both files. The ConfigSpec overload wraps these steps and reports
 * success or failure on ConfigResults instead of throwing.
 */
using System.IO;

using Solletra.IncuCyte.Data.SqlServers;
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Properties;
using Solletra.SystemNamespaceExtensions;

using Ionic.Zip;

namespace Solletra.IncuCyte.Manufacturing
{
    /// <summary>
    /// Generates the "New::Licensing" input files.
    /// </summary>
    public class LicensingFilesConfigManager
    {
        string _filesFolder;
        string FilesFolder
        {
            get
            {
                // A null folder falls back to the local device licensing folder from SpecialIO.
                return _filesFolder ?? SpecialIO.Folders.Licensing;
            }
            set
            {
                _filesFolder = value;
            }
        }

        string _filePrefix;
        bool _zipOutput { get; set; }
        bool _suppressDbInterraction = true;
        public LicensingFilesConfigManager(
            string aFilesFolder,
            string aFilePrefix,
            bool aZipOutput,
            bool aSuppressDbInterraction)
        {
            FilesFolder = aFilesFolder;
            _filePrefix = aFilePrefix;
            _zipOutput = aZipOutput;
            _suppressDbInterraction = aSuppressDbInterraction;
            // FilesFolder reads SpecialIO only when its getter runs with a null folder, so
            // assigning SpecialIO after the folder still works.
            SpecialIO = Solletra.IncuCyte.IO.SpecialIO.CreateForLocalDevice();
        }

        string LicenseFilename
        {
            get
            {
                return Path.Combine(FilesFolder, "License.xml");
            }
        }

        string LicenseSignatureFilename
        {
            get
            {
                return Path.Combine(FilesFolder, "Signature.txt");
            }
        }

        Solletra.IncuCyte.IO.SpecialIO SpecialIO;
        public bool Configure(ConfigSpec spec, string privateKeyFilename, ConfigResults results)
        {
            try
            {
                SnTrace.WriteLine("LicensingFilesConfigManager: Configure begin");
                Configure(spec.LicenseSet, privateKeyFilename, "");
                results.LicensingFilesStatus = ConfigStepStatusCode.Succeeded;
                SnTrace.WriteLine("LicensingFilesConfigManager: Configure end");
                return true;
            }
            catch (System.Exception x)
            {
                SnTrace.WriteLine(x);
                results.LicensingFilesStatus = ConfigStepStatusCode.Failed;
                // Any exception from the writing, signing, database or zip steps ends up here and
                // is reported as a failed licensing step with its message.
                results.LicensingFilesMessage = StringHelper.One.FormatSafely("Setting updated License.xml failed ({0}).", new object[] { x.Message });
                return false;
            }
        }

        /// <summary>
        /// Returns the path of the piz archive when zip output is on, and null otherwise.
        /// </summary>
        public string Configure(IcLicenseSet licenseSet, string privateKeyFilename, string deviceSerialNumber = "")
        {
            //o Generating a new License.xml file from the keyed info.
            WriteLicenseFile(licenseSet);
            //o Generating a new Signature.txt file using the included public key.
            WriteSignatureFile(privateKeyFilename);

            // Database updates run only when not suppressed and only if the IncuCyte DB exists. In
            // every case the license and signature files have already been written.
            if (!_suppressDbInterraction)
            {
                var dbSet = new IncuCyteSqlServerDbSet();
                if (dbSet.IncuCyteDbExists)
                {
                    // Update DB
                    //o If the Incu.Cyte DB exists, update the CSN in the DB.
                    //o If the Incu.Cyte DB exists, update the ICProcExpiration, TrendsExpiration, VesselwareExpiration in the DB.
                    using (var repoSet = new Solletra.IncuCyte.Repositories.Locals.DeviceRepositorySet())
                    {
                        repoSet.AppSettings.ExpectedDeviceTag = licenseSet.DeviceTag;
                        repoSet.AppSettings.DeviceTag = licenseSet.DeviceTag;
                        repoSet.AppSettings.VesselWareLastUpdated = DateTimeState.Now;
                        repoSet.Schedules.AlignWithLicenseSet(licenseSet);
                        repoSet.Commit();
                    }
                }
            }
            //o Generating a new IncuCyte.piz from the two files from above.
            //o Placing IncuCyte.piz in ~/Incu.Cyte/Licensing folder on Host.
            if (_zipOutput)
            {
                return WritePizFile();
            }
            return null;
        }

        /// <summary>
        /// Clears a read-only flag on an existing file so it can be overwritten. A missing file
        /// needs no change.
        /// </summary>
        void EnsureReadWrite(string filename)
        {
            FileInfo info = new FileInfo(filename);
            if(info.Exists && info.IsReadOnly)
            {
                info.IsReadOnly = false;
            }
        }

        void WriteLicenseFile(IcLicenseSet licenseSet)
        {
            EnsureReadWrite(LicenseFilename);
            var fi = new FileInfo(LicenseFilename);
            IcLicenseSet.Save(licenseSet, fi);
        }

        void WriteSignatureFile(string privateKeyFileName)
        {
            EnsureReadWrite(LicenseSignatureFilename);
            // Needs the private key file. The signature covers License.xml exactly as just saved,
            // so this must run after WriteLicenseFile.
            DigitalSignatureHandler sigHandler = new DigitalSignatureHandler(privateKeyFileName);
            sigHandler.GenerateDataSignatureFile(LicenseFilename, LicenseSignatureFilename);
        }

        /// <summary>
        /// Both files go into the archive root. The archive name is FilesFolder plus an optional
        /// prefix, a filename-style timestamp and the configured zip file name, joined by
        /// underscores: prefix_timestamp_name, or timestamp_name without a prefix.
        /// </summary>
        string WritePizFile()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZipFile zf = new ZipFile())
                {
                    zf.AddFile(LicenseFilename, "");
                    zf.AddFile(LicenseSignatureFilename, "");
                    string pizName;
                    if (string.IsNullOrWhiteSpace(_filePrefix))
                    {
                        pizName = Path.Combine(FilesFolder, "{0}_{1}".FormatSafe(System.DateTime.Now.ToFilenamePart(false), Settings.Default.Config_Licensing_ZipFileName));
                    }
                    else
                    {
                        pizName = Path.Combine(FilesFolder, "{0}_{1}_{2}".FormatSafe(_filePrefix, System.DateTime.Now.ToFilenamePart(false), Settings.Default.Config_Licensing_ZipFileName));
                    }
                    zf.Save(pizName);
                    return pizName;
                }
            }
        }
    }
}
