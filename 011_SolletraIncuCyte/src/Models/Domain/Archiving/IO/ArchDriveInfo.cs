/*
 * Copies the readable properties of a DriveInfo into a plain, settable object that implements
 * IArchDriveInfo, and formats any IArchDriveInfo as one line of text. The copy happens only when
 * the drive reports ready. Each property is read in its own try, so one property that throws is
 * traced and keeps its default while the others still load. The volume serial number comes from
 * the caller and is stored whether or not the drive is ready.
 */
using Solletra.IncuCyte.Models;
using System;
using System.IO;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Archiving.IO
{
    public class ArchDriveInfo : IArchDriveInfo
    {
        public ArchDriveInfo()
        {
        }
        /// <summary>
        /// di must not be null. For a drive that is not ready, only VolumeSerialNumber is set:
        /// IsReady stays false and DriveName stays null.
        /// </summary>
        public ArchDriveInfo(DriveInfo di, string aVolumeSerialNumber)
        {
            SnAssert.NotNull(di);

            if (di.IsReady) {
                try {
                    this.DriveName = di.Name;
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);
                }
                try {
                    this.AvailableFreeSpace = di.AvailableFreeSpace;
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);
                }
                try {
                    this.DriveType = di.DriveType;
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);
                }
                try {
                    this.IsReady = di.IsReady;
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);
                }
                try {
                    this.VolumeName = di.VolumeLabel;
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);
                }
            }
            this.VolumeSerialNumber = aVolumeSerialNumber;
        }

        public long AvailableFreeSpace { get; set; }


        public DriveType DriveType { get; set; }


        public bool IsReady { get; set; }


        public string DriveName { get; set; }


        public string VolumeName { get; set; }


        public string VolumeSerialNumber { get; set; }


        public override string ToString()
        {
            // Returns null for an object built from a drive that was not ready, because DriveName
            // was never set.
            return DriveName;
        }
        public string Description { get { return Describe(this); } }


        /// <summary>
        /// A ready drive gives name, type, quoted label, serial and free bytes, e.g. "E:\ Removable
        /// 'Data' &lt;serial&gt; FreeBytes=5000". A drive that is not ready gives only its name and
        /// "NotReady".
        /// </summary>
        public static string Describe(IArchDriveInfo adi)
        {
            if (adi == null) {
                return "<null>";
            }
            var b = new StringBuilder();
            if (adi.IsReady) {
                b.AppendFormat("{0} {1} '{2}' {3} FreeBytes={4}", adi.DriveName, adi.DriveType, adi.VolumeName, adi.VolumeSerialNumber, adi.AvailableFreeSpace);
            } else {
                b.AppendFormat("{0} NotReady", adi.DriveName);
            }
            return b.ToString();
        }
    }
}
