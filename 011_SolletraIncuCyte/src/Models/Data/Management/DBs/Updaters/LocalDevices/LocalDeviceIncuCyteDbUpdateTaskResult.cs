/*
 * Task result that starts with a local-device IncuCyte result and returns it typed.
 */
namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices
{
    public class LocalDeviceIncuCyteDbUpdateTaskResult : Updaters.IncuCyteDBs.IncuCyteDbUpdateTaskResult
    {
        public LocalDeviceIncuCyteDbUpdateTaskResult()
            : base(new LocalDeviceIncuCyteDbUpdateResult())
        { }

        /// <summary>
        /// Hides the base property; the cast holds because the constructor supplies this type.
        /// </summary>
        public new LocalDeviceIncuCyteDbUpdateResult IcDbResult
        {
            get { return (LocalDeviceIncuCyteDbUpdateResult)base.IcDbResult; }
        }
    }
}
