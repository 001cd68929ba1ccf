/*
 * Serves reference data from the archive: vessel ware, cubes, cube colours, objectives and
 * standard chip sizes, and saves user scan patterns. Cubes and objectives are read from the
 * repository once per store instance and held in a private cache until
 * ClearCachedCubesAndObjectives empties it; every cube, colour and objective query reads that
 * cache. Other lookups open a fresh repository set each call.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.VesselWares;

#endregion

namespace Solletra.IncuCyte.Stores.Archives
{
   // -------------------------------------------------------------------------------------

   /// <summary>
   ///    Gets access to the reference data
   /// </summary>
   public class ReferenceDataStore : ArchiveStoreBase, IReferenceDataStore
   {
      #region Constructors and Destructors

      /// <summary>
      ///    Initializes a new instance of the <see cref="ReferenceDataStore" /> class.
      /// </summary>
      /// <param name="aSet">
      ///    The a set.
      /// </param>
      public ReferenceDataStore(ArchiveStoreSet aSet)
         : base(aSet) { }

      #endregion

      #region Public Properties.

      // ----------------------------------------------------------------------------------

      /// <summary>
      ///    Gets the vessel ware.
      /// </summary>
      /// <returns>
      ///    The <see cref="VesselWare" />.
      /// </returns>
      public VesselWare VesselWare()
      {
         // Read from the store set's cache, while GetVesselWareByMagnification reads the
         // repository on each call.
         return CommonMembers.GetVesselWare(this.StoreSet.Cache);
      }

      public IEnumerable<Cube> AllCubes()
      {
         return CommonMembers.GetAllCubes(CachedCubesAndObjectives);
      }

      public IEnumerable<CubeColor> AllCubeColors()
      {
         return CommonMembers.GetAllCubeColors(CachedCubesAndObjectives);
      }

      public IEnumerable<Objective> AllObjectives()
      {
         return CommonMembers.GetAllObjectives(CachedCubesAndObjectives);
      }

      public IEnumerable<Objective> ValidObjectives()
      {
         // Only objectives flagged as installed count as valid.
         return this.AllObjectives().Where(ob => ob.IsInstalled);
      }

      public int Save(UserScanPatternEditable sp, int savingUserID)
      {
         using (var rSet = this.CreateRepoSet())
         {
            var newState = new ScanPatternState(sp);
            var spID = rSet.ReferenceData.SaveScanPattern(newState, savingUserID);
            // The new scan pattern id is returned only after the commit succeeds.
            rSet.Commit();
            return spID;
         }
      }

      public VesselWare GetVesselWareByMagnification(ObjectiveMagnificationCode code)
      {
         using (var rSet = this.CreateRepoSet())
         {
            return new VesselWare(rSet.ReferenceData.GetVesselWare(code));
         }
      }

      public Objective GetObjective(ObjectiveMagnification mag)
      {
         // The lookup searches all objectives, installed or not.
         return CommonMembers.GetObjective(mag, this.AllObjectives());
      }

      public ImageSize GetStandardChipSize(Objective obj)
      {
         using (var rSet = this.CreateRepoSet())
         {
            var objState = new ObjectiveState(obj);
            return new ImageSize(rSet.ReferenceData.GetStandardChipSize(objState));
         }
      }

      #endregion

      #region Other Members

      /// <summary>
      /// Null until first read through CachedCubesAndObjectives, and again after
      /// ClearCachedCubesAndObjectives.
      /// </summary>
      private CubesAndObjectives _CubesAndObjectives;

      private CubesAndObjectives CachedCubesAndObjectives
      {
         get
         {
            if (this._CubesAndObjectives == null)
            {
               // The first access loads cubes and objectives together; later calls reuse the same
               // object.
               this._CubesAndObjectives = this.GetAllCubesAndObjectives();
            }
            return this._CubesAndObjectives;
         }
      }

      private CubesAndObjectives GetAllCubesAndObjectives()
      {
         using (var rSet = this.CreateRepoSet())
         {
            // Both lists are copied to arrays so they are fully read before the repository set is
            // disposed.
            var cubes = rSet.ReferenceData.AllCubes().Select(c => new Cube(c)).ToArray();
            var objectives = rSet.ReferenceData.AllObjectives().Select(o => new Objective(o)).ToArray();

            return new CubesAndObjectives { Cubes = cubes, Objectives = objectives };
         }
      }

      public void ClearCachedCubesAndObjectives()
      {
         // The next cube or objective query reloads both from the repository.
         this._CubesAndObjectives = null;
      }

      #endregion
   }
}
