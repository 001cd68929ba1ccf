/*
 * Looks up JobTasks rows in a LINQ to SQL table by job, scan time, swell row, column and site, and
 * by task type or status. The identifier-based overloads unpack their parts and pass them to the
 * five-argument lookup, which converts the position numbers to bytes before building the query.
 * Single-row lookups return the first match or null. The list and enumerable results differ in
 * whether the query runs at once or each time the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

using SwellSiteState = Solletra.IncuCyte.Models.Domain.Vessels.SwellSiteState;
using SwellState = Solletra.IncuCyte.Models.Domain.Vessels.SwellState;

using ImageStackIdentifierState = Solletra.IncuCyte.Models.Domain.Images.ImageStackIdentifierState;
using ScanVesselISIdentifierState = Solletra.IncuCyte.Models.Domain.Images.ScanVesselImageStackIdentifierState;
using JTIState = Solletra.IncuCyte.Models.Domain.Jobs.JobTaskIdentifierState;

using JobTaskStatusTypeCode = Solletra.IncuCyte.Models.Domain.Jobs.JobTaskStatusTypeCode;
using AlysJobTaskTypeCode = Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks.AlysJobTaskTypeCode;

namespace Solletra.IncuCyte.Models.Data.JobEntityFramework.TableWraps
{
    public class JobTasksTableWrap
    {
        /// <summary>
        /// The wrapped table, checked for null in the constructor and never replaced.
        /// </summary>
        private readonly Table<JobTasks> Table;

        public JobTasksTableWrap(Table<JobTasks> aTable)
        {
            SnAssert.NotNull(aTable);
            Table = aTable;
        }

        public JobTasks GetJobTask(ImageStackIdentifierState identifier)
        {
            // The scan-vessel part of the identifier supplies the time and position; the job ID
            // comes from the outer identifier.
            ScanVesselISIdentifierState svisIdState = identifier.ScanVesselIdentifier;
            return GetJobTask
            (
                identifier.JobID,
                svisIdState.ScanDateTime,
                svisIdState.Swell,
                svisIdState.SwellSite
            );   
        }
        public JobTasks GetJobTask(JTIState identifier)
        { 
            return GetJobTask
            (
                identifier.JobID,
                identifier.ImageStackIdentifier.ScanDateTime,
                identifier.ImageStackIdentifier.Swell,
                identifier.ImageStackIdentifier.SwellSite
            ); 
        }

        public JobTasks GetJobTask(int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite)
        { 
            // Converts the domain swell and site objects to their zero-based numbers.
            return GetJobTask(jobID, scanDateTime, swell.RowZeroBased, swell.ColumnZeroBased, swellSite.ValueZeroBased); 
        }

        public JobTasks GetJobTask(int jobID, DateTime scanDateTime, int swellRow0, int swellCol0, int swellSite0)
        {
            // Convert.ToByte throws OverflowException for values below 0 or above 255, before any
            // query is sent.
            var swRow0 = Convert.ToByte(swellRow0);
            var swCol0 = Convert.ToByte(swellCol0);
            var swSite0 = Convert.ToByte(swellSite0);
            
            // The filter stays IQueryable, so it is translated to SQL; FirstOrDefault returns null
            // when no row matches, and the first row when several match.
            return Table.Where                
                ( jt => jt.JobID == jobID &&
                        jt.ScanDateTime == scanDateTime && 
                        jt.SwellRow0 == swRow0 &&
                        jt.SwellColumn0 == swCol0 &&
                        jt.SwellSite0 == swSite0 
                )
            .FirstOrDefault();
        }

        public List<JobTasks> GetJobTasks(int jobID, DateTime scanDateTime)
        {
            // ToList runs the query at once and returns an empty list when nothing matches.
            return Table
            .Where(jt => jt.JobID == jobID && jt.ScanDateTime == scanDateTime)
            .ToList();
        }

        public JobTasks GetJobTask(int jobID, int jobTaskID)
        {
            return Table
            .Where( t => 
                t.JobID == jobID &&
                t.JobTaskID == jobTaskID
            )
            .FirstOrDefault();
        }

        public IEnumerable<JobTasks> GetIncompleteJobTasks(int jobID)
        {
            // The status code is converted to its byte value once, outside the query, so the
            // expression compares only against a captured value.
            Byte incompleteJobTaskStatus
             = DbEnumTypeConverter.ToJobTaskStatusTypeCodeValue(JobTaskStatusTypeCode.Incomplete);

            // The returned query is deferred: nothing runs until it is enumerated, and each
            // enumeration queries the table again.
            return Table.Where
                (jt => jt.JobID == jobID && jt.JobTaskStatusID == incompleteJobTaskStatus);
        }

        public IEnumerable<JobTasks> GetCompleteJobTasks(int jobId, AlysJobTaskTypeCode taskType)
        {
            Byte completeStatus =
                DbEnumTypeConverter.ToJobTaskStatusTypeCodeValue(JobTaskStatusTypeCode.Complete);

            Byte taskTypeID =
                DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(taskType);

            return Table.Where(jt =>
                jt.JobID == jobId &&
                jt.JobTaskStatusID == completeStatus &&
                jt.AlysJobTaskTypeID == taskTypeID
            );
        }

        #region Alys / ImageAnalysis Tx

        public JobTasks GetImageAnalysisTask(int jobID, DateTime scanDateTime, SwellState swell, SwellSiteState swellSite)
        {
            var swRow0 = Convert.ToByte(swell.RowZeroBased);
            var swCol0 = Convert.ToByte(swell.ColumnZeroBased);
            var swSite0 = Convert.ToByte(swellSite.ValueZeroBased);
            
            // GetImageAnalysisTasks returns IEnumerable, so this Where and FirstOrDefault run in
            // memory over every image analysis task of the job read from the table.
            return GetImageAnalysisTasks(jobID).Where
                (t    => t.ScanDateTime == scanDateTime &&
                        t.SwellRow0 == swRow0 &&
                        t.SwellColumn0 == swCol0 &&
                        t.SwellSite0 == swSite0
                )
            .FirstOrDefault();
        }

        /// <summary>
        /// Since GetImageAnalysisTasks returns IEnumerable, this scan-time filter also runs in
        /// memory over every image analysis task of the job.
        /// </summary>
        public IEnumerable<JobTasks> GetImageAnalysisTasks(int jobID, DateTime sdt)
        { return GetImageAnalysisTasks(jobID).Where( t => t.ScanDateTime == sdt ); }

        public IEnumerable<JobTasks> GetImageAnalysisTasks(int jobID)
        {
            var imageAnalysisTaskTypeID = DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(
                AlysJobTaskTypeCode.ImageAnalysis);

            // The job and task-type filter is translated to SQL; only filters that callers add
            // over the IEnumerable run in memory.
            return Table.Where(t => t.JobID == jobID && t.AlysJobTaskTypeID == imageAnalysisTaskTypeID);
        }

        #endregion
    }
}
