using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Client.Models.Vessels
{
    /// <summary>
    /// The unmix pairs the unmix editor shows and edits, for one scan vessel. Only an editable
    /// source changes the vessel's pairs and saves them through the API.
    /// </summary>
    public abstract class UnmixEditorDataSource : IUnmixEditorDataSourceReadOnly
    {
        protected UnmixEditorDataSource(ScanVessel vessel)
        {
            Solletra.SnAssert.NotNull(vessel);
            Vessel = vessel;
        }

        public ScanVessel Vessel { get; }

        public abstract bool Editable { get; }

        public bool Collects2Colors => Vessel.ImageChannels.Colors.Collects2Colors;

        public Cube Cube => Vessel.OpticsConfig.Cube;

        public virtual IEnumerable<VesselUnmixPair> ColorUnmixes
        {
            get { return Vessel.ColorUnmixes; }
            set { SetUnmix(value); }
        }

        /// <summary>Takes over the given pairs' values without raising the vessel's change event.</summary>
        public void SetUnmix(IEnumerable<VesselUnmixPair> unmixPairs)
        {
            Solletra.SnAssert.IsTrue(Editable);
            Vessel.RevertUnmix(Copy(unmixPairs), silent: true);
        }

        /// <summary>Puts back the given pairs and tells the vessel's listeners.</summary>
        public void RevertUnmix(IEnumerable<VesselUnmixPair> unmixPairs)
        {
            Solletra.SnAssert.IsTrue(Editable);
            Vessel.RevertUnmix(Copy(unmixPairs), silent: false);
        }

        public void SaveUnmix(IUnmixEditorApi api)
        {
            Solletra.SnAssert.IsTrue(Editable);
            api.SaveUnmix(Vessel);
        }

        static VesselUnmixPair[] Copy(IEnumerable<VesselUnmixPair> pairs)
        {
            return pairs.Select(p => new VesselUnmixPair(p.Recipient, p.Contributor, p.ValueRatio)).ToArray();
        }
    }

    /// <summary>The vessel's own pairs, edited and saved with the vessel.</summary>
    public class ScanVesselUnmixEditorDataSource : UnmixEditorDataSource
    {
        public ScanVesselUnmixEditorDataSource(ScanVessel vessel) : base(vessel) { }

        public override bool Editable => true;
    }

    /// <summary>The vessel's own pairs, shown only (selection and preview modes).</summary>
    public class ScanVesselReadOnlyUnmixEditorDataSource : UnmixEditorDataSource
    {
        public ScanVesselReadOnlyUnmixEditorDataSource(ScanVessel vessel) : base(vessel) { }

        public override bool Editable => false;
    }

    /// <summary>The pairs an analysis ran with; they belong to the job and are shown only.</summary>
    public class JobUnmixEditorDataSource : UnmixEditorDataSource
    {
        readonly IDvJob _job;

        public JobUnmixEditorDataSource(ScanVessel vessel, IDvJob job) : base(vessel)
        {
            Solletra.SnAssert.NotNull(job);
            _job = job;
        }

        public override bool Editable => false;

        public override IEnumerable<VesselUnmixPair> ColorUnmixes
        {
            get { return _job.ColorUnmixes; }
            set { SetUnmix(value); }
        }
    }
}
