/*
 * Applies a signed vessel-ware SQL package to the main database. The package is a zip read from
 * memory. Its VesselWare.sql and Signature.txt entries are extracted and the signature is checked
 * against the SQL bytes. Only then is the script split on GO separators and run batch by batch
 * through the shared main database command. Afterwards the update time is stored in the app
 * settings and a log entry names the user.
 */
using Solletra.IO;
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Ionic.Zip;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class UpdateDatabaseRepository : LocalRepository
    {
        public UpdateDatabaseRepository(LocalRepositorySet repository) : base(repository)
        {
        }

        /// <summary>
        /// Reads from the stream's current position to its end in 16 KB chunks, so a stream already
        /// at its end yields an empty array; null input returns null.
        /// </summary>
        private byte[] StreamToByteArray(MemoryStream mem)
        {
            if (mem == null)
                return null;

            var buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = mem.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        public void UpdateDatabaseRepositoryVesselWareAndTrays(byte[] vesselWareSqlBytes, int userID)
        {
            ZipFile zip = ZipFile.Read(new MemoryStream(vesselWareSqlBytes));
            byte[] dataBytes = null;
            byte[] signatureBytes = null;

            //extract files from zip
            foreach (var zipEntry in zip)
            {
                using (var ms = new MemoryStream())
                {
                    zipEntry.Extract(ms);

                    // Names are compared case-insensitively. If two entries match the same name,
                    // the later one overwrites the earlier.
                    if (zipEntry.FileName.ToUpper().Equals("VesselWare.sql".ToUpper()))
                        dataBytes = ms.ToArray();

                    if (zipEntry.FileName.ToUpper().Equals("Signature.txt".ToUpper()))
                        signatureBytes = ms.ToArray();
                }
            }

            if (dataBytes == null || signatureBytes == null)
            {
                throw new UpdateSignatureCheckException("Either the vesselware or the signature file is missing");
            }

            var file = new DigitalSignatureHandler();
            if (!file.IsValidDataSignature(dataBytes, signatureBytes))
            {
                throw new UpdateSignatureCheckException("The updater is not properly signed.");
            }

            //convert stream to string
            var sql = Encoding.UTF8.GetString(dataBytes);

            //Split by lines with 'GO' - otherwise execption is raise
            var lines = Regex.Split(sql, @"\bGO\b");
            // \bGO\b matches GO as a whole word, so "CREATE ... GO INSERT ..." gives two batches.
            // The match is case-sensitive, and text after a final GO becomes one more batch.
            foreach (var line in lines)
            {
                DbContext.MainDbContext.MainDbCommand.CommandText = line;
                DbContext.MainDbContext.MainDbCommand.CommandTimeout = 120;//2 minutes
                // Batches run in order; one that fails throws and stops the rest, and the
                // timestamp and log entry are then not written.
                DbContext.MainDbContext.MainDbCommand.ExecuteNonQuery();
            }
            RepositorySet.AppSettings.VesselWareLastUpdated = DateTimeState.Now;

            LogResult(userID);
        }

        private void LogResult(int userID)
        {
            // Any failure is swallowed, so logging never fails an update that has already been
            // applied.
            try
            {
                var user = MainEntityDB.Users.Where(u => u.UserID == userID).FirstOrDefault();
                string userName = "Unknown";

                if (user != null)
                    userName = user.UserName;

                var logBuilder = new StringBuilder();

                logBuilder.AppendFormat("'{0}' performed", "Update Vessel Database");

                // With a user named "admin" the entry reads "'Update Vessel Database' performed by
                // 'admin'."; an empty user name ends it with a bare "." instead.
                if (!string.IsNullOrEmpty(userName))
                    logBuilder.AppendFormat(" by '{0}'.", userName);
                else
                    logBuilder.AppendFormat(".");

                RepositorySet.Logs.AddUpdateEntry(logBuilder.ToString());
            }
            catch (Exception)
            { }
        }

        public string GetLatestVWVesion()
        {
            // Takes the Name of the row with the highest version ID; First throws
            // InvalidOperationException when the table is empty, and a null Name yields "".
            string result = MainEntityDB.VesselwareVersions
                .OrderByDescending(v => v.VesselwareVersionID)
                .Select(v => v.Name).First();
            if (result != null)
                return result.ToString();
            else
                return "";
        }
    }
}
