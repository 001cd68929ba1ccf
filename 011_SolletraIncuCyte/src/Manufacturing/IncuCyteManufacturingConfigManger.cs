/*
 * Runs a manufacturing configuration as up to three steps in fixed order: database, calibration
 * file, then licensing files. A flag on ConfigActionState enables each step, and a disabled step
 * is marked Skipped in the results. All three managers share one ConfigResults, each records its
 * own status on it, and its Start and Stop times bracket the run. A successful database step
 * replaces the license set's device tag with one built from the new database before licensing
 * runs, so the licensing step writes the updated tag. The managers are created lazily and kept for
 * the instance's lifetime.
 */
using System;

using Solletra.Eventing.EventArguments;

using Solletra.IncuCyte.Models.Devices.Security;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Manufacturing
{
    /// <summary>
    /// Class to manage manufacturing config "transactions".
    /// </summary>
    /// <remarks>
    /// This member is a facade over the database, calib file, and license file config managers.
    /// </remarks>
    public class IncuCyteManufacturingConfigManger
    {
        CalibFileConfigManger _calibMgr;
        LicensingFilesConfigManager _licensingMgr;
        DbConfigManager _dbMgr;
        /// <summary>
        /// True only when some database exists and the IncuCyte scans table has at least one row,
        /// which means the database step would drop existing scans.
        /// </summary>
        public bool WillLooseScans
        {
            get
            {
                return DbMgr.IsDatabaseReloadRequired && DbMgr.HasScans;
            }
        }

        /// <summary>
        /// Reads the system identifier from the local device database and turns it into a device
        /// tag through DeviceTagProvider. The repository set is disposed before the tag is built.
        /// </summary>
        public static string CreateDeviceTagUsingLocalIcDbSystemIdentifier()
        {
            string systemId = "";
            using (var repoSet = new DeviceRepositorySet())
            {
                 systemId = repoSet.AppSettings.SystemIdentifier;
            }
            var csnProvider = new DeviceTagProvider();
            return csnProvider.GetTag(systemId);
        }
        /// <summary>
        /// See IncuCyteManufacturingConfigManger.CalibMgr.GetCurrentHardwareConfigurations
        /// </summary>
        /// <returns></returns>
        public HardwareConfigInfo GetCurrentHardwareConfigurations()
        {
            return CalibMgr.GetCurrentHardwareConfigurations();
        }

        public event EventHandler<StringEventArgs> DeviceTagUpdatedForDatabaseSetCreated;
        /// <summary>
        /// Configure as specified in the spec.
        /// </summary>
        /// <param name="spec"></param>
        /// <param name="actions"></param>
        /// <returns></returns>
        public ConfigResults Configure(ConfigSpec spec, ConfigActionState actions)
        {
            ConfigResults results = new ConfigResults(spec);
            results.Start = DateTime.Now;
            SnTrace.WriteLine(".");
            SnTrace.WriteLine("Configure begin at '{0}'", results.Start);
            if (actions.DoDbLoadStep)
            {
                // The database step records its own status and failure message. A false result
                // skips the device tag refresh, but the later steps still run.
                if (DbMgr.Configure(spec, results, actions.BuildType))
                {
                    // Using new/existing DB, get the new system identifier, use that to create the new device CSN, update the license config, and continue
                    string deviceTag = CreateDeviceTagUsingLocalIcDbSystemIdentifier();
                    spec.LicenseSet.DeviceTag = deviceTag;

                    // Raise this event so that listeners like CCU know the LicenseSet has been modified.
                    DeviceTagUpdatedForDatabaseSetCreated?.Invoke(this, new StringEventArgs(deviceTag));
                }
                // The logs are copied whether or not the step succeeded, so actions holds whatever
                // was produced before a failure.
                actions.DbCreationLog = results.DbCreationLog;
                actions.DbUpdateLog = results.DbUpdateLog;
            }
            else
            {
                results.ConfigDatabaseStatus = ConfigStepStatusCode.Skipped;
                SnTrace.WriteLine("DbConfigManager skipped");
            }
            if (actions.DoCalibFileStep)
            {
                CalibMgr.Configure(spec, actions, results);
            }
            else
            {
                results.CalibFileStatus = ConfigStepStatusCode.Skipped;
                SnTrace.WriteLine("CalibFileConfigManger skipped");
            }
            if (actions.DoLicensingStep)
            {
                // This manager was built with database interaction and zipping turned off, so here
                // it writes only License.xml and Signature.txt.
                LicensingMgr.Configure(spec, actions.LicensingPrivateKeyFileName, results);
            }
            else
            {
                results.LicensingFilesStatus = ConfigStepStatusCode.Skipped;
                SnTrace.WriteLine("LicensingFilesConfigManager skipped");
            }
            Finalize(results);
            SnTrace.WriteLine("Configure end at '{0}'", DateTime.Now);
            return results;
        }
        ConfigResults Finalize(ConfigResults results)
        {
            results.Stop = DateTime.Now;
            return results;
        }
        CalibFileConfigManger CalibMgr
        {
            get
            {
                if (_calibMgr == null)
                {
                    _calibMgr = new CalibFileConfigManger();
                }
                return _calibMgr;
            }
        }

        LicensingFilesConfigManager LicensingMgr
        {
            get
            {
                if (_licensingMgr == null)
                {
                    var ff = Solletra.IncuCyte.IO.SpecialIO.CreateForLocalDevice();
                    // Writes into the local device's licensing folder with no file prefix, no piz
                    // output and no database updates.
                    _licensingMgr = new LicensingFilesConfigManager(ff.Folders.Licensing, null, false, false);
                }
                return _licensingMgr;
            }
        }

        DbConfigManager DbMgr
        {
            get
            {
                if (_dbMgr == null)
                {
                    _dbMgr = new DbConfigManager();
                }
                return _dbMgr;
            }
        }
    }

}
