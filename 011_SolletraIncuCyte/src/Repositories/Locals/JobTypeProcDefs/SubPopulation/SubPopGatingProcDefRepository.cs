/*
 * Serves proc defs for the sub-population gating job type. Deleting a definition also removes its
 * metric gate definitions. GetAllCompatibleGatingDefs loads the parent job's proc def through the
 * job-type repository that matches the parent, then keeps only the gating definitions on the given
 * cube whose every gate uses a phase metric or a colour the parent analyses. Saving is handed to
 * the gating job repository, and the metrics are then stored under the ID it returns.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation;

namespace Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.SubPopulation
{
  public class SubPopGatingProcDefRepository : JobTypeProcDefRepository
  {
    public override JobType JobType
    {
      get { return JobTypeCode.SubPopGating.ToJobType(); }
    }

    public override IJobTypeProcDefsTableWrap TableWrap
    {
      get { return IcDbTableWraps.SubPopGatingProcDefs; }
    }

    // Called by dependendency injection only.
    public SubPopGatingProcDefRepository(LocalRepositorySet aRepository) : base(aRepository)
    {
    }

    protected override void DeleteCustomEngDefs(IJobTypeProcDef procDef)
    {
      // Selects every gate definition that belongs to this proc def, so all of them are deleted
      // along with it.
      var lPhaseMetricGateDefs = MainEntityDB.SubPopMetricGateDefs.Where(gd => gd.ProcDefID == procDef.ProcDefID);
      MainEntityDB.SubPopMetricGateDefs.DeleteAllOnSubmit(lPhaseMetricGateDefs);
    }

    /// <summary>
    /// Gets all compatible SubPop Gating definitions.
    /// </summary>
    /// <param name="subPopParentJobID"> Parent Job ID of the new subpop analysis job.</param>
    /// <param name="cubeID">Cube ID of the plate plan in the parent job.</param>
    public IEnumerable<SubPopGatingProcDefState> GetAllCompatibleGatingDefs(int subPopParentJobID, int cubeID) 
    {
      var compatibleDefs = new List<SubPopGatingProcDefState>();
      var subpopParentAlysJob = MainEntityDB.AlysJobs.FirstOrDefault(j => j.AlysJobID == subPopParentJobID);
      if (subpopParentAlysJob == null)
      {
        // An unknown parent job ID yields null rather than an empty list, so callers must handle
        // both results.
        return null;
      }
      var subpopParentJobType = subpopParentAlysJob.AlysJobTypeID.ToJobTypeCode().ToJobType();
      //Gets the appropriate JobTypeRepository based on what job parent we have.
      var parentJobRepo = RepositorySet.Jobs.GetJobTypeRepository(subpopParentJobType);
      //Everytime we want to get the metric we need to gate on we must call the appropriate procdef from the correct jobtype repository based on plate plan we are looking at.
      var ppDef = parentJobRepo.GetProcDef(subPopParentJobID);
      var colour = ppDef;
      // Candidates are non-copy proc defs with job type ID 10 on the same cube, taken newest ID
      // first, so the result keeps that order.
      var gatingProcDefIDs =
        MainEntityDB.ProcDefs.Where(p => (!p.AlysJobCopy && p.JobTypeID == 10 &&
                                        p.Cube.CubeID == cubeID))
                                        .OrderByDescending(p => p.ProcDefID).ToList();
      foreach (var gatingProcDef in gatingProcDefIDs)
      {
        var listOfMetricGateDef = MainEntityDB.SubPopMetricGateDefs.Where(g => g.ProcDefID == gatingProcDef.ProcDefID).ToList();
        // A definition qualifies only if every gate passes, because the passing count must equal
        // the total. Example: gates on phase and colour 2 with AnalyzesColor2 false give 1 of 2,
        // so the definition is skipped. A definition with no gates gives 0 == 0 and is kept.
        if (listOfMetricGateDef.Where(g => ((GatingMetricType)g.GatingTypeID).IsPhaseMetricType() ||
          (((GatingMetricType)g.GatingTypeID).IsColor1MetricType() && ppDef.AnalyzesColor1) ||
          (((GatingMetricType)g.GatingTypeID).IsColor2MetricType() && ppDef.AnalyzesColor2) ||
          (((GatingMetricType)g.GatingTypeID).IsColor3MetricType() && ppDef.AnalyzesColor3)).Count() == listOfMetricGateDef.Count)
        {
          // The parent proc def is passed as the colour source for the converted state.
          var convertedSubPopGatingDef = IcDbTypeConverter.ConvertSubPopGatingDef(gatingProcDef, listOfMetricGateDef, colour);

          compatibleDefs.Add(convertedSubPopGatingDef);
        }
      }
      
      return compatibleDefs;
    }

    public override int SaveProcDef(ProcDefState procDef, bool isSaveAs, bool alysJobCopy)
    {
      // Save-as is rejected with an exception rather than being ignored.
      if (isSaveAs)
      {
        throw new UnexpectedCaseException("We cannot 'save as' a gating definition");
      }

      if (alysJobCopy)
      {
        // The ID is cleared so that the analysis-job copy does not carry the source definition's
        // ID into the save.
        procDef.ID = 0;
      }

      // The cast throws if ToProcDef returns anything other than a SubPopGatingProcDef.
      var gatingDef = (SubPopGatingProcDef)procDef.ToProcDef(null);
      // The gating job repository for this job type does the actual persisting and returns the ID
      // that the metrics below are stored under.
      var gatingProcDefID = ((SubPopGatingJobRepository)RepositorySet.Jobs.GetJobTypeRepository(JobType)).SaveSubPopGatingDefinition
        (gatingDef, alysJobCopy);
      // Metrics are saved after the definition so that they attach to the returned ID, which for a
      // copy can differ from the incoming one.
      RepositorySet.ProcDefMetrics.SaveProcDefMetrics(gatingProcDefID, procDef.Metrics);
      return gatingProcDefID;
    }
  }
}
