/*
 * Prepares a SQL Server Compact archive database as a demo copy: it sets every device status to
 * idle, adds an app-setting row that flags the archive as demo, creates a composite index, and
 * replaces the uncloaked users with four fixed accounts. Work goes through two paths. Raw SQL runs
 * on the injected connection, which each such method opens and closes itself, so the connection
 * must be closed between calls. Repository work runs through an ArchiveRepositorySet rooted two
 * directories above the connection's data file, and each method commits it once. EstablishUsers
 * deletes before it creates because creation rejects names that already exist, and private helpers
 * can also write a fixed, timestamped sequence of device log entries.
 */
using System;
using System.Linq;

using System.Data.SqlServerCe;
using System.IO;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Models.Domain.Users;

using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing
{
    public class DemoArchiveInitializer
    {
        /// <summary>
        /// Shared by both paths: the raw-SQL methods open and close it around a single command,
        /// while the repository methods only read its DataSource to locate the archive directory.
        /// </summary>
        private SqlCeConnection _clientConn;
        /// <summary>
        /// Stores the connection as given; null is not checked here but by SnAssert in the methods
        /// that use it, and DeleteUncloakedUsers and CreateDemoUsers read it without that check.
        /// </summary>
        public DemoArchiveInitializer(SqlCeConnection clientConn)
        {
            _clientConn = clientConn;
        }

        /// <summary>
        /// Opens the connection, so it must arrive closed (SqlCeConnection.Open throws on an open
        /// connection), and closes it again so the next raw-SQL method can open it.
        /// </summary>
        public void SetIdleDeviceActivity()
        {
            // Converts the domain enum to the numeric code stored in the DeviceActivityTypeID
            // column before it is formatted into the SQL text.
            var idleCode = DbEnumTypeConverter.ToDeviceActivityTypeCodeValue(DeviceActivityTypeCode.Idle);

            SnAssert.NotNull(_clientConn);
            _clientConn.Open();
            using (var q = _clientConn.CreateCommand())
            {
                // There is no WHERE clause, so every row in DeviceStatuses gets the idle code, not
                // just one device's row.
                q.CommandText = string.Format("UPDATE DeviceStatuses set DeviceActivityTypeID={0}", idleCode);
                q.ExecuteNonQuery();
            }
            _clientConn.Close();
        }

        /// <summary>
        /// Writes the flag that marks this archive as a demo; each call inserts a new row and does
        /// not look for an existing ArchiveIsDemo setting first.
        /// </summary>
        public void SetSecurityBit()
        {
            SnAssert.NotNull(_clientConn);
            _clientConn.Open();
            using (var q = _clientConn.CreateCommand())
            {
                q.CommandText = "INSERT INTO AppSettings (Name, Value) VALUES('{0}', 'True')".FormatSafe("ArchiveIsDemo");
                q.ExecuteNonQuery();
            }
            _clientConn.Close();
        }


        /// <summary>
        /// Order matters here: CreateDemoUsers throws if any of its four names already exists, so
        /// the uncloaked users are removed first; a cloaked user with one of those names would
        /// still make creation fail.
        /// </summary>
        public void EstablishUsers()
        {

            // Only the connection is asserted, because both steps build their repository set from
            // its DataSource path.
            SnAssert.NotNull(_clientConn);

            DeleteUncloakedUsers();
            CreateDemoUsers();

        }

     

        /// <summary>
        /// Removes every user the repository reports as uncloaked, all in one repository set, and
        /// keeps the deletions only if Commit is reached.
        /// </summary>
        public void DeleteUncloakedUsers()
        {
         


            using (var rs = CreateArchiveRepositorySet())
            {

                // ToArray takes a full snapshot of the users first, so the deletes in the loop do
                // not run against a query that is still being enumerated.
                foreach (var u in rs.Users.GetUsersUncloaked().ToArray())
                {
                    rs.Users.DeleteUser(u, false);
                }

                // One commit covers all deletions; if a DeleteUser call throws, Commit is never
                // reached for this set.
                rs.Commit();
            }


        }

        /// <summary>
        /// Adds four accounts, one per permission level, that share the same encrypted password,
        /// and commits them together at the end.
        /// </summary>
        public void CreateDemoUsers()
        {


            // Encrypted once and reused for all four users, so every demo account has the same
            // stored password value.
            var securedPsw = "#demo".SnEncrypt();

            using (var rs = CreateArchiveRepositorySet())
            {

                // Lower-cased snapshot taken before any adds; users added below are not in it, but
                // the four names differ, so they cannot clash with each other.
                var existingUserNamesLower = rs.Users.GetUsers().Select(u => u.UserName.ToLower()).ToArray();

                CreateUser(rs.Users, existingUserNamesLower, "AdminUser", UserPermissionLevelTypeCode.Admin, securedPsw);
                CreateUser(rs.Users, existingUserNamesLower, "StandardUser", UserPermissionLevelTypeCode.StandardUser, securedPsw);
                CreateUser(rs.Users, existingUserNamesLower, "LimitedUser", UserPermissionLevelTypeCode.LimitedUser, securedPsw);
                CreateUser(rs.Users, existingUserNamesLower, "GuestUser", UserPermissionLevelTypeCode.Guest, securedPsw);


                // Reached only if all four CreateUser calls succeed; a duplicate name throws
                // first, so Commit is not run for this set.
                rs.Commit();

            }

        }

        /// <summary>
        /// Adds a composite index on VesselTypeValidSwells over (VesselTypeID,
        /// ObjectiveMagnificationTypeID), using the same open-run-close pattern on the shared
        /// connection; nothing checks whether the index already exists.
        /// </summary>
        public void ApplySdfOnlyIndexes()
        {
            SnAssert.NotNull(_clientConn);
            _clientConn.Open();
            using (var q = _clientConn.CreateCommand())
            {
                q.CommandText = "CREATE INDEX IDX_VesselTypeValidSwells_VesselTypeID_ObjectiveMagnificationTypeID ON VesselTypeValidSwells (VesselTypeID, ObjectiveMagnificationTypeID);";
                q.ExecuteNonQuery();
            }
            _clientConn.Close();
        }


        /// <summary>
        /// Lower-cases both sides for the check, so the match ignores case: an existing "adminuser"
        /// blocks "AdminUser", and an exception is thrown before anything is added.
        /// </summary>
        private  void CreateUser (UserRepository repo, string[] existingUserNamesLower, string username, UserPermissionLevelTypeCode pl, string encryptedPassword)
        {

            if (existingUserNamesLower.Contains(username.ToLower()))
            {
                throw new IncuCyteException("Username " + username + " already exists> Did you run DeleteUncloakedUsers() first?");
            }

            var us = CreateUserState(username, encryptedPassword, pl);
            repo.AddUser(us);

        }

        /// <summary>
        /// Picks the normal or the error method of the log repository by source and isError, then
        /// overwrites the new entry's timestamp with currentDT, so entries can be placed at chosen
        /// times rather than at the moment of insertion.
        /// </summary>
        private void AddLogEntry(ArchiveRepositorySet repo, DateTime currentDT, string message, LogEntrySourceTypeCode source, bool isError = false)
        {
            // Holds the ID returned by whichever Add method ran; it is the key used to re-date
            // that same entry below.
            int jobID = 0;
            switch (source)
            {
                case LogEntrySourceTypeCode.Client:
                    if (!isError)
                    {
                        jobID = repo.Logs.AddClientEntry(message);
                    }
                    else { jobID = repo.Logs.AddClientErr(message); }
                    break;

                case LogEntrySourceTypeCode.Device:
                    if (!isError)
                    {
                        jobID = repo.Logs.AddDeviceEntry(message);

                    }
                    else { jobID = repo.Logs.AddDeviceGenericErr(message); }
                    break;

                // Only Client and Device are mapped to repository methods; any other source throws
                // before anything is written.
                default:
                    throw new UnexpectedCaseException("Log entry source should be either client or device.");
            }

            // Runs after the entry is added, so each log write is an add followed by a separate
            // timestamp update inside the same uncommitted repository set.
            repo.Logs.UpdateLogEntryDateTime(jobID, currentDT);
        }

        /// <summary>
        /// Wraps a newly created User in the UserState form that UserRepository.AddUser accepts;
        /// the two boolean arguments are passed through to User.Create unchanged.
        /// </summary>
        private UserState CreateUserState(string userName, string password, UserPermissionLevelTypeCode permissions)
        {
            return new UserState(User.Create(userName, password, permissions, true, false));
        }


        /// <summary>
        /// Writes 60 device log entries in four blocks, all in one repository set committed at the
        /// end. Each block starts minutesGapBetweenBlocks after the previous block's last entry,
        /// and entries inside a block are secondsGapBetweenEntries apart.
        /// </summary>
        private void WriteFixedLogs(int minutesGapBetweenBlocks, int secondsGapBetweenEntries)
        {
            using (var rs = CreateArchiveRepositorySet())

            {
                // Anchors the timeline on the first entry that this query returns; if the log has
                // no entries, First throws InvalidOperationException and nothing is written.
                var firstEntry = rs.Logs.GetLogEntries(1, LogEntryFilterTypeCode.All).First();
                var baseTime = firstEntry.DateTime;

                // The first block starts one block gap after the anchor. For example, with a base
                // time of 12:00:00, 10 minutes and 5 seconds, the first entry is at 12:10:00 and
                // the second at 12:10:05.
                var currentTime = baseTime.AddMinutes(minutesGapBetweenBlocks);

                AddLogEntry(rs, currentTime, "Self-test ended", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Self-test started (x,y)", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan skipped: no vessels were discovered in the last scan and the drawer has not been opened since.", LogEntrySourceTypeCode.Device, true);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan skipped: no vessels were discovered in the last scan and the drawer has not been opened since.", LogEntrySourceTypeCode.Device, true);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Vessel autofocus failed in the left position of the front tray.",
                    LogEntrySourceTypeCode.Device, true);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Self-test ended", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Self-test started", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Vessel autofocus failed in the left position of the front tray.",
                    LogEntrySourceTypeCode.Device, true);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Vessel autofocus failed in the left position of the front tray.",
                    LogEntrySourceTypeCode.Device, true);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);


                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Vessel autofocus failed in the left position of the front tray.",
                    LogEntrySourceTypeCode.Device, true);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Drawer closed.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Eject button pressed at front panel.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                // Last of the 24 entries in the first block, with no seconds step after it. With
                // the example values it lands at 12:11:55, which is the base plus 10 minutes plus
                // 23×5 seconds.
                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);

                // Starts the second block of 8 entries one block gap later; with the example
                // values it begins at 12:21:55.
                currentTime = currentTime.AddMinutes(minutesGapBetweenBlocks);
                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Self-test ended.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "'Hendrix' applied '24-Hour Repeating' schedule.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "'Hendrix' applied '24-Hour Repeating' schedule.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Self-test started", LogEntrySourceTypeCode.Device);

                // Starts the third block of 13 entries. In the example the second block ended at
                // 12:22:30, so this block begins at 12:32:30.
                currentTime = currentTime.AddMinutes(minutesGapBetweenBlocks);
                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "'Maria' applied '24-Hour Repeating' schedule.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "'Maria' applied '24-Hour Repeating' schedule.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "'Maria' applied '24-Hour Repeating' schedule.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "'Maria' applied '24-Hour Repeating' schedule.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Drawer closed.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Drawer opened.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Eject button pressed at front panel.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Self-test ended.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Self-test started", LogEntrySourceTypeCode.Device);

                // Starts the fourth block of 14 entries. In the example the third block ended at
                // 12:33:30, so this block begins at 12:43:30 and ends at 12:44:35.
                currentTime = currentTime.AddMinutes(minutesGapBetweenBlocks);
                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Sweep mean out of range", LogEntrySourceTypeCode.Device, true);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Controller Uptime: 06d06h00m", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);
                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Scan complete.", LogEntrySourceTypeCode.Device);

                currentTime = currentTime.AddSeconds(secondsGapBetweenEntries);

                AddLogEntry(rs, currentTime, "Sweep mean out of range", LogEntrySourceTypeCode.Device, true);

                // Resets the clock to the anchor rather than stepping from the last entry, so this
                // final entry is dated one seconds gap after the base time (12:00:05 in the
                // example), earlier than every entry above.
                currentTime = baseTime.AddSeconds(secondsGapBetweenEntries);
                AddLogEntry(rs, currentTime, "Scan started.", LogEntrySourceTypeCode.Device);

                // Every add and timestamp update above is committed together; an exception before
                // this point leaves this set uncommitted.
                rs.Commit();
            }
        }

        /// <summary>
        /// Roots the repository set two directories above the folder that holds the database file.
        /// For example, a DataSource of C:\A\B\C\db.sdf gives C:\A\B\C, then C:\A\B, then C:\A. A
        /// file less than two levels below a drive root makes a Parent null here.
        /// </summary>
        private ArchiveRepositorySet CreateArchiveRepositorySet()
        {

            FileInfo info = new FileInfo(_clientConn.DataSource);
            return new ArchiveRepositorySet(info.Directory.Parent.Parent.FullName);
        
        }





    }
}
