using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;

namespace Solletra.IncuCyte.Stores {
	/// <summary>
	/// Interface containing methods for managing procdef 
	/// </summary>
	public interface IProcDefImageStackStore {

		/// <summary>
		/// Add <see cref="ProcDefImageStackSet"/>
		/// </summary>
		/// <param name="s"></param>
		ProcDefImageStackSet AddSet(NewProcDefImageStackSet s);

		/// <summary>
		/// Add <see cref="ProcDefImageStack"/>
		/// </summary>
		/// <param name="addition"></param>
		/// <param name="imageStackSetID"></param>
		void AddStack(AddProcDefImageStack addition, int imageStackSetID);

		/// <summary>
		/// Saves all image copies in the given <see cref="T:ProcDefImageStack"/>s
		/// </summary>
		/// <param name="stack"></param>
		void SaveImageCopies(ProcDefImageStack stack);

		/// <summary>
		/// Gets all search sets available
		/// </summary>
		/// <returns></returns>
		IEnumerable<ISearchProcDefImageStackSet> AllSearchSets();

		/// <summary>
		/// Get all <see cref="ProcDefImageStackSet"/>
		/// </summary>
		/// <param name="is32BitProcess"></param>
		/// <returns></returns>
		IEnumerable<ProcDefImageStackSet> GetAllProcDefImageStackSets(bool is32BitProcess);

		/// <summary>
		///Gets sets that are accepting stacks
		/// </summary>
		/// <param name="jt"></param>
		/// <param name="v"></param>		
		/// <returns></returns>
		IEnumerable<ProcDefImageStackSet> GetStackAcceptingStackSets(JobType jt , ScanVessel v, int? userID);

		/// <summary>
		/// Get compatible set 
		/// </summary>
		/// <param name="c"></param>
		/// <param name="mag"></param>
		/// <param name="jt"></param>
		/// <returns></returns>
		IEnumerable<ProcDefImageStackSet> GetCompatibleSets(Cube c, ObjectiveMagnification mag, JobType jt);

		/// <summary>
		///	Applies the Apply/Remove operation for a set
		/// </summary>
		/// <param name="set"></param>
		void ApplyRenameAndRemoveStacks(ProcDefImageStackSet set);


		/// <summary>
		/// Remove a set
		/// </summary>
		/// <param name="set"></param>
		ImageStackSetRemovalResultState RemoveSet(ProcDefImageStackSet set);

		/// <summary>
		/// Remove the in-use image set and delete, leave all the procdef in a read only state with warning
		/// </summary>
		/// <param name="imageStackSetID"></param>
		/// <param name="procDefs"></param>
		void RemoveInUseImageStackSetAndSetProcDefsToReadOnly(int imageStackSetID, SearchProcDef[] procDefs);

		/// <summary>
		/// Gets the specified set
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		ProcDefImageStackSet GetSet(int id);
			

		/// <summary>
		/// Get a donor id for the given params
		/// </summary>
		/// <param name="vesselID"></param>
		/// <param name="mag"></param>
		/// <returns></returns>
		ProcDefImageStackVessel GetProcDefImageStackVessel(int vesselID, ObjectiveMagnificationCode mag);

		/// <summary>
		/// Saves a ProcDefImageStackSet and all children stacks with images as a new copy 
		/// aimed towards maintaining PDID reference but with new name. This allows for
		/// saving new procdefs from phototox changes.
		/// </summary>
		/// <param name="pdiss"></param>
		/// <param name="name"></param>
		/// <param name="user"></param>
		/// <returns></returns>
		ProcDefImageStackSet SaveProcDefImageStackSetCopy(ProcDefImageStackSet pdiss, string name, User user, JobType jt);

		/// <summary>
		/// Gets whether any image stack sets exist in the device
		/// </summary>
		/// <returns></returns>
		bool AnySearchSets();
		}
	}
