/*
 * Connects callers to the archive's image stack repository for process definition image stack
 * sets: it creates sets and stacks, finds sets that fit a vessel, optics or job type, and renames,
 * copies and removes them. Most methods open their own repository set in a using block. The add,
 * rename and removal methods commit before that set is disposed, and queries call ToArray so
 * results are built while the set is still open. Stored states are wrapped as ProcDefImageStackSet
 * objects together with the store's ScanVesselImageFactory.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Devices.Optics;

using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Users;

using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;

using Solletra.IncuCyte.Repositories.Locals;

using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;

namespace Solletra.IncuCyte.Stores.Archives
{
	public class ProcDefImageStackStore : ArchiveStoreBase, IProcDefImageStackStore
	{
		public ProcDefImageStackStore (ArchiveStoreSet aSet) : base (aSet)
		{

		}

		#region write

		public ProcDefImageStackSet AddSet (NewProcDefImageStackSet s)
		{
			// Stays null only if AddSet throws, and that path leaves through the catch or an
			// uncaught exception, so the wrapper below is built only from a committed state.
			ProcDefImageStackSetState state = null;
			try {
				using (var rs = CreateRepoSet ()) {
					state = rs.ImageStacks.AddSet (s);
					rs.Commit ();
				}
			} catch (RequiredImagesMissingException x) {
				throw RequiredImagesMissingException.CreateImageStackSetFailedException (x.FailureTypeCode);
			}

			return new ProcDefImageStackSet (state, ScanVesselImageFactory);
		}

		public void AddStack (AddProcDefImageStack addition, int imageStackSetID)
		{
			try {
				using (var rs = CreateRepoSet ()) {
					rs.ImageStacks.AddStack (addition, imageStackSetID);
					rs.Commit ();
				}
			} catch (RequiredImagesMissingException x) {
				throw RequiredImagesMissingException.AddToImageStackSetFailedException (x.FailureTypeCode);
			}
		}

		public void SaveImageCopies (ProcDefImageStack stack)
		{
			using (var rs = CreateRepoSet ()) {
				// The stack's identifier and chip info are converted to state objects before the
				// helper saves the copy.
				ScanVesselImageStackIdentifierState id = new ScanVesselImageStackIdentifierState (stack.Identifier);
				ProcDefImageStackChipState dims = ProcDefImageStackChipState.Create (stack.ChipInfo);
				rs.ImageStacks.Helper.SaveImageStackCopy (id, dims);
			}
		}

		#endregion

		public IEnumerable<ISearchProcDefImageStackSet> AllSearchSets ()
		{
			using (var rs = CreateRepoSet ()) {
				return rs.ImageStacks.AllSearchSets ().ToArray ();
			}
		}

		public IEnumerable<ProcDefImageStackSet> GetAllProcDefImageStackSets (bool is32BitProcess)
		{
			using (var rs = CreateRepoSet ()) {
				return rs.ImageStacks.GetAllProcDefImageStackSets (is32BitProcess).Select (s => new ProcDefImageStackSet (s, ScanVesselImageFactory)).ToArray ();
			}
		}

		public IEnumerable<ProcDefImageStackSet> GetStackAcceptingStackSets (JobType jt, ScanVessel v, int? userID)
		{
			// The query's inputs are taken from the vessel first as IDs, codes and state sets, so
			// the repository receives only these values and the vessel's image size.
			Cube c = v.OpticsConfig.Cube;
			int cubeID = c.ID;
			ObjectiveState o = new ObjectiveState (v.OpticsConfig.Objective);
			JobTypeCode jtc = jt.TypeCode;
			bool previewChips = v.PreviewsChips;
			ImageChannelOnSet ics = new ImageChannelOnSet (v.ImageChannels);
			ImageChannelOnStateSet imageChannels = ics.ToImageChannelOnStateSet ();
			using (var rs = CreateRepoSet ()) {
				return rs.ImageStacks.GetStackAcceptingStackSets (cubeID, o, jtc, previewChips, imageChannels, userID, v.ImageSize ()).Select (s => new ProcDefImageStackSet (s, ScanVesselImageFactory)).ToArray ();
			}
		}

		public IEnumerable<ProcDefImageStackSet> GetCompatibleSets (Cube c, ObjectiveMagnification mag, JobType jt)
		{
			int cID = c.ID;
			ObjectiveMagnificationCode magCode = mag.TypeCode;
			JobTypeCode jtCode = jt.TypeCode;

			using (var rs = CreateRepoSet ()) {
				return rs.ImageStacks.GetCompatibleSets (cID, magCode, jtCode)
					.Select (s => new ProcDefImageStackSet (s, ScanVesselImageFactory)).ToArray ();
			}
		}

		public void ApplyRenameAndRemoveStacks (ProcDefImageStackSet set)
		{
			using (var rs = CreateRepoSet ()) {
				ProcDefImageStackSetState state = new ProcDefImageStackSetState (set);
				rs.ImageStacks.ApplyRenameAndRemoveStacks (state);
				rs.Commit ();
				// Cleared only after Commit returns; if the commit throws, the set keeps its
				// pending renames and removals.
				set.ResetPendingChanges ();
			}
		}

		public ImageStackSetRemovalResultState RemoveSet (ProcDefImageStackSet set)
		{
			using (var rs = CreateRepoSet ()) {
				ImageStackSetRemovalResultState result = new ImageStackSetRemovalResultState ();
				// Only InUseImageStackSetException becomes a failed result carrying the set ID,
				// job type and the process definitions still using it; any other exception
				// propagates. Success is set only after the commit.
				try {
					rs.ImageStacks.RemoveSet (set.ID);
					rs.Commit ();
					result.Success = true;
				} catch (InUseImageStackSetException x) {
					result.Success = false;
					result.ImageStackSetID = x.ImageStackSetID;
					result.JobType = x.JobType;
					result.OffendingProcDefs = x.OffendingProcDefs;
				}
				return result;
			}
		}

		public ProcDefImageStackSet GetSet (int id)
		{
			using (var rs = CreateRepoSet ()) {
				ProcDefImageStackSetState state = rs.ImageStacks.GetStackSetById (id);
				// Returns null when no set has that ID.
				return state == null ? null : new ProcDefImageStackSet (state, ScanVesselImageFactory);
			}
		}

		public ProcDefImageStackVessel GetProcDefImageStackVessel (int vesselID, ObjectiveMagnificationCode mag)
		{
			using (var rs = CreateRepoSet ()) {
				return new ProcDefImageStackVessel (rs.ImageStacks.GetImageStackVessel (vesselID, mag));
			}
		}

		public void RemoveInUseImageStackSetAndSetProcDefsToReadOnly (int imageStackSetID, SearchProcDef[] procDefs)
		{
			// The array must be non-empty because the first process definition's job type is
			// passed for all of them.
			SnAssert.IsTrue (procDefs.Count () > 0);
			using (var rs = CreateRepoSet ()) {
				List<int> procDefIDS = new List<int> ();
				foreach (SearchProcDef pd in procDefs) {
					procDefIDS.Add (pd.ID);
				}
				rs.ImageStacks.RemoveInUseImageStackSetAndSetProcDefsToReadOnly (imageStackSetID, procDefIDS.ToArray (), procDefs[0].JobType);
				rs.Commit ();
			}
		}

		public ProcDefImageStackSet SaveProcDefImageStackSetCopy (ProcDefImageStackSet pdiss, string name, User user, JobType jt)
		{
			// Delegates to the shared helper and passes this store as the one it works through.
			return CommonMembers.SaveProcDefImageStackSetCopy (pdiss, name, user, jt, this);
		}

		public bool AnySearchSets ()
		{
			using (var rs = CreateRepoSet ()) {
				return rs.ImageStacks.AnySearchSets ();
			}
		}
	}
}
