/*
 * Translates archive job type and status values between their enum codes and the byte IDs stored
 * in the database. It also builds a StatusArchJob summary from a job plus details supplied by the
 * caller.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;

namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    /// <summary>
    /// Between ArchiveJobDB's TinyInt type and status IDs and their codes; the IDs are the codes'
    /// numbers.
    /// </summary>
    public class ArchiveJobDbTypeConverter
    {
        public byte ConvertArchiveJobType(ArchiveJobTypeCode code)
        {
            return DbEnumTypeConverter.ToArchiveJobTypeCodeValue(code);
        }

        public ArchiveJobTypeCode ConvertArchiveJobTypeID(byte archiveJobTypeID)
        {
            return DbEnumTypeConverter.ToArchiveJobTypeCode(archiveJobTypeID);
        }

        public byte ConvertArchiveJobStatus(ArchiveJobStatusCode code)
        {
            // Convert.ToByte throws OverflowException for a code whose number lies outside 0 to
            // 255.
            return Convert.ToByte(code);
        }

        public ArchiveJobStatusCode ConvertArchiveJobStatusID(byte archiveJobStatusID)
        {
            // The cast does no check. An ID with no named code yields an unnamed value whose
            // ToString is the number itself, for example "200".
            return (ArchiveJobStatusCode)archiveJobStatusID;
        }

        public StatusArchJob ConvertToStatusArchJob(ArchiveJob job, string userName, int remainingTasks, string destination, bool isViaClient)
        {
            return new StatusArchJob
            {
                ArchiveJobID = job.ArchiveJobID,
                ArchJobName = IncuCyteArchive.GetNameFromArchiveDir(job.ArchiveDir),
                User = userName,
                Destination = destination,
                Status = ConvertArchiveJobStatusID(job.ArchiveJobStatusID).ToString(),
                RemainingTasks = remainingTasks,
                IsViaClient = isViaClient,
                UserID = job.UserID,
            };
        }
    }
}
