/*
 * Declares the storage contract for image mark groups, which come in two kinds: template groups
 * and vessel groups. Each kind has its own save and delete call and its own read-back query.
 * Template groups are listed with no argument. Vessel groups are listed for one Int32 vessel ID,
 * so callers must choose a vessel before they can read vessel groups.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Apis
{
    public interface IImageMarkGroupEditorApi
    {
        void SaveTemplateImageMarkGroup(TemplateImageMarkGroup markGroup);
        void DeleteTemplateImageMarkGroup(TemplateImageMarkGroup markGroup);
        void SaveVesselImageMarkGroup(VesselImageMarkGroup markGroup);
        void DeleteVesselImageMarkGroup(VesselImageMarkGroup markGroup);
        IEnumerable<TemplateImageMarkGroup> GetTemplateImageMarkGroups();
        IEnumerable<VesselImageMarkGroup> GetVesselImageMarkGroups(Int32 vesselID);
    }
}
