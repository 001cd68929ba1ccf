/*
 * Extends DeviceRepositorySet with version and device reporting. The web service version comes
 * from the executing assembly's metadata, while the build version and device details are read as
 * text through IncuCyteFile. AboutDeviceDetails bundles all three into one object.
 */
using System;
using System.Reflection;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Repositories.Locals.Jobs;

namespace Solletra.IncuCyte.Server
{
    public class IncuCyteDeviceServer : DeviceRepositorySet
    {
        public IncuCyteDeviceServer()
        {
        }

        /// <summary>
        /// Passes the nullable job ID straight to the DeviceRepositorySet constructor.
        /// </summary>
        public IncuCyteDeviceServer(int? jobID) : base(jobID)
        {
        }

        public string WebServiceVersion
        {
            get
            {
                // GetExecutingAssembly returns the assembly that holds this code, so the version
                // reported is this server's version and not the caller's.
                Assembly execAssm = System.Reflection.Assembly.GetExecutingAssembly();
                AssemblyName execAssmName = execAssm.GetName();

                System.Version execAssmVersion = execAssmName.Version;

                return execAssmVersion.ToString();
            }
        }

        public string IncuCyteBuildVersion
        {
            get { return IncuCyteFile.ToString(SpecialIO.Files.IncuCyteBuild); }
        }

        public string DeviceDetails
        {
            get { return IncuCyteFile.ToString(SpecialIO.Files.DeviceDetails); }
        }

        public AboutDeviceDetails AboutDeviceDetails
        {
            // Each read builds a new object, so both files and the assembly metadata are read
            // again every time.
            get { return new AboutDeviceDetails(this.IncuCyteBuildVersion, this.WebServiceVersion, this.DeviceDetails); }
        }
    }
}
