/*
 * Reports database size and disk usage for a device repository set. The size property opens a
 * connection with the set's main connection string and runs sp_spaceused. It cleans the
 * 'unallocated space' text through ToDecimal, reads it as megabytes and subtracts it from a fixed
 * 10 GiB figure. Disk usage is delegated to the OS helper, which is given the root of the drive
 * that holds the files folder.
 */
using Solletra.OSes.IO;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System;
using System.IO;
using VelveVo;

namespace Solletra.IncuCyte.Repositories.Locals
{
    /// <summary>
    /// Measures the live device database through SQL Server and the disk usage of the drive that
    /// holds the Solletra files folder.
    /// </summary>
    public class DeviceLocalRepositorySetUtils : RepositorySetUtils
    {

        public DeviceLocalRepositorySetUtils(LocalRepositorySet aSet)
            : base(aSet)
        { }

        public override long IncuCyteDbSize_bytes
        {
            get
            {
                long size = 0;

                using (var conn = new SqlConnection(RepoSet.MainDbConnectionString))
                {
                    using (var cmd = new SqlCommand())
                    {
                        cmd.CommandText = "sp_spaceused";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Connection = conn;

                        conn.Open();

                        var reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            // Only the first result set is read; if it had several rows, the last
                            // row read would set the size.
                            while (reader.Read())
                            {
                                var unallocatedSpace = ToDecimal(reader["unallocated space"].ToString()) * 1024 * 1024;
                                var unallocated = Convert.ToInt64(unallocatedSpace);
                                // For example, "2048.00 MB" becomes 2048, then 2,147,483,648
                                // bytes, so size = 10,737,418,240 − 2,147,483,648 = 8,589,934,592.
                                size = 10L * 1024L * 1024L * 1024L - unallocated;
                            }
                        }
                    }
                }

                return size;
            }
        }

        /// <summary>
        /// Keeps only digits and dots, so "1,024.50 MB" becomes "1024.50". Text that has no digits,
        /// or that has two dots, makes Convert.ToDecimal throw a FormatException.
        /// </summary>
        private decimal ToDecimal(string str)
        {
            //Remove non-decimal characters, like "MB", " ".
            var sb = new StringBuilder();
            var valid = str.Where(c => c == '.' || char.IsDigit(c));
            foreach(var c in valid)
            {
                sb.Append(c);
            }
            return Convert.ToDecimal(sb.ToString(), CultureInfo.InvariantCulture);
        }

        public override DiskUsage GetDiskUsage()
        {
            DirectoryInfo eF = new DirectoryInfo(RepoSet.SpecialIO.Folders.SolletraFiles);
            // Root reduces the folder path to its drive root, such as "C:\", so usage is for the
            // whole drive.
            DirectoryInfo root = eF.Root;
            return RepoSet.OS.WinOS.GetDiskUsage(root.FullName);
        }

        private class PagesUsedResult
        {
            public int PageCount { get; set; }
        }
    }
}
