/*
 * Rebuilds the calib file for the local device from a template chosen by the build type. It writes
 * the file to its main path and to a backup path, then records the build type in the database and
 * reports the outcome through ConfigResults. The public Configure wraps the private file step and
 * the database call, and turns any exception into a Failed status with a message instead of
 * letting it escape. GetCurrentHardwareConfigurations reads the main file back into a
 * HardwareConfigInfo. Both file paths come from one lazily created SpecialIO that every property
 * shares.
 */
using Solletra.IncuCyte.Data.SqlServers;
using Solletra.SystemNamespaceExtensions;
using System;
using System.IO;

namespace Solletra.IncuCyte.Manufacturing
{
    public class CalibFileConfigManger
    {
        /// <summary>
        /// Created on the first read of SIO and reused afterwards, so all the path properties below
        /// come from the same instance.
        /// </summary>
        private IO.SpecialIO _SIO;
        private IO.SpecialIO SIO
        {
            get
            {
                if (_SIO == null)
                {
                    _SIO = IO.SpecialIO.CreateForLocalDevice();
                }
                return _SIO;
            }
        }
        /// <summary>
        /// returns the full path and name of the calib file
        /// </summary>
        public string CalibFullFileName
        {
            get
            {
                return SIO.Files.Calib;
            }
        }

        /// <summary>
        /// returns a boolean value whether the calib file exists
        /// </summary>
        public bool CalibFileExists
        {
            get
            {
                return File.Exists(CalibFullFileName);
            }
        }
        
        /// <summary>
        /// returns the full path and name of the backup calib file on the C drive
        /// </summary>
        public string CalibCDriveBackUpFullFileName
        {
            get
            {                
                return SIO.Files.NoDPartitionCalib;
            }
        }

        /// <summary>
        /// returns a boolean value whether the backup calib file on the C drive exists
        /// </summary>
        public bool CalibCDriveBackUpFileExists
        {
            get
            {
                return File.Exists(CalibCDriveBackUpFullFileName);
            }
        }

        /// <summary>
        /// Returns true and sets CalibFileStatus to Succeeded only when both the file step and the
        /// database update finish; otherwise it returns false with Failed and a message. The inner
        /// catch gives database errors their own message, while any exception thrown by the file
        /// step goes to the outer catch.
        /// </summary>
        public bool Configure(ConfigSpec spec, ConfigActionState actions, ConfigResults results)
        {
            try
            {
                SnTrace.WriteLine("CalibFileConfigManger.Configure begin");

                Configure(spec, actions);
                try
                {
                    IncuCyteSqlServerDbSet dbSet = new IncuCyteSqlServerDbSet();
                    dbSet.SetHardwareConfigurationUpdate(actions.BuildType);
                }
                catch (Exception E)
                {
                    SnTrace.WriteLine(E);
                    results.CalibFileStatus = ConfigStepStatusCode.Failed;
                    results.CalibFileMessage =
                        "Setting HardwareConfiguration failed ({0}).".FormatSafe(E.Message);
                    return false;
                }

                SnTrace.WriteLine("CalibFileConfigManger.Configure end");

                results.CalibFileStatus = ConfigStepStatusCode.Succeeded;
                return true;
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                results.CalibFileStatus = ConfigStepStatusCode.Failed;
                results.CalibFileMessage =
                    StringHelper.One.FormatSafely("Setting updated calib.txt failed ({0}).", e.Message);

                return false;
            }
        }

        private void Configure(ConfigSpec spec, ConfigActionState actions)
        {
            // To configure the calib.txt file
            CalibFileDocument doc = new CalibFileDocument();

            // Both existing copies are removed before the template is read, so the files written
            // below hold only template content plus the updated values.
            if (CalibFileExists)
            {
                File.Delete(CalibFullFileName);
            }

            if (CalibCDriveBackUpFileExists)
            {
                File.Delete(CalibCDriveBackUpFullFileName);
            }

            // Load throws ConfigFileException if no file is at the template path. The spec then
            // sets the serial numbers and warm-up flag, and the action state sets fan and build
            // type. Apart from the build type, which is added when absent, each key must already
            // be in the template or UpdateLine throws.
            doc.Load(spec.CalibTemplateFilePath);
            spec.Update(doc);
            actions.Update(doc);
            doc.Save(CalibFullFileName);

            // The backup folder may not exist yet; it is created here so the second Save, which
            // writes the same lines, can open its target.
            String CalibBackupCDriveFolder = Path.GetDirectoryName(CalibCDriveBackUpFullFileName);

            if (!Directory.Exists(CalibBackupCDriveFolder))
            {
                DirectoryInfo di = Directory.CreateDirectory(CalibBackupCDriveFolder);
            }

            doc.Save(CalibCDriveBackUpFullFileName);
        }

        public HardwareConfigInfo GetCurrentHardwareConfigurations()
        {
            CalibFileDocument doc = new CalibFileDocument();
            // Only the main file is read, not the backup copy. Either value comes back as -1 when
            // it cannot be parsed, and a missing build-type line is read as 1.
            if (!CalibFileExists)
            {
                throw new CalibFileException("Calib file not found: " + CalibFullFileName);
            }
            doc.Load(CalibFullFileName);
            return new HardwareConfigInfo
            {
                ActiveFanConfigIndex = doc.GetActiveFanConfiguration(),
                BuildType = doc.GetActiveBuildType(),
            };
        }
    }
}
