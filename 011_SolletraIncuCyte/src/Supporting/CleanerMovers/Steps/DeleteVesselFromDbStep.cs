/*
 * Deletes one vessel for the step's UserID through a special deleter built on a local device
 * repository set factory and local SpecialIO. The vessel ID is fixed at construction and shown in
 * FriendlyName.
 */
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Repositories.Locals.Factories;
using Solletra.IncuCyte.Repositories.Locals.SpecialDeletes;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
	public class DeleteVesselFromDbStep : CleanerMoverStep
	{
		public DeleteVesselFromDbStep(int aVesselID)
		{
			VesselID = aVesselID;
		}
		public override string FriendlyName
		{
			get { return string.Format("Deleting Vessel ID {0}  (from DB)", VesselID); }
		}

		protected override void DoItImpl()
		{
			var rsf = new DeviceRepositorySetFactory(null);
			var io = SpecialIO.CreateForLocalDevice();
			var sd = new LocalRepositorySetSpecialDeleter(rsf, io);

			sd.DeleteVessel(VesselID, UserID, false);
		}

		int VesselID;
	}
}
