/*
 * Adds no behavior to ChemoFactory, so the dual-plane job type's task processor config, task spec
 * and metric providers all come from the shared chemo implementation. Whether bottom-plane phase
 * metrics are produced depends on the proc def's job type reporting IncludeBottom, not on this
 * class.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
    {
    public class ChemoDualPlaneFactory : ChemoFactory
        {
        public ChemoDualPlaneFactory()
            {
            }
        }
    }
