using System;
using System.Collections.Generic;
using Solletra.Collections;
using Solletra.IO;
using Solletra.IncuCyte.Client.Models.Tracking;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
    /// <summary>
    /// The messages the desktop program shows for this area; the program's message box implements it.
    /// </summary>
    public interface IDeepViewMessageService : IDeepViewErrorHandlerService
    {

    }
}
