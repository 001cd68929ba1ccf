/*
 * Persists Spheroid Invasion analysis results for one scan site. Each save override casts the
 * incoming task result to the invasion result type and handles up to two bright-field results, the
 * whole-object mask and the invading-cells mask. For each result present it saves a labels image,
 * queues a metrics row or inserts object rows, tagging each with its own JobImageTypeCode. It then
 * passes control to the base repository. The two result kinds share the SphBrightFieldObjects
 * table and are told apart by their BrightFieldType value, which DoesBrightFieldTypeMatch compares
 * against the image type.
 */
using System;
using System.Data.Common;
using System.Data.SqlServerCe;

using Newtonsoft.Json;


using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Analysis;





namespace Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid
{
    /// <summary>
    /// Differs from SphJobRepository in handling two bright-field results per site rather than one,
    /// and in checking the bright-field type when matching.
    /// </summary>
    public class SphInvJobRepository
      : BaseSphJobRepository
    {
      public override JobType JobType
      {
        get
        {
          return JobTypeCode.SpheroidInvasion.ToJobType();
        }
      }

      /// <summary>
      /// Selects the invasion-specific process-definition table, so definitions are kept apart from
      /// plain Spheroid jobs.
      /// </summary>
      public override IJobTypeProcDefsTableWrap JobTypeProcDefsTableWrap
      {
        get
        {
          return IcDbTableWraps
            .SphInvProcDefs;
        }
      }

      public override IJobTypeVersionsTableWrap VersionsTableWrap
      {
        get
        {
          return IcDbTableWraps
            .SphInvVersions;
        }
      }

      public SphInvJobRepository(LocalRepositorySet aRepository, JobRepositoryLockSet aLocks)
        : base(aRepository, aLocks)
      {
      }

      /// <summary>
      /// Either result may be null, and each one present is written under its own mask image type.
      /// The base call comes last, so its work runs after both label images are saved.
      /// </summary>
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
        // A state of any other type throws InvalidCastException here, before anything is written.
        var jrs = (SphInvTaskResultState)taskResultState;
        var ctr = jrs.ChannelTaskResults.WholeObjectBrightField;
        if (ctr != null)
        {
          SaveLabelsImage(
            jobID
            , sdt
            , sw
            , sws
            , JobImageTypeCode.SphWholeObjectMask
            , ctr.Labels);
        }
        var ctr2 = jrs.ChannelTaskResults.InvadingCellsBrightField;
        if (ctr2 != null)
        {
          SaveLabelsImage(
            jobID
            , sdt
            , sw
            , sws
            , JobImageTypeCode.SphInvadingCellObjectMask
            , ctr2.Labels);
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

      /// <summary>
      /// Each metrics row carries the mask image type, so whole-object and invading-cells metrics
      /// for one jobTaskId can be stored in the same SphBrightFieldMetrics table.
      /// </summary>
      protected override void SaveTaskResultMetrics(
          JobTaskResultState taskResultState
        , int jobTaskId
        )
      {
        var jrs = (SphInvTaskResultState)taskResultState;

        {
          var mobj = jrs.ChannelTaskResults.WholeObjectBrightField;
          if (mobj != null)
          {
            var m = JDbTypeConverter.ConvertSphBrightFieldMetrics(
              mobj.Metrics
              , jobTaskId
              , JobImageTypeCode.SphWholeObjectMask);
            // InsertOnSubmit only queues the row, so nothing reaches the database until the
            // context is submitted.
            JobEntityDB.SphBrightFieldMetrics.InsertOnSubmit(m);
          }
        }

        {
          var mobj = jrs.ChannelTaskResults.InvadingCellsBrightField;
          if (mobj != null)
          {
            var m = JDbTypeConverter.ConvertSphBrightFieldMetrics(
              mobj.Metrics
              , jobTaskId
              , JobImageTypeCode.SphInvadingCellObjectMask);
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
        var taskResult = (SphInvTaskResultState)taskResultState;

        // When both results are present, both object sets go to the same table through the same
        // cmd, whole-object rows first.
        if (taskResult.ChannelTaskResults.WholeObjectBrightField != null)
        {
          var objects = taskResult
            .ChannelTaskResults.WholeObjectBrightField.Objects;
          this.InsertBrightFieldObjects(
            cmd,
            jobID,
            sdt,
            sw,
            sws,
            objects,
            JobImageTypeCode.SphWholeObjectMask);
        }
        if (taskResult.ChannelTaskResults.InvadingCellsBrightField != null)
        {
          var objects = taskResult
            .ChannelTaskResults.InvadingCellsBrightField.Objects;
          this.InsertBrightFieldObjects(
            cmd,
            jobID,
            sdt,
            sw,
            sws,
            objects,
            JobImageTypeCode.SphInvadingCellObjectMask);
        }

        // Runs even when both results are null, so the constraint command is issued whether or not
        // any rows were added.
        cmd.CommandType = System.Data.CommandType.Text;
        {
          // The key pairs Index0 with BrightFieldType, so rows from the two masks are told apart
          // by their type column. It is added after the inserts in this method.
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
      /// Reads the stored type exactly once and compares it with the enum's numeric value. For
      /// example, a row read under SphInvadingCellObjectMask matches only when getBfType returns
      /// that same integer, so whole-object rows are filtered out.
      /// </summary>
      protected override bool DoesBrightFieldTypeMatch(
        JobImageTypeCode jitc, Func<Int32> getBfType)
      {
        Int32 bfType = getBfType();
        return ( (Int32)jitc == bfType );
      }
    }
}
