/*
 * Persists plain Spheroid analysis results, which carry a single bright-field channel result per
 * scan site. Each save override casts the incoming state to SphTaskResultState. If the result is
 * present, it saves the labels image, queues a metrics row and inserts object rows, all tagged
 * SphBrightFieldMask, and then calls the base repository. The object table gets the same composite
 * key as the invasion repository, but here type matching always succeeds because only one
 * bright-field type is written.
 */
using System;
using System.Data.SqlServerCe;

using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;

using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid
{
    /// <summary>
    /// Holds column ordinals for reading SphBrightFieldObjects rows, one int per column, so values
    /// can be fetched by position.
    /// </summary>
    public class SphBrightFieldObjectsTableColumnOrdinals0
    {
      public int Area;

      /// <summary>
      /// Equals the column name passed to the composite-key command below, which uses the literal
      /// "Index0".
      /// </summary>
      public const String Index0ColName = "Index0";
      public int Index0;

      public int Color1IntegratedIntensity;
      public int Color2IntegratedIntensity;
      /// <summary>
      /// Nullable, unlike the other ordinals, so a reader can leave the third colour unset.
      /// </summary>
      public int? Color3IntegratedIntensity;

      public int Eccentricity;
      public int BrightFieldType;
      /// <summary>
      /// Equals the second key column, "BrightFieldType", used when the composite key is added.
      /// </summary>
      public const String BrightFieldTypeColName = "BrightFieldType";
    }

    public class SphJobRepository
      : BaseSphJobRepository
    {
      public override JobType JobType
      {
        get
        {
          return JobTypeCode.Spheroid.ToJobType();
        }
      }

      public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap
      {
        get
        {
          return IcDbTableWraps
            .SphProcDefs;
        }
      }

      public override IJobTypeVersionsTableWrap VersionsTableWrap
      {
        get
        {
          return IcDbTableWraps
            .SphVersions;
        }
      }

      public SphJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
        : base(aRepository, aLocks)
      {
      }

      protected override void SaveTaskResultBytes(
          int jobID
        , JobTaskResultState taskResultState
        , int jobTaskId
        , ScanDateTime sdt
        , Swell sw
        , SwellSite sws
        , Cube cube
        )
      {
        // Throws InvalidCastException when given the state of another job type. A null BrightField
        // skips the image, but the base call still runs.
        var spheroidResults = ((SphTaskResultState) taskResultState).ChannelTaskResults.BrightField;
        if(spheroidResults != null)
        {
          SaveLabelsImage(
            jobID
            , sdt
            , sw
            , sws
            , JobImageTypeCode.SphBrightFieldMask
            , spheroidResults.Labels);
        }

        base.SaveTaskResultBytes(
          jobID
          , taskResultState
          , jobTaskId
          , sdt
          , sw
          , sws
          , cube);
      }

      protected override void SaveTaskResultMetrics(
          JobTaskResultState taskResultState
        , int jobTaskId
        )
      {
        var jrs = (SphTaskResultState)taskResultState;
        {
          var mobj = jrs.ChannelTaskResults.BrightField;
          if (mobj != null)
          {
            // The mask type is stored with the metrics so the rows share a shape with invasion
            // metrics.
            var m = JDbTypeConverter.ConvertSphBrightFieldMetrics(
              mobj.Metrics
              , jobTaskId
              , JobImageTypeCode.SphBrightFieldMask);
            JobEntityDB.SphBrightFieldMetrics.InsertOnSubmit(m);
          }
        }

        base.SaveTaskResultMetrics(taskResultState, jobTaskId);
      }

      protected override void SaveTaskResultObjects(
          SqlCeCommand cmd
        , int jobID
        , JobTaskResultState taskResultState
        , ScanDateTime sdt
        , Swell sw
        , SwellSite sws)
      {
        var taskResult = (SphTaskResultState)taskResultState;

        if (taskResult.ChannelTaskResults.BrightField != null)
        {
          var objects = taskResult
            .ChannelTaskResults.BrightField.Objects;
          this.InsertBrightFieldObjects(
            cmd,
            jobID,
            sdt,
            sw,
            sws,
            objects,
            JobImageTypeCode.SphBrightFieldMask);
        }

        // Issued even when BrightField is null and no object rows were inserted.
        cmd.CommandType = System.Data.CommandType.Text;
        {
          cmd.CommandText = FormatAddObjectTablePkCompositeConstraintCmdText(
            "SphBrightFieldObjects"
            , "Index0"
            , "BrightFieldType");
          cmd.ExecuteNonQuery();
        }

        base.SaveTaskResultObjects(
          cmd
          , jobID
          , taskResultState
          , sdt
          , sw
          , sws);
      }

      /// <summary>
      /// Ignores both arguments and never invokes getBfType, since every bright-field row of this
      /// job type has the same type.
      /// </summary>
      protected override bool DoesBrightFieldTypeMatch(
        JobImageTypeCode jitc, Func<int> getBfType)
      {
        return true;
      }
    }
}
