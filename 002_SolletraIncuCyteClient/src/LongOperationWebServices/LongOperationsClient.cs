using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images.Payloads;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Tasks;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.Loading;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Text;

namespace Solletra.IncuCyte.Client.LongOperationWebServices
{
    /// <summary>
    /// SOAP client of the device's LongOperations service; the address comes from the settings with
    /// localhost replaced by the device (IncuCyteDeviceUri.CorrectServiceUrl).
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LongOperationsSoap", Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class LongOperations : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public LongOperations()
        {
            this.Url = global::Solletra.IncuCyte.Client.Properties.Settings.Default.Solletra_IncuCyte_Client_LongOperationWebServices_LongOperations;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DeleteVessel", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteVesselResp DeleteVessel(int vesselID, int deletingUserID)
        {
            object[] results = this.Invoke("DeleteVessel", new object[] { vesselID, deletingUserID });
            return (DeleteVesselResp)results[0];
        }
    }

    public class DeleteVesselResp : WebServicesResponse
    {
    }

    public class DeleteAlysJobResp : WebServicesResponse
    {
    }
}
