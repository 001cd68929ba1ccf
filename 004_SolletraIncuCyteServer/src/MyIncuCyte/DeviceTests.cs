/*
 * Collects the device test log files from the logs folder into an in-memory zip archive and
 * returns its bytes. Each matching file is opened as a stream and added under its bare file name.
 * The streams are kept in a list and closed only after the archive has been saved. When no file
 * could be opened, no archive is written and a zero-length array is returned.
 */
using Ionic.Utils.Zip;
using System.Collections.Generic;
using System.IO;
namespace Solletra.IncuCyte.Server.MyIncuCyte
{
    public class DeviceTests
    {
        public byte[] GetDeviceTestsZip()
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                ZipFile zipFile = new ZipFile(memoryStream);

                List<FileStream> fileStreams = new List<FileStream>();

                #region zip logs up

                // Only the top level of the logs folder is searched, with DeviceTestMask as the
                // search pattern.
                string[] files = Directory.GetFiles(IO.File.SpecialDirectories.Logs, IO.File.SpecialFiles.DeviceTestMask);
                foreach (string filePath in files)
                {
                    if (System.IO.File.Exists(filePath))
                    {
                        string fileName = null;
                        try
                        {
                            FileInfo fileInfo = new FileInfo(filePath);
                            fileName = fileInfo.Name;
                        }
                        catch { continue; }
                        if (fileName != null)
                        {
                            FileStream fileStream = IO.File.ToFileStream(filePath);
                            if (fileStream != null)
                            {
                                zipFile.AddFileStream(fileName, "", fileStream);
                                fileStreams.Add(fileStream);
                            }
                        }
                    }
                }

                #endregion

                // kick back empty for null checks
                if (fileStreams.Count == 0)
                {
                    return new byte[0];
                }

                // zip and save bytes
                zipFile.Save();
                // Save leaves the position at the end of the stream, so without this rewind
                // ReadBytes would return nothing.
                memoryStream.Position = 0;
                byte[] bytes = new BinaryReader(memoryStream).ReadBytes((int)memoryStream.Length);

                // get rid of stuff
                foreach (FileStream fileStream in fileStreams)
                {
                    fileStream.Close();
                }

                return bytes;
            }
        }
    }
}
