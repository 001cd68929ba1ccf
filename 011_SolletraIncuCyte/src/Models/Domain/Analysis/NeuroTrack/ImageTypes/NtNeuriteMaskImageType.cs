using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes
{
    /// <summary>
    /// NeuroTrack mask type whose deep-view blending control is always an outlined mask control,
    /// whatever the processing definition.
    /// </summary>
    public abstract class NtNeuriteMaskImageType : NtMaskImageType
    {
        public override IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef,
                                                              bool isSectorVessel = false, JobImageType imageType = null)
        {
            return factory.CreateOutlinedMaskControl(this);
        }
    }
}
