/*
 * Persists and loads analysis definitions (procDefs) for the archive store set by converting
 * between domain ProcDef objects and repository ProcDefState records. Each call opens its own
 * repository set from CreateRepoSet and disposes it before returning; only writes call Commit.
 * Query results are copied into arrays inside the using block, so no lazy sequence outlives its
 * repository set. Several members, including those used through IPreviewerServices, forward to
 * CommonMembers instead of touching the repository. Sub-population gating lookups cast the generic
 * job and procDef repositories to their gating-specific types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Stores.Archives
{
   // -------------------------------------------------------------------------------------

   /// <summary>
   ///  Provides access and insertion methods for procDef data.
   /// </summary>
   public class ProcDefStore : ArchiveStoreBase, IProcDefStore, IPreviewerServices
   {
      // ----------------------------------------------------------------------------------

      /// <summary>
      ///    Initializes a new instance of the <see cref="ProcDefStore" /> class.
      /// </summary>
      /// <param name="aSet">
      ///    The a set.
      /// </param>
      public ProcDefStore(ArchiveStoreSet aSet)
         : base(aSet) { }

      // ----------------------------------------------------------------------------------

      /// <summary>
      ///   Save a procDef
      /// </summary>
      /// <param name="procDef">
      /// </param>
      /// <param name="isSaveAs">
      /// </param>
      /// <returns>
      /// </returns>
      public int SaveProcDef(ProcDef procDef, bool isSaveAs)
      {
         // The state snapshot is taken before any repository work, so the record written is the
         // procDef as it stood at the call.
         var state = procDef.ToProcDefState();
         using (var rSet = this.CreateRepoSet())
         {
            var savedID = rSet.ProcDefs.SaveProcDef(state, isSaveAs, false);
            // The id the repository returns is written back onto the domain object before the
            // commit, so the caller's instance and the return value carry the same id.
            procDef.UpdateIdAfterSave(savedID);
            rSet.Commit();
            return savedID;
         }
      }

      /// <summary>
      /// Builds the repository filter from the job type code, the cube id, the magnification type
      /// code, the state form of the channel set and the image resolution in microns per pixel,
      /// then converts each matching state into a ProcDef using ScanVesselImageFactory.
      /// </summary>
      public IEnumerable<ProcDef> GetCompatibleProcDefs(JobType jobType, Cube c, ObjectiveMagnification mag, ImageChannelOnSet channels, ImageSize imageSize)
      {
         var cubeId = c.ID;
         var magType = mag.TypeCode;
         var setState = channels.ToImageChannelOnStateSet();

         // At least one channel must be on; the conversion of the channel set above runs before
         // this check.
         SnAssert.IsTrue(channels.AnyOn());
         
         var imgResX = imageSize.MicronsPerPixel;

         using (var rSet = this.CreateRepoSet())
         {
            var states = rSet.ProcDefs.GetCompatibleProcDefs(jobType.TypeCode, cubeId, magType, setState, imgResX);
            // ToArray runs the Select while rSet is still open; without it the conversion would
            // run lazily after the repository set was disposed.
            return states.Select(s =>
               s.ToProcDef(this.ScanVesselImageFactory)
            ).ToArray();
         }
      }


      // ----------------------------------------------------------------------------------

      /// <summary>
      ///   Gets a specific ProcDef
      /// </summary>
      /// <param name="procDefId">
      ///   The proc def id.
      /// </param>
      /// <returns>
      /// </returns>
      public ProcDef GetProcDef(int procDefId)
      {
         using (var rSet = this.CreateRepoSet())
         {
            var defState = rSet.ProcDefs.GetProcDef(procDefId);

            return defState.ToProcDef(this.ScanVesselImageFactory);
         }
      }


      // ----------------------------------------------------------------------------------

      /// <summary>
      ///   Removes a procDef from the DB
      /// </summary>
      /// <param name="procDefID">
      ///   The proc def id.
      /// </param>
      public void RemoveProcDef(int procDefID)
      {
         using (var rSet = this.CreateRepoSet())
         {
            rSet.ProcDefs.DeleteProcDef(procDefID);
            rSet.Commit();
         }
      }

      // ----------------------------------------------------------------------------------

      /// <summary>
      ///   Imports a procdef
      /// </summary>
      /// <param name="procDef">
      /// </param>
      /// <param name="importingUserID">
      /// </param>
      /// <param name="importFromFile">
      /// </param>
      /// <returns>
      /// </returns>
      public ProcDefState ImportProcDef(
         ProcDefState procDef,
         int importingUserID,
         FileInfo importFromFile)
      {
         // Import and read-back use two separate repository sets: the first commits the new record
         // and the second, opened afterwards, reads it back by the saved id and returns the stored
         // state rather than the input.
         int savedProcDefID;
         using (var rSet = this.CreateRepoSet())
         {
            // save the procdef
            savedProcDefID = rSet.ProcDefs.ImportProcDef(procDef, importingUserID, importFromFile);
            rSet.Commit();
         }
         // now fetch the procdef back again
         using (var rSet = this.CreateRepoSet())
         {
            return rSet.ProcDefs.GetProcDef(savedProcDefID);
         }
      }

      public ProcDef SaveProcDefCopy(ProcDef procDef, string name, User user, bool asReadOnly)
      {
         // The copy is made by ProcDef.SaveAs, which is handed SaveProcDef as its save callback,
         // so the copy is persisted and given its id through the same path as a normal save.
         return procDef.SaveAs(name, user, asReadOnly, (pd, isSaveAs) => SaveProcDef(pd, isSaveAs));
      }

      public IEnumerable<SearchProcDef> AllSearchProcDefs()
      {
         using (var rSet = this.CreateRepoSet())
         {
            // Copied to an array so the results are read before the repository set is disposed.
            return rSet.ProcDefs.AllSearchProcDefs().ToArray();
         }
      }

      public IEnumerable<string> AllProcDefNames()
      {
         using (var rSet = this.CreateRepoSet())
         {
            return rSet.ProcDefs.AllProcDefNames().ToArray();
         }
      }

      public IEnumerable<ProcDef> GetCompatibleProcDefsForGivenJobType(JobType jobType, Models.Domain.Scans.ScanVessel v)
      {
         // The shared helper receives this store through its IProcDefStore interface; the overload
         // below does the same for a schedule vessel instead of a scan vessel.
         return CommonMembers.GetCompatibleProcDefs(jobType, v, (IProcDefStore)this).ToArray();
      }

      public IEnumerable<ProcDef> GetCompatibleProcDefsForGivenJobType(JobType jobType, Models.Domain.Schedules.ScheduleVessel v)
      {
         return CommonMembers.GetCompatibleProcDefs(jobType, v, (IProcDefStore)this).ToArray();
      }

      public bool CanEditProcDef(int procDefID)
      {
         var ret = false;

         using (var rSet = this.CreateRepoSet())
         {
            // A procDef counts as editable only when no scheduled job waiting to launch uses it.
            ret = !rSet.ProcDefs.ScheduleJobPendingLaunchUsingProcDef(procDefID);
         }

         return ret;
      }

      public void LogProcDefImport(ProcDef pdef, string importFileName)
      {
         // The import is logged only in a demo session; any other session type throws
         // IcNotExpectedFunctionalityException.
         if (this.StoreSet.SessionType.IsDemo)
         {
            using (var rSet = this.CreateRepoSet())
            {
               rSet.Logs.AddClientEntry(
                  "{0} Analysis Definition '{1}' (ID={2}) was imported by {3} from {4}",
                  pdef.JobType.DisplayName, pdef.Name, pdef.ID, pdef.User.UserName, importFileName);
            }
         }
         else
         {
            throw new IcNotExpectedFunctionalityException();
         }
      }

      public IEnumerable<Models.Domain.Vessels.SearchVessel> GetImageStackDonorVessels(ProcDef val)
      {
         // With no procDef to match against, every search vessel is returned unfiltered.
         if (val == null)
         {
            return this.StoreSet.Vessels().GetAllSearchVessels();
         }

         using (var rSet = this.CreateRepoSet())
         {
            // Donor vessels are filtered by cube id, magnification (passed as an int), job type,
            // which colour channels and phase are analysed, stack image size, and the stack set's
            // chipped-preview and all-well flags.
            var objectiveMag = (int) val.Magnification.TypeCode;
            var jobType = val.JobType.TypeCode;
            var imageSizeState = new ImageSizeState(val.StackSet.ImageSize);

            return rSet.ProcDefs.GetImageStackDonorVessels(val.Cube.ID, objectiveMag, jobType, val.AnalyzesColor1,
               val.AnalyzesColor2, val.AnalyzesColor3,
               val.AnalyzesPhase, imageSizeState, val.StackSet.ChippedPreview, val.StackSet.AllWell);
         }
      }

      /// <summary>
      /// Explicit interface implementations, reachable only through an IPreviewerServices
      /// reference; both forward to CommonMembers with the store set.
      /// </summary>
      Objective IPreviewerServices.GetObjective(ObjectiveMagnification mag)
      {
         return CommonMembers.GetObjective(mag, (IStoreSet)this.StoreSet);
      }

      ProcDefImageStackVessel IPreviewerServices.GetProcDefImageStackVessel(int vesselID, ObjectiveMagnificationCode mag)
      {
         return CommonMembers.GetProcDefImageStackVessel(vesselID, mag, this.StoreSet);
      }

      public bool AnySearchProcDefs()
      {
         using (var rSet = this.CreateRepoSet())
         {
            return rSet.ProcDefs.AnySearchProcDefs();
         }
      }

      public IEnumerable<ProcDef> GetAllCompatibleProcDefs(Models.Domain.Scans.ScanVessel v)
      {
         return CommonMembers.GetAllCompatibleProcDefs(v);
      }

      public void ExportProcDef(ProcDef val, FileInfo destinationTemplate, FileInfo destination)
      {
         CommonMembers.ExportProcDef(val, destinationTemplate, destination);
      }

      public ProcDef ImportProcDef(FileInfo importFromfile, string procDefName, DirectoryInfo tempDir)
      {
         return CommonMembers.ImportProcDef(importFromfile, procDefName, tempDir);
      }

      // -------------------------------------------------------------------------------------
      
      public bool IsSubPopGatingDefinitionNameInUse(string saveDefName)
      {
         using (var rSet = this.CreateRepoSet())
         {
            // Gets the job repository for the SubPopGating job type, casts it to the gating job
            // repository and asks whether the given definition name is already taken.
            var result = (rSet.Jobs.GetJobTypeRepository(JobTypeCode.SubPopGating.ToJobType()) as
               Repositories.Locals.Jobs.SubPopulation.SubPopGatingJobRepository).IsGatingDefNameInUse(saveDefName);
            return result;
         }
      }
      // -------------------------------------------------------------------------------------

      public IEnumerable<Models.Domain.Analysis.SubPopulation.Gating.SubPopGatingProcDef> 
                     GetAllCompatibleGatingDefs(int parentJobID, int cubeID)
      {
         using (var rSet = this.CreateRepoSet())
         {
            // The procDef repository for the SubPopGating job type is cast to its gating form to
            // fetch definitions matching the parent job and cube.
            var gatingDefs = (rSet.ProcDefs.GetJobTypeProcDefRepository(
               JobTypeCode.SubPopGating.ToJobType()) as
                  Repositories.Locals.JobTypeProcDefs.SubPopulation.SubPopGatingProcDefRepository)
                     .GetAllCompatibleGatingDefs(parentJobID, cubeID);
            List< Models.Domain.Analysis.SubPopulation.Gating.SubPopGatingProcDef>  defs =
               new List< Models.Domain.Analysis.SubPopulation.Gating.SubPopGatingProcDef>();
            foreach (var insertDef in gatingDefs)
            {
               // Each state is converted with a null image factory and cast to
               // SubPopGatingProcDef; the list is filled while the repository set is still open.
               defs.Add((Models.Domain.Analysis.SubPopulation.Gating.SubPopGatingProcDef)
                              insertDef.ToProcDef(null));
            }
            return defs;
         }
      }

   }
}
