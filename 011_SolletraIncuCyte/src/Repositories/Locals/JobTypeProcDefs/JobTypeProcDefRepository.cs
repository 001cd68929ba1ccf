/*
 * Stores, loads and deletes analysis proc defs for one job type, with each subclass supplying the
 * JobType and the table wrapper that every query and write goes through. Saving runs in a fixed
 * order: the image stack set first, then any phase model, then the proc def row built from their
 * IDs, then its metrics. Deletion queues removal of the proc def, its colors, its metrics and its
 * type row, then calls three virtual hooks that subclasses extend to remove engine definitions
 * specific to their type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors;
using Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors.ProcDefs;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using ProcDef = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs
{
    public abstract class JobTypeProcDefRepository : LocalRepository
    {
        #region Overrides

        /// <summary>
        /// Supplied by each subclass; DataAccessor, DeleteProcDef and SaveProcDef all act through
        /// this wrapper, so it decides which job type's table is used.
        /// </summary>
        public abstract IJobTypeProcDefsTableWrap TableWrap { get; }

        /// <summary>
        /// Used to filter search results, to pick the JobTypeRepository and to match compatible
        /// proc defs.
        /// </summary>
        public abstract JobType JobType { get; }

        #endregion

        public IJobTypeProcDefsDataAccessor DataAccessor
        {
            get { return TableWrap.DataAccessor; }
        }

        public JobTypeRepository JobTypeRepo
        {
            // Resolved from the repository set on every access rather than cached.
            get { return RepositorySet.Jobs.GetJobTypeRepository(JobType); }
        }

        /// <summary>
        /// When a subclass overrides this to true, GetSearchProcDefs and GetCompatibleProcDefs
        /// return empty arrays without reading the database; the base value is false.
        /// </summary>
        protected virtual bool HACK_ReturnEmptyListForExistingProcDefs_FOR_EARLY_DEVELOPMENT_ONLY
        {
            get { return false; }
        }

        #region Constructor

        protected JobTypeProcDefRepository(LocalRepositorySet aRepository)
            : base(aRepository)
        {
        }

        #endregion

        public bool HasHistograms(int procDefID)
        {
            var histogs = ExpectedImageHistogramsPerTask( procDefID );
            // A count of zero or less means no histograms are expected.
            return (histogs > 0);
        }

        public int ExpectedImageHistogramsPerTask( int procDefID )
        {
            return DataAccessor.GetExpectedImageHistogramsPerTask( procDefID );
        }

        public IEnumerable<SearchProcDef> GetSearchProcDefs()
        {
            if (HACK_ReturnEmptyListForExistingProcDefs_FOR_EARLY_DEVELOPMENT_ONLY)
            {
                return new SearchProcDef[] {};
            }
            // Rows are matched to this type by the numeric job type code stored in JobTypeID. The
            // filter and the conversion are deferred until the caller enumerates.
            int jobTypeId = JobType.TypeCode.ToJobTypeCodeValue();
            var iProcDefs = DataAccessor.GetAllNonJobProcDefs();
            var procDefs = iProcDefs
                .Where(s => s.ProcDef.JobTypeID == jobTypeId)
                .Select(s => IcDbTypeConverter.ConvertSearchProcDef(s));
            return procDefs;
        } 

        public IEnumerable<SearchProcDef> GetProcDefsThisCanApplyMetricsTo(int srcProcDefID, int userID)
        {
            // Only job types flagged SupportsCustomMetrics may ask for metric targets; any other
            // type gets IncompleteImplementationException before the database is read.
            if (!JobType.SupportsCustomMetrics)
            {
                throw new IncompleteImplementationException(string.Format("JobType {0} is {1}=true but has no implementation for {2}.",
                    JobType, "SupportsCustomMetrics", "GetProcDefsThisCanApplyMetricsTo"));
            }
            var user = IcDbTableWraps.Users.GetUser(userID);
            // Candidates depend on the source proc def, the session type and the user looked up
            // from userID.
            var iCandProcDefs = DataAccessor.GetProcDefsThisCanApplyMetricsTo( 
                srcProcDefID, RepositorySet.SessionType, user );
            var candProcDefs = iCandProcDefs
                .Select(pd => IcDbTypeConverter.ConvertSearchProcDef(pd));
            return candProcDefs;
        }

        public void DeleteProcDef(int procDefID)
        {
            var iProcDef = DataAccessor.GetByIdOrDefault( procDefID );
            // An ID with no row is a no-op.
            if (ReferenceEquals(iProcDef, null))
            {
                return;
            }
            // A proc def still referenced by scheduled analysis jobs is refused with
            // IncuCyteException, before anything is queued.
            if (iProcDef.ProcDef.ScheduleAlysJobs.Any())
            {
                throw new IncuCyteException(string.Format(
                    "Cannot delete {0} proc def (ID = {1}) due to its association with schedule vessels",
                    TableWrap.TableName, procDefID));
            }

            // Deletions are only queued here with DeleteOnSubmit, and this method never calls
            // SubmitChanges, so nothing reaches the database until that is called.
            MainEntityDB.ProcDefColors.DeleteAllOnSubmit(iProcDef.ProcDef.ProcDefColors);
            MainEntityDB.ProcDefs.DeleteOnSubmit(iProcDef.ProcDef);
            MainEntityDB.ProcDefMetrics.DeleteAllOnSubmit(iProcDef.ProcDef.ProcDefMetrics);
            TableWrap.DeleteOnSubmit(iProcDef);

            // The hooks run after the rows are queued and read only IDs already loaded on
            // iProcDef. DeleteCustomEngDefs is empty here; subclasses such as the SSA repository
            // fill it in.
            DeletePhaseEngDefs(iProcDef);
            DeleteColorEngDefs(iProcDef);
            DeleteCustomEngDefs(iProcDef);
        }

        protected virtual void DeletePhaseEngDefs(IJobTypeProcDef pd)
        {
            // A proc def without a phase engine definition has a null PhaseEngDefID and skips this
            // step.
            if (pd.PhaseEngDefID.HasValue)
            {
                DeletePhaseEngDef(pd.PhaseEngDefID.Value);
            }
        }

        protected virtual void DeleteColorEngDefs(IJobTypeProcDef pd)
        {
            // Null entries in the ID list are skipped, and ToList materialises the IDs before the
            // per-item deletes queue changes.
            if (pd.ColorEngDefIDs != null)
            {
                pd.ColorEngDefIDs
                    .Where(x => x.HasValue)
                    .ToList()
                    .ForEach(x => DeleteColorEngDef( x.Value ));
            }
        }

        protected virtual void DeleteCustomEngDefs(IJobTypeProcDef pd)
        {
        }

        /// <summary>
        /// Removes a color engine definition together with the filter, segmentation and refinement
        /// definitions it points to. Each lookup that finds nothing is skipped, and an unknown
        /// colorDefID does nothing at all.
        /// </summary>
        protected void DeleteColorEngDef( int colorDefID )
        {
            var color = MainEntityDB.ColorEngDefs.Where(c => c.ColorEngDefID == colorDefID).FirstOrDefault();

            if (color != null)
            {
                var filter = MainEntityDB.ColorFilters.Where(c => c.ColorFilterID == color.ColorFilterID).FirstOrDefault();
                if (filter != null)
                {
                    MainEntityDB.ColorFilters.DeleteOnSubmit(filter);
                }

                var colorSeg = MainEntityDB.ColorSegmentationEngDefs.Where(s => s.ColorSegmentationEngDefID == color.ColorSegmentationEngDefID).FirstOrDefault();
                if (colorSeg != null)
                {
                    MainEntityDB.ColorSegmentationEngDefs.DeleteOnSubmit(colorSeg);
                }

                var colorRef = MainEntityDB.ColorRefinementEngDefs.Where(r => r.ColorRefinementEngDefID == color.ColorRefinementEngDefID).FirstOrDefault();
                if (colorRef != null)
                {
                    MainEntityDB.ColorRefinementEngDefs.DeleteOnSubmit(colorRef);
                }

                MainEntityDB.ColorEngDefs.DeleteOnSubmit(color);
            }
        }

        /// <summary>
        /// When the phase engine definition is found, queues its phase filter and then the
        /// definition itself.
        /// </summary>
        protected void DeletePhaseEngDef( int phaseDefID )
        {
            var phase = MainEntityDB.PhaseEngDefs.Where(p => p.PhaseEngDefID == phaseDefID).FirstOrDefault();
            if ( phase != null )
            {
                var phaseFilter = MainEntityDB.PhaseFilters.Where(p => p.PhaseFilterID == phase.PhaseFilterID).FirstOrDefault();
                MainEntityDB.PhaseFilters.DeleteOnSubmit(phaseFilter);
                MainEntityDB.PhaseEngDefs.DeleteOnSubmit(phase);
            }
        }

        /// <summary>
        /// Queues the brightfield filter that the spheroid brightfield engine definition points to,
        /// then the definition; a defID with no row does nothing.
        /// </summary>
        protected void DeleteSphBrightFieldEngDef(int defID)
        {
            var filter = MainEntityDB.SphBrightFieldEngDefs.Where(p => p.SphBrightFieldEngDefID == defID).FirstOrDefault();
            if (filter != null)
            {
                var bright = MainEntityDB.SphBrightFieldFilters.Where(p => p.SphBrightFieldFilterID == filter.SphBrightFieldFilterID).FirstOrDefault();
                MainEntityDB.SphBrightFieldFilters.DeleteOnSubmit(bright);
                MainEntityDB.SphBrightFieldEngDefs.DeleteOnSubmit(filter);
            }
        }

        /// <summary>
        /// Same pattern as DeleteSphBrightFieldEngDef, applied to an OQC brightfield engine
        /// definition; its filter is looked up in the SphBrightFieldFilters table.
        /// </summary>
        protected void DeleteOqcBrightFieldEngDef(int defID)
        {
            var filter = MainEntityDB.OqcBrightFieldEngDefs.Where(p => p.OqcBrightFieldEngDefID == defID).FirstOrDefault();
            if (filter != null)
            {
                var bright = MainEntityDB.SphBrightFieldFilters.Where(p => p.SphBrightFieldFilterID == filter.SphBrightFieldFilterID).FirstOrDefault();
                MainEntityDB.SphBrightFieldFilters.DeleteOnSubmit(bright);
                MainEntityDB.OqcBrightFieldEngDefs.DeleteOnSubmit(filter);
            }
        }

        /// <summary>
        /// Called by the SSA subclass; an ID with no row is ignored.
        /// </summary>
        protected void DeleteSsaObjectFilter(int objectFilterID)
        {
            var ssaFilter = MainEntityDB.SsaObjectFilters.Where(o => o.SsaObjectFilterID == objectFilterID).FirstOrDefault();
            if (ssaFilter != null)
            {
                MainEntityDB.SsaObjectFilters.DeleteOnSubmit(ssaFilter);
            }
        }

        /// <summary>
        /// Picks how the stack set is stored: a copy for an analysis-job copy, an insert for an
        /// unsaved proc def, otherwise an in-place update that keeps the existing ID. The copy
        /// check comes first, so a saved proc def (ID 42) copied for a job still gets a new stack
        /// set.
        /// </summary>
        private int SaveProcDef_SaveStackSet(ProcDefImageStackSetState val, bool alysJobCopy, bool isNewUnsavedPDef, bool isSaveAs)
        {
            int id;
            if (alysJobCopy)
            {
                id = RepositorySet.ImageStacks.SaveAlysJobCopy(val);
            }
            else if (isNewUnsavedPDef)
            {
                id = RepositorySet.ImageStacks.InsertNewStackSet(val, isSaveAs);
            }
            else
            {
                id = val.ID;
                RepositorySet.ImageStacks.UpdateStackSet(val, isSaveAs);
            }
            return id;
        }

        /// <summary>
        /// Copies and new proc defs get a freshly inserted phase model. Otherwise the existing
        /// model must have a positive ID and is updated in place, keeping that ID.
        /// </summary>
        private int SaveProcDef_SavePhaseModel(PhaseModelState val, bool alysJobCopy, bool isNewUnsavedPDef)
        {
            int modelID = 0;
            if (alysJobCopy || isNewUnsavedPDef)
            {
                modelID = InsertPhaseModel(val, alysJobCopy);
            }
            else
            {
                SnAssert.IsTrue(val.PhaseModelID > 0);
                modelID = val.PhaseModelID;
                UpdatePhaseModel(val);
            }
            return modelID;
        }

        /// <summary>
        /// Registers the model's trainer version with the job type first, then inserts and submits
        /// at once so the database-generated PhaseModelID can be returned for the proc def row.
        /// </summary>
        public int InsertPhaseModel( PhaseModelState pModel, bool alysJobCopy )
        {
            JobTypeRepo.AddJobVersionIfAbsent( pModel.TrainerVersion );
            var db = IcDbTypeConverter.ConvertPhaseModel(pModel);
            MainEntityDB.PhaseModels.InsertOnSubmit(db);
            MainEntityDB.SubmitChanges();
            return db.PhaseModelID;
        }

        /// <summary>
        /// Increments the revision with which the model was trained Adds new phase training version codes if any had been added.
        /// </summary>
        /// <param name="pModel">The model to be updated</param>
        public void UpdatePhaseModel( PhaseModelState pModel )
        {
            
            // The old weights, means and covariances are queued for deletion before
            // ApplyPhaseModel copies the new values onto the loaded entity, and all of it is
            // written in one SubmitChanges.
            var phsModel = IcDbTableWraps.PhaseModels.GetPhaseModel(pModel.PhaseModelID, true);
            MainEntityDB.PhaseModelWeights.DeleteAllOnSubmit( phsModel.Weights );
            MainEntityDB.PhaseModelMeans.DeleteAllOnSubmit( phsModel.Means );
            MainEntityDB.PhaseModelCovariances.DeleteAllOnSubmit( phsModel.Covariances );
            IcDbTypeConverter.ApplyPhaseModel(pModel, phsModel);
            MainEntityDB.SubmitChanges();

        }

        public virtual int SaveProcDef(ProcDefState procDef, bool isSaveAs, bool alysJobCopy)
        {
            // Newness is judged before the copy reset below: an ID of 0 or less counts as unsaved.
            bool isNewUnsavedPDef = procDef.ID < 1;

            if ( alysJobCopy )
            {
                // Clearing the ID keeps the source proc def's ID away from the update branch. With
                // ID 42 and alysJobCopy true, isNewUnsavedPDef stays false, but both helpers still
                // take their copy paths.
                procDef.ID = 0;
            }
            var stacksetID = SaveProcDef_SaveStackSet(procDef.StackSet, alysJobCopy, isNewUnsavedPDef, isSaveAs);

            // Stays 0 when the state carries no phase model.
            var phaseModelID = 0;
            var pModel = procDef.GetPhaseModel();
            if ( pModel != null )
            {
                phaseModelID = SaveProcDef_SavePhaseModel(pModel, alysJobCopy, isNewUnsavedPDef);
            }

            // Used only on insert: it gives the row a fresh ProcDef and populates it with the
            // owning user's ID and the copy flag.
            Action<IJobTypeProcDef> newSetter = pd =>
            {
                pd.ProcDef = new ProcDef();
                pd.PopulateFromState(procDef, IcDbTypeConverter, procDef.User.ID, stacksetID, phaseModelID, alysJobCopy);
                
            };

            int procDefID = procDef.ID;
            // Existence in the database, not the sign of the ID, decides between insert and
            // update.
            if (!DataAccessor.Exists(procDefID))
            {
                procDefID = TableWrap.CreateAndInsertNew(newSetter).ProcDefID;
            }
            else
            {
                // Updates pass null for the user ID and false for the copy flag, unlike the insert
                // setter.
                Action<IJobTypeProcDef> updater = pd =>
                {
                    pd.PopulateFromState(procDef, IcDbTypeConverter, null, stacksetID, phaseModelID, false);
                };
                TableWrap.UpdateExisting(updater, procDefID);
            }
            // Metrics are saved last because they need the final proc def ID, which for an insert
            // is known only after CreateAndInsertNew.
            RepositorySet.ProcDefMetrics.SaveProcDefMetrics(procDefID, procDef.Metrics);
            return procDefID;
        }

        public IEnumerable<ProcDefState> GetCompatibleProcDefs(int cubeId, ObjectiveMagnificationCode mag, 
            ImageChannelOnStateSet channels, float mpp)
        {
            if (HACK_ReturnEmptyListForExistingProcDefs_FOR_EARLY_DEVELOPMENT_ONLY)
            {
                return new ProcDefState[] { };
            }

            // An unknown cube gives an empty result rather than an exception.
            var cube = IcDbTableWraps.Cubes.GetCube(cubeId);
            if (cube == null)
            {
                return new ProcDefState[] {};
            }
            
            // The magnification code is converted to the byte form the accessor matches on.
            // Conversion to ProcDefState is deferred until enumeration.
            byte magX10 = IcDbTypeConverter.Convert(mag);
            var iMatches = DataAccessor.GetMatchingProcDefs(JobType, cube, magX10, channels, mpp);
            var matchingProcDefs = iMatches.Select(pd => pd.ConvertToState( IcDbTypeConverter ));
            return matchingProcDefs;
        } 

        public ProcDefState GetProcDef( int procDefID )
        {
            // Loads the row by ID and converts it to its state object.
            return DataAccessor.GetByIdOrDefault( procDefID ).ConvertToState(IcDbTypeConverter);
        }
        
        /// <summary>
        /// NOTE:  This will _always_ create a new copy of the input procDef.
        /// </summary>
        /// <param name="procDef"></param>
        /// <param name="importingUserID"></param>
        /// <param name="importFile"></param>
        public int ImportProcDef(ProcDefState procDef, int importingUserID, FileInfo importFile)
        {
            var model = procDef.GetPhaseModel();

            var importingUser = RepositorySet.Users.GetUser(importingUserID);
            // The import is logged with the state as it was read, before Reset_Import rebinds it
            // to the importing user.
            RepositorySet.Logs.ProcDefImported( procDef, importingUser, importFile );
            procDef.Reset_Import(importingUser);
            // Saved as a plain save: not save-as and not a job copy.
            int newPDefID = SaveProcDef(procDef, isSaveAs: false, alysJobCopy: false);
            return newPDefID;
        }
    }
}
