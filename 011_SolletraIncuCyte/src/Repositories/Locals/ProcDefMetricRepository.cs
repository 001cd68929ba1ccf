/*
 * Reads and writes the metric definitions that belong to a processing definition, converting
 * between database rows and ProcDefMetricState objects through IcDbTypeConverter with the
 * definition's cube and job type. The batch save reconciles a whole list against the database: new
 * entries are inserted, known ones are updated field by field, and rows missing from the list are
 * queued for deletion. Inserts are submitted immediately so generated IDs can be written back to
 * the caller's state objects, while updates and deletions stay pending until the data context is
 * submitted elsewhere. A lookup also finds other definitions that can take this one's metrics,
 * through the job-type-specific repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Security.Cryptography.X509Certificates;
using ProcDefMetric = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDefMetric;

namespace Solletra.IncuCyte.Repositories.Locals
{
    public class ProcDefMetricRepository : LocalRepository
    {
        public ProcDefMetricRepository(LocalRepositorySet aRepository)
            : base(aRepository)
        { }
        
        /// <summary>
        /// Iterator: nothing is read until the result is enumerated, and an unknown procDefID
        /// yields an empty sequence rather than failing.
        /// </summary>
        public IEnumerable<ProcDefMetricState> GetProcDefMetrics(int procDefID)
        {
            var procDef = IcDbTableWraps.ProcDefs.GetProcDef(procDefID, false);
            if (procDef == null)
                yield break;
            foreach (var m in procDef.ProcDefMetrics)
            {
                yield return IcDbTypeConverter.ToProcDefMetricState(m, IcDbTypeConverter.Convert(procDef.Cube), procDef.JobTypeID);
            }
        }

        public void SaveProcDefMetrics(int procDefID, IEnumerable<ProcDefMetricState> vals)
        {
            // A null list is treated as empty, which leaves nothing to keep, so every existing
            // metric of the definition is queued for deletion.
            if (vals == null)
                vals = new ProcDefMetricState[0];
            var procDef = IcDbTableWraps.ProcDefs.GetProcDef(procDefID, true);
            var dontdeleteIDs = new List<int>();
            foreach (var val in vals)
            {
                // IDs below 1 mark unsaved metrics; submitting right away fills ProcDefMetricID,
                // which is copied back into val.ID and kept from deletion.
                if (val.ID < 1)
                {
                    //Save new!
                    var dbMetric = IcDbTypeConverter.ConvertProcDefMetricState(procDefID, val);
                    this.MainEntityDB.ProcDefMetrics.InsertOnSubmit(dbMetric);
                    this.MainEntityDB.SubmitChanges();
                    val.ID = dbMetric.ProcDefMetricID;
                    dontdeleteIDs.Add(val.ID);
                }
                else
                {
                    // A positive ID not found in the database is neither inserted nor kept, so the
                    // entry is dropped.
                    var existing = IcDbTableWraps.ProcDefMetrics.Get(val.ID);
                    if (existing != null)
                    {
                        CheckForFieldUpdates(existing, val);
                        dontdeleteIDs.Add(val.ID);
                    }
                    else
                    {
                        //Don't save because it doesn't exist in the DB
                    }
                }
            }
            //Delete metrics that don't exist!
            var metricsToDelete = this.MainEntityDB.ProcDefMetrics.Where(x => x.ProcDefID == procDefID && (!dontdeleteIDs.Contains(x.ProcDefMetricID)));

            // Example: with stored metrics 5, 6 and 7 and a list holding ID 5 plus a new entry
            // that gets ID 9, metrics 5 and 9 are kept and 6 and 7 are queued for deletion.
            if (metricsToDelete.Any())
                this.MainEntityDB.ProcDefMetrics.DeleteAllOnSubmit(metricsToDelete);
        }

        /// <summary>
        /// Copies each differing field from the state onto the tracked entity and stamps
        /// LastModified only when something changed, so an unchanged metric keeps its old
        /// timestamp; the changes are written on the next submit.
        /// </summary>
        private void CheckForFieldUpdates(ProcDefMetric dbx, ProcDefMetricState x)
        {
            if (dbx.NumMetricClassificationID != x.NumMetricClassificationID)
            {
                dbx.NumMetricClassificationID = x.NumMetricClassificationID;
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.NumMetricChannelID != x.NumMetricChannelID)
            {
                dbx.NumMetricChannelID = x.NumMetricChannelID;
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.NumMetricTypeID != x.NumMetricTypeID)
            {
                dbx.NumMetricTypeID = x.NumMetricTypeID;
                dbx.LastModified = DateTime.Now;
            }
            // Overlap colors are compared by ID, and a missing color stands for a null ID.
            if (dbx.NumOverlapMetricCubeColorID != (x.NumOverlapMetricColor == null ? (int?)null : x.NumOverlapMetricColor.ID))
            {
                dbx.NumOverlapMetricCubeColorID = (x.NumOverlapMetricColor == null ? (int?)null : x.NumOverlapMetricColor.ID);
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.NumMetricValueID != x.NumMetricValueID)
            {
                dbx.NumMetricValueID = x.NumMetricValueID;
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.DenomMetricClassificationID != x.DenomMetricClassificationID)
            {
                dbx.DenomMetricClassificationID = x.DenomMetricClassificationID;
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.DenomMetricChannelID != x.DenomMetricChannelID)
            {
                dbx.DenomMetricChannelID = x.DenomMetricChannelID;
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.DenomMetricTypeID != x.DenomMetricTypeID)
            {
                dbx.DenomMetricTypeID = x.DenomMetricTypeID;
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.DenomOverlapMetricCubeColorID != (x.DenomOverlapMetricColor == null ? (int?)null : x.DenomOverlapMetricColor.ID))
            {
                dbx.DenomOverlapMetricCubeColorID = (x.DenomOverlapMetricColor == null ? (int?)null : x.DenomOverlapMetricColor.ID);
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.DenomMetricValueID != x.DenomMetricValueID)
            {
                dbx.DenomMetricValueID = x.DenomMetricValueID;
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.ScanNormalizationModeID != x.ScanNormalizationModeID)
            {
                dbx.ScanNormalizationModeID = x.ScanNormalizationModeID;
                dbx.LastModified = DateTime.Now;
            }
            // The state's scan time is converted with ToDateTime before comparing; a null value
            // clears the stored time.
            if (dbx.NormalizationScanDateTime != (x.NormalizationScanDateTime == null ? (DateTime?)null : x.NormalizationScanDateTime.ToDateTime()))
            {
                dbx.NormalizationScanDateTime = (x.NormalizationScanDateTime == null ? (DateTime?)null : x.NormalizationScanDateTime.ToDateTime());
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.UnitsOptionID != x.UnitsOptionID)
            {
                dbx.UnitsOptionID = x.UnitsOptionID;
                dbx.LastModified = DateTime.Now;
            }
            if (dbx.Name != x.Name)
            {
                dbx.Name = x.Name;
                dbx.LastModified = DateTime.Now;
            }
        }

        /// <summary>
        /// Unlike the batch save, any ID not found in the database, including IDs below 1, is
        /// inserted and submitted so the new ID can be returned; metrics that are found are updated
        /// without a submit.
        /// </summary>
        public int SaveProcDefMetric(int procDefID, ProcDefMetricState val)
        {
            var procDef = IcDbTableWraps.ProcDefs.GetProcDef(procDefID, true);
            var existing = IcDbTableWraps.ProcDefMetrics.Get(val.ID);
            if (existing == null)
            {
                var dbMetric = IcDbTypeConverter.ConvertProcDefMetricState(procDefID, val);
                this.MainEntityDB.ProcDefMetrics.InsertOnSubmit(dbMetric);
                this.MainEntityDB.SubmitChanges();
                val.ID = dbMetric.ProcDefMetricID;
            }
            else
            {
                CheckForFieldUpdates(existing, val);
            }
            return val.ID;
        }

        public void DeleteProcDefMetric(int procDefMetricID)
        {
            // A missing ID is a no-op; the deletion itself only takes effect on the next submit.
            var existing = this.MainEntityDB.ProcDefMetrics.Where(p => p.ProcDefMetricID == procDefMetricID).FirstOrDefault();
            if (existing == null)
                return;
            this.MainEntityDB.ProcDefMetrics.DeleteOnSubmit(existing);
        }

        public IEnumerable<SearchProcDef> GetProcDefsThisCanApplyMetricsTo(int procDefID, int userID)
        {
            var pd = IcDbTableWraps.ProcDefs.GetProcDef(procDefID, false);
            if (pd == null)
                return new SearchProcDef[] { };
            // An empty result comes from an unknown definition or from a job type without custom
            // metric support; otherwise the job type's own repository decides.
            var jt = DbEnumTypeConverter.ToJobTypeCode(pd.JobTypeID).ToJobType();
            if (!jt.SupportsCustomMetrics)
                return new SearchProcDef[] { };
            return this.RepositorySet.ProcDefs.GetJobTypeProcDefRepository(jt).GetProcDefsThisCanApplyMetricsTo(pd.ProcDefID, userID);
        }

        public List<ProcDefMetricState> GetAll(int procDefID)
        {
            // Each metric is converted with the definition's cube and job type, the same way as
            // GetProcDefMetrics, but the list is built eagerly.
            var metrics = IcDbTableWraps.ProcDefMetrics.GetAll(procDefID);
            var pdef = IcDbTableWraps.ProcDefs.GetProcDef(procDefID, false);
            return metrics.Select(m => IcDbTypeConverter.ToProcDefMetricState(m, 
                IcDbTypeConverter.Convert(pdef.Cube), pdef.JobTypeID)).ToList();
            
        }
    }
}
