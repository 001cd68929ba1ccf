/*
 * Exposes device data and operations as SOAP web methods, each a thin wrapper that turns one call
 * on a device server session into a response object. Every method builds its response first. It
 * then opens a fresh disposable session through the private Device helpers, passing the job ID for
 * job-specific calls and null otherwise. It calls one repository such as Vessels, Jobs,
 * ImageStacks, ImageMarks or Logs, commits when it wrote something, and lets the using block
 * dispose the session before returning. Errors are not thrown to the caller but recorded on the
 * response through Exception; a few methods turn specific exception types into failure codes or
 * result states instead. Multi-step work such as job creation, the vessel database update and
 * documentation edits runs in several sessions in sequence, each committed on its own.
 */
namespace Solletra.IncuCyte.Web
{
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;

using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Logs.System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using Solletra.IncuCyte.Repositories.Locals.TransactionGroups;
using Solletra.IncuCyte.Server;
using Solletra.IncuCyte.Server.WebServices;
using Solletra.IncuCyte.Server.WebServices.Responses;
using Solletra.IncuCyte.Server.WebServices.Responses.ProcDefStores;
using Solletra.IncuCyte.Server.MyIncuCyte.IO;

/// <summary>
/// The class holds every web method of the service. BasicProfile1_1 conformance limits the
/// generated WSDL to WS-I Basic Profile forms, and ToolboxItem(false) keeps the class out of the
/// designer toolbox. The class declares no fields, so nothing passes between requests through an
/// instance. All lasting state sits behind the device sessions that each method opens and disposes
/// itself.
/// </summary>
[WebService( Namespace="http://alviro.com/IncuCyteWS/")]
[WebServiceBinding( ConformsTo=WsiProfiles.BasicProfile1_1 )]
[ToolboxItem( false )]
public class Standard : WebService
{
    /// <summary>
    /// The public parameterless constructor lets the ASMX handler create the service object for a
    /// request; it does no work, so all setup happens per method.
    /// </summary>
    public Standard() {}

    #region Standard methods
    [WebMethod] public GetDateTimeResp GetDateTime()
    {
        var resp = new GetDateTimeResp();
        try
        {
            // The session is opened and disposed although none of its members are used. The
            // returned time comes from this web server's local clock through DateTime.Now, with
            // Local kind, not from the device. A failure to open the session is still reported as
            // an exception instead of a time.
            using ( Device() )
            {
                resp.Value = DateTime.Now;
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        // The response is returned on both paths, with Value set or an exception recorded. Callers
        // must inspect the response for the error, because the SOAP call itself completes
        // normally.
        return resp;
    }

    [WebMethod] public GetHardwareConfigResp GetHardwareConfig()
    {
        var resp = new GetHardwareConfigResp();
        try
        {
            using ( var dev = Device() )
            {
                // Read-only call: no Commit is made before the session is disposed.
                resp.Value = dev.DeviceStatuses.GetHardwareConfig();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetAllCubesAndObjectivesResp GetAllCubesAndObjectives()
    {
        var resp = new GetAllCubesAndObjectivesResp();
        try
        {
            using ( var dev = Device() )
            {
                // ToList reads the sequence while the session is still open inside the using
                // block. The response is serialized only after the method returns, when the
                // session has already been disposed.
                resp.Cubes = dev.ReferenceData.AllCubes().ToList();

                // Both lists come from the same session. If the second call throws, Cubes is
                // already set on the response when the exception is recorded, so a caller can
                // receive a partial result alongside the error.
                resp.Objectives = dev.ReferenceData.AllObjectives().ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetDateTimeSummaryResp GetDateTimeSummary()
    {
        var resp = new GetDateTimeSummaryResp();
        try
        {
            using ( var dev = Device() )
            {
                // A summary object from the device statuses becomes Value unchanged; nothing is
                // committed.
                resp.Value = dev.DeviceStatuses.DateTimeSummary();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddImageStackSetResp AddImageStackSet( NewProcDefImageStackSet set )
    {
        var resp = new AddImageStackSetResp();
        try
        {
            using ( var dev = Device() )
            {
                // Value takes whatever AddSet returns for the new set; the false argument is
                // forwarded unchanged.
                resp.Value = dev.ImageStacks.AddSet( set, false );

                // Commit runs only after AddSet returns. If AddSet throws, control leaves the
                // using block first, so the session is disposed without this Commit.
                dev.Commit();
            }
        }
        catch ( RequiredImagesMissingException rimEx ) { resp.FailureTypeCode = rimEx.FailureTypeCode; }
        catch ( Exception ex ) { resp.Exception( ex ); }

        // When required images are missing, the response carries the exception's FailureTypeCode
        // instead of a recorded exception. That specific catch has to stay ahead of the general
        // Exception catch, which the C# compiler enforces.
        return resp;
    }

    [WebMethod] public AddImageStackResp AddImageStack( AddProcDefImageStack addition, int imageStackSetID )
    {
        var resp = new AddImageStackResp();
        try
        {
            using ( var dev = Device() )
            {
                // AddStack returns nothing here. Success shows only as the absence of a failure
                // code and of a recorded exception, and both false flags are forwarded unchanged.
                dev.ImageStacks.AddStack( addition, imageStackSetID, false, false );

                dev.Commit();
            }
        }
        catch ( RequiredImagesMissingException rimEx ) { resp.FailureTypeCode = rimEx.FailureTypeCode; }
        catch ( Exception ex ) { resp.Exception( ex ); }

        // Shares the missing-images handling of AddImageStackSet, so a caller must check
        // FailureTypeCode as well as the recorded exception.
        return resp;
    }

    [WebMethod] public AllSearchImageStackSetsResp AllSearchImageStackSets()
    {
        var resp = new AllSearchImageStackSetsResp();
        try
        {
            using ( var dev = Device() )
            {
                // The search sets are copied into a list while the session is open.
                resp.Value = dev.ImageStacks.AllSearchSets().ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AnySearchSetsResp AnySearchSets()
    {
        var resp = new AnySearchSetsResp();

        try
        {
            using ( var dev = Device() )
            {
                // A single yes/no answer from the repository, so nothing has to be materialized
                // before the session is disposed.
                resp.Value = dev.ImageStacks.AnySearchSets();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }
    [WebMethod] public GetAllProcDefImageStackSetsResp GetAllProcDefImageStackSets(bool is32BitProcess)
    {
        var resp = new GetAllProcDefImageStackSetsResp();

        try
        {
            using ( var dev = Device() )
            {
                // The caller states whether it runs as a 32-bit process. The flag is passed
                // straight to the repository, and its result is listed before disposal.
                resp.Value = dev.ImageStacks.GetAllProcDefImageStackSets(is32BitProcess).ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    /// <summary>
    /// Takes the full acquisition context: cube ID, objective state, job type, the preview-chips
    /// flag, the channel on-states, an optional user and the image size. All of it is forwarded
    /// unchanged, and a null userID reaches the repository as null. The resulting sets are listed
    /// while the session is open.
    /// </summary>
    [WebMethod]
    public GetStackAcceptingStackSetsResp GetStackAcceptingStackSets(int cubeID, ObjectiveState o, JobTypeCode jt, bool previewsChips, ImageChannelOnStateSet channels, int? userID, ImageSize imageSize)
    {
        var resp = new GetStackAcceptingStackSetsResp();

        try
        {
            using (var dev = Device())
            {
                resp.Value = dev.ImageStacks.GetStackAcceptingStackSets(cubeID, o, jt, previewsChips, channels, userID, imageSize).ToList();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    /// <summary>
    /// Narrower lookup than GetStackAcceptingStackSets, matching sets only by cube ID, objective
    /// magnification code and job type.
    /// </summary>
    [WebMethod]
    public GetCompatibleImageStackSetsResp GetCompatibleImageStackSets(int cubeID, ObjectiveMagnificationCode omc, JobTypeCode jt)
    {
        var resp = new GetCompatibleImageStackSetsResp();

        try
        {
            using (var dev = Device())
            {
                resp.Value = dev.ImageStacks.GetCompatibleSets(cubeID, omc, jt).ToList();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public ApplyRenameAndRemoveImageStacksResp ApplyRenameAndRemoveImageStacks(ProcDefImageStackSetState set)
    {
        var resp = new ApplyRenameAndRemoveImageStacksResp();

        try
        {
            using (var dev = Device())
            {
                // All renames and removals described by the one set state are applied in a single
                // repository call. They are covered by the one Commit that follows, which does not
                // run if the call throws.
                dev.ImageStacks.ApplyRenameAndRemoveStacks(set);

                dev.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public RemoveImageStackSetResp RemoveImageStackSet(int imageStackSetID)
    {
        var resp = new RemoveImageStackSetResp();

        try
        {
            using (var dev = Device())
            {
                // The removal is committed in the same session before the result is built.
                dev.ImageStacks.RemoveSet(imageStackSetID);

                dev.Commit();

                // Success is set only after Commit has returned, so a true result means the commit
                // completed.
                resp.Value = new ImageStackSetRemovalResultState { Success = true };
            }
        }
        catch (InUseImageStackSetException iisEx)
        {
            // A set still used by proc defs comes back as an ordinary result with Success false,
            // not as a recorded exception. The result carries the set ID, the offending proc defs
            // and the job type taken from the exception. These are the kinds of values
            // RemoveInUseImageStackSetAndSetProcDefsToReadOnly takes as arguments.
            resp.Value = new ImageStackSetRemovalResultState
                             {
                                 Success = false, 
                                 ImageStackSetID = iisEx.ImageStackSetID, 
                                 OffendingProcDefs = iisEx.OffendingProcDefs, 
                                 JobType = iisEx.JobType
                             };
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public RemoveImageStacksResp RemoveInUseImageStackSetAndSetProcDefsToReadOnly(int imageStackSetID, int[] procDefIds, JobTypeCode jobTypeCode)
    {
        var resp = new RemoveImageStacksResp();

        try
        {
            using (var dev = Device())
            {
                // The set ID, proc def IDs and job type code are forwarded unchanged, so the
                // caller decides which proc defs become read-only. The removal and those changes
                // share one Commit.
                dev.ImageStacks.RemoveInUseImageStackSetAndSetProcDefsToReadOnly(imageStackSetID, procDefIds, jobTypeCode);

                dev.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public ImageStackSetByIdResp GetImageStackSetById(int id)
    {
        var resp = new ImageStackSetByIdResp();
        try
        {
            using (var dev = Device())
            {
                // Looks a set up by its ID; the Commit after this read runs before the session is
                // disposed.
                resp.Value = dev.ImageStacks.GetStackSetById(id);

                dev.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    // NOTE: Start of calendar support by time AND vessel

    [WebMethod] public AllScanYearsResp AllScanYears()
    {
        // The scan calendar is walked one level per call: all years, then the months of a year,
        // the days of a month and the times of a day. Each level is returned as a list, and its
        // entries supply the arguments for the next level's call.
        var resp = new AllScanYearsResp();
        try
        {
            using ( var dev = Device() )
            {
                resp.Value = dev.Scans.AllScanYears().ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AllScanMonthsResp AllScanMonths( int year )
    {
        var resp = new AllScanMonthsResp();
        try
        {
            using ( var dev = Device() )
            {
                // The year is forwarded unchecked, so a year with no scans reaches the repository
                // as is.
                resp.Value = dev.Scans.AllScanMonths( year ).ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AllScanDaysResp AllScanDays( int year, int month )
    {
        var resp = new AllScanDaysResp();
        try
        {
            using ( var dev = Device() )
            {
                // Year and month are forwarded without range checks; a month such as 13 is passed
                // on unchanged to the repository.
                resp.Value = dev.Scans.AllScanDays( year, month ).ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AllScanTimesResp AllScanTimes( int year, int month, int day )
    {
        var resp = new AllScanTimesResp();
        try
        {
            using ( var dev = Device() )
            {
                // The deepest calendar level; the times it returns are the DateTime keys that
                // GetScan, DoesScanExist and GetScanUltraLight take.
                resp.Value = dev.Scans.AllScanTimes( year, month, day ).ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod]
    public AllJobScanDateTimesResp AllJobScanDateTimes(int alysJobId)
    {
        var resp = new AllJobScanDateTimesResp();

        try
        {
            using ( var dev = Device() )
            {
                // Scan times here are selected by analysis job through the Jobs repository, not by
                // calendar position.
                resp.Value = dev.Jobs.AllJobScanDateTimes(alysJobId).ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetVesselScanTimesResp GetVesselScanTimes( int vesselID )
    {
        var resp = new GetVesselScanTimesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Scan times for one vessel, listed before the session is disposed.
                resp.Value = dev.Vessels.GetVesselScanTimes( vesselID ).ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod]
    public GetTimeRangeScanPatternsResp GetTimeRangeScanPatterns(int vesselId)
    {
        var resp = new GetTimeRangeScanPatternsResp();
        try
        {
            using (var dev = Device())
            {
                // Time-range scan patterns for one vessel, listed while the session is open.
                resp.Value = dev.Vessels.GetTimeRangeScanPatterns(vesselId).ToList();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public GetScanResp GetScan( DateTime dt )
    {
        var resp = new GetScanResp();

        try
        {
            using ( var dev = Device() )
            {
                // The scan is looked up by its exact DateTime, the same key that DoesScanExist and
                // GetScanUltraLight take.
                resp.Value = dev.Scans.GetScan( dt );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetReferenceScanLayoutResp GetReferenceScanLayout( int scanLayoutID )
    {
        var resp = new GetReferenceScanLayoutResp();

        try
        {
            using ( var dev = Device() )
            {
                // The reference layout is fetched by its layout ID, not by scan time.
                resp.Value = dev.Scans.GetReferenceScanLayout( scanLayoutID );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public DoesScanExistResp DoesScanExist( DateTime dt )
    {
        var resp = new DoesScanExistResp();
        try
        {
            using ( var dev = Device() )
            {
                // Checks one scan time; ScansExist below asks the same question for the whole
                // store.
                resp.Value = dev.Scans.DoesScanExist( dt );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public ScansExistResp ScansExist()
    {
        var resp = new ScansExistResp();

        try
        {
            using ( var dev = Device() )
            {
                // A single yes/no for whether any scan exists at all.
                resp.Value = dev.Scans.ScansExist();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetScanUltraLightResp GetScanUltraLight( DateTime dt )
    {
        var resp = new GetScanUltraLightResp();

        try
        {
            using ( var dev = Device() )
            {
                // Same DateTime key as GetScan, served by a separate repository method with its
                // own result type.
                resp.Value = dev.Scans.GetScanUltraLight( dt );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public UpdateDocumentationResp UpdateDocumentation(VesselDocumentationState theUpdate, VesselDocumentationState theUpdateBaseline)
    {
        var resp = new UpdateDocumentationResp();
        
        try
        {
            using (var dev = Device())
            {
                // Both the edited state and the baseline it was edited from are handed to the
                // repository. Both travel in the same call, and one Commit follows.
                dev.Vessels.UpdateDocumentation(theUpdate, theUpdateBaseline);

                dev.Commit();
            }
            // A second session reads the documentation back only after the first has committed and
            // been disposed. The response therefore shows what the repository holds after the
            // update, not the request's own state.
            using (var dev = Device())
            {
                // theUpdate.ID must hold a value. If it is null, .Value throws
                // InvalidOperationException, which is recorded on the response after the update
                // has already been committed.
                resp.Value = dev.Vessels.GetDocumentation(theUpdate.ID.Value);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public GenericWebServiceResp<ScanVesselState> GetScanVessel( int vesselID, DateTime dt, bool includeDiagnosticMetrics )
    {
        var resp = new GenericWebServiceResp<ScanVesselState>();

        try
        {
            using ( var dev = Device() )
            {
                // Selects the vessel's scan by vessel ID and scan time and forwards the
                // diagnostics flag. The result comes in the generic response wrapper instead of a
                // named response class.
                resp.Value = dev.Vessels.GetScanVessel( vesselID, dt, includeDiagnosticMetrics );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod]
    public GenericWebServiceResp<ScanVesselState> GetScanVesselForAlysJob(int vesselID, bool includeDiagnosticMetrics, int jobID)
    {
        var resp = new GenericWebServiceResp<ScanVesselState>();

        try
        {
            using (var dev = Device())
            {
                // Same result type as GetScanVessel, but selected by analysis job ID instead of
                // scan time.
                resp.Value = dev.Vessels.GetScanVesselForAlysJob(vesselID, includeDiagnosticMetrics, jobID);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public GetSearchVesselResp GetSearchVessel( int vesselID )
    {
        var resp = new GetSearchVesselResp();

        try
        {
            using ( var dev = Device() )
            {
                // The search form of one vessel, fetched by its ID.
                resp.Value = dev.Vessels.GetSearchVessel( vesselID );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetLatestDeviceTemperatureResp GetLatestDeviceTemperature()
    {
        var resp = new GetLatestDeviceTemperatureResp();
        try
        {
            using ( var dev = Device() )
            {
                // Only the latest temperature reading is returned.
                resp.Value = dev.DeviceTemperatures.LatestDeviceTemperature();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetDeviceTemperaturesResp GetDeviceTemperatures( DateTime start, DateTime end )
    {
        var resp = new GetDeviceTemperaturesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Every reading between start and end is read into an array while the session is
                // open; the range bounds are forwarded without checks.
                resp.Value = dev.DeviceTemperatures.GetDeviceTemperatures( start, end ).ToArray();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public GetDeviceTemperaturesLimitedResp GetDeviceTemperaturesLimited(DateTime start, DateTime end, int maxReturnedResults)
    {
        var resp = new GetDeviceTemperaturesLimitedResp();
        try
        {
            using (var dev = Device())
            {
                // maxReturnedResults is forwarded with the range so the repository limits how many
                // readings come back. The array is built before the session closes.
                resp.Value = dev.DeviceTemperatures.GetDeviceTemperatures(start, end, maxReturnedResults).ToArray();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public SetActiveObjectiveResp SetActiveObjective( int objID, int userID )
    {
        var resp = new SetActiveObjectiveResp();

        try
        {
            using ( var dev = Device() )
            {
                // Both true flags are forwarded unchanged. This method, like several below,
                // commits through DbContext.Commit instead of the session's own Commit.
                dev.Schedules.SetActiveObjective( objID, userID, true, true );

                dev.DbContext.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetScanVesselImagePayloadResp GetScanVesselImagePayload( ScanVesselImageStackIdentifierState identifier, ScanVesselImageTypeCode imageType, ImageSizePixelsState chipSize )
    {
        var resp = new GetScanVesselImagePayloadResp();
        try
        {
            using ( var dev = Device() )
            {
                // The stack identifier, image type and chip size in pixels together select the
                // image payload, which becomes Value.
                resp.Value = dev.Images.GetScanVesselImagePayload( identifier, imageType, chipSize );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetCurrentScheduleOpticsConfigResp GetCurrentScheduleOpticsConfig()
    {
        var resp = new GetCurrentScheduleOpticsConfigResp();
        try
        {
            using ( var dev = Device() )
            {
                // A property read, taken once per call from a fresh session.
                resp.Value = dev.Schedules.CurrentOpticsConfig;
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetAboutDeviceDetailsResp GetAboutDeviceDetails()
    {
        var resp = new GetAboutDeviceDetailsResp();
        try
        {
            using ( var dev = Device() )
            {
                // The details object read from the session is changed in place and then returned.
                AboutDeviceDetails t = dev.AboutDeviceDetails;

                // DeviceDetails is passed through ReplaceDbRejectChars before it reaches the
                // caller, so the text returned is the cleaned form.
                t.DeviceDetails = IcText.ReplaceDbRejectChars( t.DeviceDetails );

                resp.Value = t;
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public SaveScanVesselUnmixResp SaveScanVesselUnmix(int vesselID, List<VesselUnmixPairState> unmixPairs)
    {
        var resp = new SaveScanVesselUnmixResp();
        try
        {
            using (var dev = Device())
            {
                // The whole list of unmix pairs for the vessel is handed over in one call and
                // saved with one DbContext commit.
                dev.Vessels.SaveUnmix(vesselID, unmixPairs);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public GetVesselMetricsResp GetVesselMetrics( int vesselID, bool includeDiagnosticMetrics )
    {
        var resp = new GetVesselMetricsResp();
        try
        {
            using ( var dev = Device() )
            {
                // The diagnostics flag is forwarded with the vessel ID; the metrics object becomes
                // Value as returned.
                resp.Value = dev.Vessels.GetVesselMetrics( vesselID, includeDiagnosticMetrics );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetPlateMapResp GetPlateMap( int plateMapID )
    {
        var resp = new GetPlateMapResp();
        try
        {
            using ( var dev = Device() )
            {
                // The plate map is fetched by its own ID, not by vessel.
                resp.Value = dev.PlateMaps.GetPlateMap( plateMapID );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetAllSearchVesselsResp GetAllSearchVessels()
    {
        var resp = new GetAllSearchVesselsResp();
        try
        {
            using ( var dev = Device() )
            {
                // All search vessels are listed before disposal.
                resp.Value = dev.Vessels.GetAllSearchVessels().ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod]
    public GetFilteredScannedVesselsResp GetAllFilteredScannedVessels(int? trayTypeID)
    {
        var resp = new GetFilteredScannedVesselsResp();
        try
        {
            using (var dev = Device())
            {
                // A null trayTypeID is forwarded as null; the repository alone decides what a null
                // filter selects.
                resp.Value = dev.Vessels.GetFilteredScannedVessels(trayTypeID).ToList();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public GetOnDemandRescanScheduleVesselResp GetOnDemandRescanScheduleVessel(int vesselID)
    {
        var resp = new GetOnDemandRescanScheduleVesselResp();
        try
        {
            using (var dev = Device())
            {
                // Looks up the rescan schedule vessel for one vessel ID; nothing is committed.
                resp.Value = dev.Vessels.GetOnDemandRescanScheduleVessel(vesselID);            
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    /// <summary>
    /// Deletes the vessel, its analysis jobs and their folders; the job processors are told to let go of the jobs.
    /// </summary>
    [WebMethod] public DeleteVesselResp DeleteVessel( int vesselID, int deletingUserID )
    {
        var resp = new DeleteVesselResp();
        try
        {
            // Does not use the Device helper. The special deleter is built from a device
            // repository-set factory and local special IO, so the one call covers both database
            // rows and folders. The true flag is forwarded unchanged.
            new Repositories.Locals.SpecialDeletes.LocalRepositorySetSpecialDeleter(
                new Repositories.Locals.Factories.DeviceRepositorySetFactory(), IO.SpecialIO.CreateForLocalDevice() )
                .DeleteVessel( vesselID, deletingUserID, true );
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetVesselWareVersionResp GetVesselWareVersion()
    {
        var resp = new GetVesselWareVersionResp();
        try
        {
            using ( var dev = Device() )
            {
                // Reads the latest vessel-ware version string from the database repository.
                resp.Value = dev.Database.GetLatestVWVesion();
            }
        }
        catch ( Exception ex )
        {
            resp.Exception( ex );
            // On failure Value is set to an empty string next to the recorded exception, so a
            // failed call still returns a string in Value.
            resp.Value = "";
        }

        return resp;
    }

    [WebMethod]
    public UpdateDatabaseResp UpdateDatabase(Byte[] vesselWareSqlBytes, int userID)
    {
        var resp = new UpdateDatabaseResp();
        // Value starts true and is set false only in the catch. The disallowed path returns early
        // with Value still true and reports the refusal through Fail instead.
        resp.Value = true;

        // Holds the activity found at the start. It stays null only if the first session fails
        // before reading the activity, and then the finally block restores nothing.
        DeviceActivityTypeCode? olDeviceActivity = null;

        try
        {
            using (var dev = this.Device())
            {
                olDeviceActivity = dev.DeviceStatuses.CurrentDeviceActivity;
                DeviceActivityTypeCode beginDeviceActivity = olDeviceActivity.Value;
                // The starting activity decides whether a vessel-ware update is allowed. When it
                // is Disallowed, the method returns before changing anything, although the finally
                // block still writes the original activity back.
                if (beginDeviceActivity.GetSoftwareVesselwareLicenseUpdatability() == DeviceUpdatabilityCode.Disallowed)
                {
                    resp.Fail(IncuCyteConstants.ControllerUpdateActions.UpdateSoftwareNotAllowedFormatString.FormatSafe(
                        "Update Vessel Database", beginDeviceActivity));
                    return resp;
                }

                // Updating is set and committed in its own session before the update begins, so
                // the activity change is stored before the second session starts. The -1 arguments
                // are forwarded unchanged.
                dev.DeviceStatuses.UpdateDeviceActivity(DeviceActivityTypeCode.Updating, -1, -1);
                dev.Commit();
            }

            using (var dev = this.Device())
            {
                // The raw SQL bytes and the user ID go to the database repository unchanged, in a
                // separate session with its own Commit.
                dev.Database.UpdateDatabaseRepositoryVesselWareAndTrays(vesselWareSqlBytes, userID);

                dev.Commit();
            }
        }
        catch (Exception ex)
        {
            // The full exception text is traced and then also recorded on the response.
            SnTrace.WriteLine("UpdateDatabase: ERROR: " + ex.ToString());
            resp.Exception(ex);
            resp.Value = false;
        }
        finally
        {
            // Runs after success, failure and the early return alike, writing back the saved
            // activity with zero arguments.
            if (olDeviceActivity != null)
            {
                // The restore has its own try, so a failure while restoring is only traced and
                // does not change the response already built.
                try
                {
                    using (var dev = this.Device())
                    {
                        dev.DeviceStatuses.UpdateDeviceActivity(olDeviceActivity.Value, 0, 0);
                        dev.Commit();
                    }
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                }
            }
        }

        return resp;
    }

    [WebMethod] public GetAlysJobStatusesResp GetAlysJobStatuses()
    {
        var resp = new GetAlysJobStatusesResp();

        try
        {
            using (var dev = Device())
            {
                // Analysis job statuses are listed while the session is open.
                resp.Value = dev.Jobs.GetAlysJobStatuses().ToList();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public GetValidJobTypesResp GetValidJobTypes()
    {
        var resp = new GetValidJobTypesResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // The license data decides the valid job types; ToArray fixes them in an array for
                // the response.
                resp.Value = dev.Licenses.ValidJobTypes.ToArray();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public DoJobProcessorLoginResp DoJobProcessorLogin()
    {
        var resp = new DoJobProcessorLoginResp();

        try
        {
            using ( Server.IncuCyteDeviceServer dev = Device() )
            {
                // The job processor login goes through the Users repository; its result becomes
                // Value and nothing is committed.
                resp.Value = dev.Users.DoJobProcessorLogin();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }
        
        return resp;
    }

    [WebMethod] public AllSearchProcDefsResp AllSearchProcDefs()
    {
        var resp = new AllSearchProcDefsResp();
        try
        {
            using ( var dev = Device() )
            {
                // All search proc defs are listed before the session closes.
                resp.Value = dev.ProcDefs.AllSearchProcDefs().ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GenericWebServiceResp<String[]> AllProcDefNames()
    {
        var resp = new GenericWebServiceResp<String[]>();
        try
        {
            using ( var dev = Device() )
            {
                // Names come back as a plain string array in the generic wrapper.
                resp.Value = dev.ProcDefs.AllProcDefNames().ToArray();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public AnySearchProcDefsResp AnySearchProcDefs()
    {
        var resp = new AnySearchProcDefsResp();
        try
        {
            using ( var dev = Device() )
            {
                // A single yes/no for whether any search proc defs exist.
                resp.Value = dev.ProcDefs.AnySearchProcDefs();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public AllSearchJobResp AllSearchJobs()
    {
        var resp = new AllSearchJobResp();
        try
        {
            using ( var dev = Device() )
            {
                // The list is built first and a DbContext commit follows, both inside the same
                // session.
                resp.Value = dev.Jobs.AllSearchJobs().ToList();

                dev.DbContext.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public AllSearchJobsForVesselIDResp AllSearchJobsForVesselID(int vesselID)
    {
        // Unlike the other methods, the session is opened outside the try. A failure while opening
        // it therefore leaves the method as an exception instead of being recorded on a response.
        // The response is created, filled and returned inside the using block.
        using (var dev = Device())
        {
            var resp = new AllSearchJobsForVesselIDResp();
            try
            {
                resp.Value = dev.Jobs.AllSearchJobsForVesselID(vesselID).ToList();

                dev.DbContext.Commit();
            }
            catch (Exception ex) { resp.Exception(ex); }

            return resp;
        }
    }

    [WebMethod] public UpdateJobNotesResp UpdateJobNotes( int jobID, String notes )
    {
        var resp = new UpdateJobNotesResp();
        try
        {
            // Job-specific writes open the session with the job's ID through Device(jobID).
            using ( var dev = Device( jobID ) )
            {
                // notes is forwarded unchanged, whether it is empty or null.
                dev.Jobs.UpdateJobNotes( jobID, notes );

                dev.DbContext.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public IsJobSomeCompleteForNowResp IsJobSomeCompleteForNow( int jobID )
    {
        var resp = new IsJobSomeCompleteForNowResp();
        try
        {
            // This job query opens its session without the job ID, unlike IsJobDeleted and the
            // other job-specific calls here.
            using (var dev = Device())
            {
                resp.Value = dev.Jobs.IsSomeCompleteForNow(jobID);
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public RenameJobResp RenameJob( int jobID, String name )
    {
        var resp = new RenameJobResp();
        try
        {
            using ( var dev = Device( jobID ) )
            {
                // The new name is forwarded unchanged and saved with a DbContext commit.
                dev.Jobs.Rename( jobID, name );

                dev.DbContext.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public IsJobDeletedResp IsJobDeleted( int jobID )
    {
        var resp = new IsJobDeletedResp();
        try
        {
            using ( var dev = Device( jobID ) )
            {
                // Read-only check on a session opened with the job ID.
                resp.Value = dev.Jobs.IsDeleted( jobID );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    /// <summary>
    /// The job is made in three steps, as on every session, and the device's job processing told of it.
    /// </summary>
    [WebMethod] public GenericWebServiceResp<int> AddNewJob( NewJob newJob )
    {
        var resp = new GenericWebServiceResp<int>();
        try
        {
            // The job type is resolved from the request before any session opens, so a failure
            // here happens before anything is written.
            var jobType = newJob.JobType.ToJobType();
            using ( var dev = Device() )
            {
                // Step 1 stores a minimal job and returns its ID. The ID is kept in Value and
                // serves as the key for steps 2 and 3.
                resp.Value = dev.Jobs.GetJobTypeRepository( jobType ).AddMinimalNewJob_Step1of3( newJob );
                dev.Commit();
            }
            // Each step runs and commits in its own session. A failure in step 2 or 3 leaves the
            // earlier steps committed, and the response carries the new ID together with the
            // recorded exception.
            using ( var dev = Device() )
            {
                dev.Jobs.GetJobTypeRepository( jobType ).PopulateMinimalNewJob_Step2of3( newJob, resp.Value );
                dev.Commit();
            }
            using ( var dev = Device() )
            {
                // The last step completes the populated job, identified only by the ID from step
                // 1.
                dev.Jobs.GetJobTypeRepository( jobType ).CompletePopulatedNewJob_Step3of3( resp.Value );
                dev.Commit();
            }
            // The hardware control signal is sent only after all three steps have committed; an
            // exception in any step skips it.
            new IncuCyte.Models.Devices.HardwareControls.HardwareControlSignaler().NewJobCreated();
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    /// <summary>
    /// Deletes the job, its child jobs and their folders; the job processors are told to let go of it.
    /// </summary>
    [WebMethod] public DeleteAlysJobResp DeleteAlysJob( int jobID, int deletingUserID )
    {
        var resp = new DeleteAlysJobResp();
        try
        {
            // The same special deleter as in DeleteVessel, here applied to one analysis job; the
            // true flag is forwarded unchanged.
            new Repositories.Locals.SpecialDeletes.LocalRepositorySetSpecialDeleter(
                new Repositories.Locals.Factories.DeviceRepositorySetFactory(), IO.SpecialIO.CreateForLocalDevice() )
                .DeleteAlysJob( jobID, deletingUserID, true );
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public MarkJobAsCatastrophicFailureResp MarkJobAsCatastrophicFailure(int jobID)
    {
        var resp = new MarkJobAsCatastrophicFailureResp();

        try
        {
            using (var dev = Device(jobID))
            {
                // The session opened with the job ID stays open meanwhile, but the marking is done
                // by a transaction group built from the job ID rather than through dev.
                DeviceRepositorySetTrxGroup trxGroup = new DeviceRepositorySetTrxGroup(jobID);
                trxGroup.MarkJobAsCatastrophicFailure();
            }
        }
        catch (JobDbNotFoundException) { /* NOTE: Ignore any jobs that are already deleted */ }
        catch (Exception ex) { resp.Exception(ex); }

        // A job whose database is already gone yields a response with no exception, the same as a
        // successful mark.
        return resp;
    }

    [WebMethod]
    public GetAlysJobTaskTypeResp GetAlysJobTaskType( int jobID, int jobTaskID )
    {
        var resp = new GetAlysJobTaskTypeResp();
        try
        {
            using ( var dev = Device(jobID) )
            {
                // A read followed by a DbContext commit. For a deleted job the response keeps its
                // default Value and records no exception.
                resp.Value = dev.Jobs.GetTaskType( jobID, jobTaskID );
                dev.DbContext.Commit();
            }
        }
        catch (JobDbNotFoundException) { /* NOTE: Ignore any jobs that are already deleted */ }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public GetHistogramTaskResp GetHistogramTask(int jobID, int jobTaskID)
    {
        var resp = new GetHistogramTaskResp();
        try
        {
            using (var dev = Device(jobID))
            {
                // Same deleted-job handling as GetAlysJobTaskType, returning the histogram task
                // instead of the task type.
                resp.Value = dev.Jobs.GetHistogramTask(jobID, jobTaskID);
                dev.DbContext.Commit();
            }
        }
        catch (JobDbNotFoundException) { /* NOTE: Ignore any jobs that are already deleted */ }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    /// <summary>
    /// Channel choices arrive as four separate flags, for C1, C2, C3 and phase, alongside the cube,
    /// objective, job type, image size, chip-preview and all-well options. All are forwarded
    /// unchanged, and the donor vessels come back as an array.
    /// </summary>
    [WebMethod] public GenericWebServiceResp<SearchVessel[]> GetProcDefImageStackDonorVessels( int cubeID, int objectiveID, JobTypeCode jtc, bool analyzeC1, bool analyzeC2, bool analyzeC3, bool analyzePh, ImageSizeState imageSz, bool previewsChips, bool isAllWell )
    {
        var resp = new GenericWebServiceResp<SearchVessel[]>();

        try
        {
            using ( var dev = Device() )
            {
                resp.Value = dev.ProcDefs.GetImageStackDonorVessels(cubeID, objectiveID, jtc, analyzeC1, analyzeC2, analyzeC3, 
                    analyzePh, imageSz, previewsChips, isAllWell).ToArray();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public WebServicesResponse SaveProcDefImageStackImageCopies(ScanVesselImageStackIdentifierState id, ProcDefImageStackChipState chip )
    {
        var resp = new WebServicesResponse();

        try
        {
            using ( var dev = Device() )
            {
                // The copy is written through the image stack helper; this method makes no Commit
                // call of its own.
                dev.ImageStacks.Helper.SaveImageStackCopy( id, chip );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public SaveProcDefMetricsResp SaveProcDefMetrics( int procDefID, ProcDefMetricState[] vals )
    {
        var resp = new SaveProcDefMetricsResp();

        try
        {
            using ( var dev = Device() )
            {
                // The metric values for the proc def are saved in one call and committed before
                // any read-back.
                dev.ProcDefMetrics.SaveProcDefMetrics( procDefID, vals );

                dev.Commit();
            }
            using (var dev = Device())
            {
                // The metrics are read back in a fresh session after the commit, so Value is the
                // list the repository holds for that proc def.
                resp.Value = dev.ProcDefMetrics.GetProcDefMetrics(procDefID).ToArray();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetChemoPreProcImagePayloadResp GetChemoPreProcImagePayload( JobTaskIdentifierState identifier, ChemoGrayImageTypeCode colorMaskType )
    {
        var resp = new GetChemoPreProcImagePayloadResp();
        try
        {
            // Job image payloads open the session with identifier.JobID. A null identifier makes
            // that property access throw NullReferenceException, which is recorded on the
            // response.
            using (var dev = Device(identifier.JobID))
            {
                resp.Value = dev.Images.GetChemoPreProcImagePayload( identifier, colorMaskType );
            }
        }
        catch ( Exception ex ) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public CanEditProcDefResp CanEditProcDef( int procDefID )
    {
        var resp = new CanEditProcDefResp();

        try
        {
            using ( var dev = Device() )
            {
                // The result is negated: if a scheduled job pending launch uses the proc def, the
                // repository returns true and Value becomes false. With no such job, Value is
                // true.
                resp.Value = !dev.ProcDefs.ScheduleJobPendingLaunchUsingProcDef( procDefID );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetSwWoundMaskImagePayloadResp GetScratchWoundWoundMaskImagePayload(JobTaskIdentifierState identifier)
    {
        var resp = new GetSwWoundMaskImagePayloadResp();
        try
        {
            using (var dev = Device(identifier.JobID))
            {
                // Returns the full wound-mask payload for the task; the Lite method below returns
                // the lighter shared result type.
                resp.Value = dev.Images.GetScratchWoundWoundMaskImagePayload( identifier );
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetJobImagePayloadLiteResp GetScratchWoundWoundMaskImagePayloadLite(JobTaskIdentifierState identifier)
    {
        var resp = new GetJobImagePayloadLiteResp();
        try
        {
            using (var dev = Device(identifier.JobID))
            {
                // The Lite form answers with GetJobImagePayloadLiteResp, the response type shared
                // by every Lite mask getter in this class.
                resp.Value = dev.Images.GetScratchWoundWoundMaskImagePayloadLite(identifier);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetSwInitialWoundMaskImagePayloadResp GetScratchWoundInitialWoundMaskImagePayload(int jobID, SwellState sw, SwellSiteState sws)
    {
        var resp = new GetSwInitialWoundMaskImagePayloadResp();
        try
        {
            using (var dev = Device(jobID))
            {
                // Takes the job ID and the well and site states directly rather than a task
                // identifier.
                resp.Value = dev.Images.GetScratchWoundInitialWoundMaskImagePayload(jobID, sw, sws);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetJobImagePayloadLiteResp GetScratchWoundInitialWoundMaskImagePayloadLite(int jobID, SwellState sw, SwellSiteState sws)
    {
        var resp = new GetJobImagePayloadLiteResp();
        try
        {
            using (var dev = Device(jobID))
            {
                // Lite counterpart of the initial wound mask getter, with the same job, well and
                // site arguments.
                resp.Value = dev.Images.GetScratchWoundInitialWoundMaskImagePayloadLite(jobID, sw, sws);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public GetSwImageAnalysisJobTaskByTaskIdResp GetSwImageAnalysisJobTaskByTaskID( int jobID, int jobTaskID )
    {
        var resp = new GetSwImageAnalysisJobTaskByTaskIdResp();
        try
        {
            using (var dev = Device(jobID))
            {
                // The generic repository for the scratch-wound job type is cast to
                // SwJobRepository. If another type comes back, the cast throws
                // InvalidCastException, which the general catch records.
                var swJobRepository = (SwJobRepository)(dev.Jobs.GetJobTypeRepository(JobTypeCode.ScratchWound.ToJobType()));

                // Reads the task by job and task ID; the DbContext commit follows within the same
                // session.
                resp.Value = swJobRepository.GetSwTaskByTaskID(jobID, jobTaskID);
                dev.DbContext.Commit();
            }
        }
        catch (JobDbNotFoundException) { /* NOTE: Ignore any jobs that are already deleted */ }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetNtPhaseNeuriteMaskImagePayloadResp GetNtPhaseNeuriteMaskImagePayload(JobTaskIdentifierState identifier)
    {
        var resp = new GetNtPhaseNeuriteMaskImagePayloadResp();
        try
        {
            using (var dev = Device(identifier.JobID))
            {
                // Full phase neurite mask payload for the task, read in a session opened with the
                // task's job ID.
                resp.Value = dev.Images.GetNtPhaseNeuriteMaskPayload( identifier );
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetJobImagePayloadLiteResp GetNtPhaseNeuriteMaskImagePayloadLite(JobTaskIdentifierState identifier)
    {
        var resp = new GetJobImagePayloadLiteResp();
        try
        {
            using (var dev = Device(identifier.JobID))
            {
                // Lite form of the phase neurite mask.
                resp.Value = dev.Images.GetNtPhaseNeuriteMaskPayloadLite(identifier);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetJobImagePayloadLiteResp GetNtNucleusMaskImagePayloadLite(JobTaskIdentifierState identifier)
    {
        var resp = new GetJobImagePayloadLiteResp();
        try
        {
            using (var dev = Device(identifier.JobID))
            {
                // Only a Lite getter exists here for the nucleus mask.
                resp.Value = dev.Images.GetNtNucleusMaskPayloadLite(identifier);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetNtColorNeuriteMaskImagePayloadResp GetNtColorNeuriteMaskImagePayload(JobTaskIdentifierState identifier)
    {
        var resp = new GetNtColorNeuriteMaskImagePayloadResp();
        try
        {
            using (var dev = Device(identifier.JobID))
            {
                // Full color neurite mask payload for the task.
                resp.Value = dev.Images.GetNtColorNeuriteMaskPayload(identifier);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetJobImagePayloadLiteResp GetNtColorNeuriteMaskImagePayloadLite(JobTaskIdentifierState identifier)
    {
        var resp = new GetJobImagePayloadLiteResp();
        try
        {
            using (var dev = Device(identifier.JobID))
            {
                // Lite form of the color neurite mask.
                resp.Value = dev.Images.GetNtColorNeuriteMaskPayloadLite(identifier);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public GetNtMaskSourceImageTypeResp GetNtMaskSourceImageType( JobTaskIdentifierState identifier, JobImageTypeCode maskType )
    {
        var resp = new GetNtMaskSourceImageTypeResp();

        try
        {
            using ( var dev = Device(identifier.JobID) )
            {
                // Only the job ID from the identifier is used, together with the mask type. The
                // repository maps them to a scan-vessel image type code.
                resp.Value = dev.Images.GetNtImageScanVesselTypeCode(identifier.JobID, maskType);
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddUserResp AddUser( UserState user )
    {
        var resp = new AddUserResp();
        try
        {
            using ( var dev = Device() )
            {
                // The whole user state is passed through, and one Commit saves the addition.
                dev.Users.AddUser( user );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]public GetUsersResp GetUsers()
    {
        var resp = new GetUsersResp();
        try
        {
            using ( var dev = Device() )
            {
                // The users are listed while the session is open.
                resp.Value = dev.Users.GetUsers().ToList();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public ModifyUserResp ModifyUser( UserState user )
    {
        var resp = new ModifyUserResp();
        try
        {
            using ( var dev = Device() )
            {
                // The modified user state is forwarded whole and saved with one Commit.
                dev.Users.ModifyUser( user );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public DeleteUserResp DeleteUser( UserState u )
    {
        var resp = new DeleteUserResp();
        try
        {
            using ( var dev = Device() )
            {
                // The true flag is forwarded unchanged; the deletion is committed in the same
                // session.
                dev.Users.DeleteUser( u, true );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public ChangePasswordResp ChangePassword( UserState u, String newPassword )
    {
        var resp = new ChangePasswordResp();
        try
        {
            using ( var dev = Device() )
            {
                // The new password travels as a separate string beside the user state and is
                // forwarded unchanged, then committed.
                dev.Users.ChangePassword( u, newPassword );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetOpticsCalTestsResp GetOpticsCalTests()
    {
        var resp = new GetOpticsCalTestsResp();
        try
        {
            using ( var dev = Device() )
            {
                // The calibration test getters commit after reading, inside the same session.
                resp.Value = dev.Diagnostics.GetOpticsCalTests();

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetSpatialCalTestsResp GetSpatialCalTests()
    {
        var resp = new GetSpatialCalTestsResp();
        try
        {
            using ( var dev = Device() )
            {
                // Same read-then-commit shape as GetOpticsCalTests, for spatial tests.
                resp.Value = dev.Diagnostics.GetSpatialCalTests();
                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetFlrCalTestsResp GetFlrCalTests()
    {
        var resp = new GetFlrCalTestsResp();
        try
        {
            using ( var dev = Device() )
            {
                // Same read-then-commit shape, for fluorescence tests.
                resp.Value = dev.Diagnostics.GetFlrCalTests();

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public RunOpticsCalTestsResp RunOpticsCalTests()
    {
        var resp = new RunOpticsCalTestsResp();
        try
        {
            using ( var dev = Device() )
            {
                // The test run and its Commit both happen within this one request.
                dev.Diagnostics.RunOpticsCalTest();

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public RunSpatialCalTestsResp RunSpatialCalTests( DrawerTrayPositionCode position, bool confirm )
    {
        var resp = new RunSpatialCalTestsResp();
        try
        {
            using ( var dev = Device() )
            {
                // The drawer tray position and the confirm flag are forwarded unchanged before the
                // run is committed.
                dev.Diagnostics.RunSpatialCalTest( position, confirm );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public RunFlrCalTestsResp RunFlrCalTests()
    {
        var resp = new RunFlrCalTestsResp();
        try
        {
            using ( var dev = Device() )
            {
                // Runs the fluorescence test and commits in the same session.
                dev.Diagnostics.RunFlrCalTest();

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetDeviceActivityResp GetDeviceActivity()
    {
        var resp = new GetDeviceActivityResp();
        try
        {
            using ( var dev = Device() )
            {
                // The current activity is read from the device statuses; UpdateDatabase reads and
                // swaps the same value.
                resp.Value = dev.DeviceStatuses.CurrentDeviceActivity;
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetVesselWareByMagnificationResp GetVesselWareByMagnification( ObjectiveMagnificationCode code )
    {
        var resp = new GetVesselWareByMagnificationResp();
        try
        {
            using ( var dev = Device() )
            {
                // Vessel-ware is selected by magnification code; a Commit follows the read.
                resp.Value = dev.ReferenceData.GetVesselWare( code );
                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetJobProcessorAppSettingsResp GetJobProcessorAppSettings()
    {
        var resp = new GetJobProcessorAppSettingsResp();
        try
        {
            using ( var dev = Device() )
            {
                // Two app settings are copied onto separate response fields instead of Value. The
                // setting's name mentions image loads while the response field does not, so the
                // pairing is set here by hand.
                resp.TaskProcessorSleepAfterLoadException_ms = dev.AppSettings.TaskProcessorSleepAfterImageLoadException_ms;
                resp.JobProcessorTaskSeenCountLimit = dev.AppSettings.JobProcessorTaskSeenCountLimit;
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public GetSystemIdentifierAppSettingResp GetSystemIdentifierAppSetting()
    {
        var resp = new GetSystemIdentifierAppSettingResp();
        try
        {
            using ( var dev = Device() )
            {
                // The system identifier app setting is read and returned as Value.
                resp.Value = dev.AppSettings.SystemIdentifier;
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public GetControllerMachineNameAppSettingResp GetControllerMachineNameAppSetting()
    {
        var resp = new GetControllerMachineNameAppSettingResp();
        try
        {
            using ( var dev = Device() )
            {
                // The controller machine name is read from app settings.
                resp.Value = dev.AppSettings.ControllerMachineName;
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod]
    public GetControllerSerialNumberAppSettingResp GetControllerSerialNumberAppSetting()
    {
        var resp = new GetControllerSerialNumberAppSettingResp();
        try
        {
            using ( var dev = Device() )
            {
                // The controller serial number is read from app settings.
                resp.Value = dev.AppSettings.ControllerSerialNumber;
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public IsClientRunningOnControllerResp IsClientRunningOnController()
    {
        var resp = new IsClientRunningOnControllerResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // The software repository answers whether the client runs on the controller.
                resp.Value = dev.Software.IsClientRunningOnController();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public IsValidControllerUpdateVersionResp IsValidControllerUpdateVersion(int updaterVersionMajor, int updaterVersionMinor, int updaterVersionBuild, 
        int updaterVersionRevision, String updaterProductName)
    {
        var resp = new IsValidControllerUpdateVersionResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // The four version parts are assembled into a System.Version. A negative part
                // makes the constructor throw ArgumentOutOfRangeException, which is recorded on
                // the response.
                var updaterVersion = new Version(updaterVersionMajor, updaterVersionMinor, updaterVersionBuild, updaterVersionRevision);
                // The built version and the product name are checked together by the software
                // repository.
                resp.Value = dev.Software.IsValidControllerUpdate(updaterVersion, updaterProductName);
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public UpdateSoftwareResp UpdateSoftware( String userName, Byte[] updater, Byte[] signature, Byte[] configuration )
    {
        var resp = new UpdateSoftwareResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // The updater, signature and configuration arrive as raw byte arrays and are
                // passed unchanged. The Commit follows only if Update returns.
                dev.Software.Update( userName, updater, signature, configuration );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public GetValidAcquisitionTypesResp GetValidAcquisitionTypes()
    {
        var resp = new GetValidAcquisitionTypesResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // The license data decides the acquisition types, returned as an array.
                resp.Value = dev.Licenses.ValidAcquisitionTypes.ToArray();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public HasColorCubeLicenseResp HasColorCubeLicense()
    {
        var resp = new HasColorCubeLicenseResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // A property read of the color-cube license flag.
                resp.Value =  dev.Licenses.HasColorCubeLicense;
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public IsValidControllerUpdateLicenseResp IsValidControllerUpdateLicense(DateTime updaterMajorReleaseDate)
    {
        var resp = new IsValidControllerUpdateLicenseResp();

        try
        {
            using (var dev = this.Device())
            {
                // The updater's major release date is checked against the installed licenses.
                resp.Value = dev.Licenses.IsValidControllerUpdate(updaterMajorReleaseDate);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    /// <summary>
    /// After the update, whether it succeeded or failed, a transaction group built with no job ID
    /// prunes invalid license items. LogErr is passed to it as the exception logger. That step sits
    /// outside the try, so an exception thrown there leaves the method instead of being recorded.
    /// </summary>
    [WebMethod] public UpdateLicensesResp UpdateLicenses(Byte[] licenses, Byte[] signature, String userName)
    {
        var resp = new UpdateLicensesResp();
        try
        {
            using (var dev = this.Device())
            {
                // The license bytes and signature are forwarded unchanged with the user name, and
                // a Commit follows.
                dev.Licenses.Update(licenses, signature, userName);

                dev.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        // NOTE: Now do the NASTY pruning of invalid license items
        new DeviceRepositorySetTrxGroup(null).PruneInvalidLicenseItems(LogErr);
        return resp;
    }

    [WebMethod] public GetVesselRowResp GetVesselRow( int vesselID )
    {
        var resp = new GetVesselRowResp();
        try
        {
            using ( var dev = Device() )
            {
                // The vessel row is fetched by vessel ID.
                resp.Value = dev.Vessels.GetVesselRow( vesselID );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetProcDefImageStackVesselResp GetProcDefImageStackVessel( int vesselID, ObjectiveMagnificationCode mag )
    {
        var resp = new GetProcDefImageStackVesselResp();
        try
        {
            using ( var dev = Device() )
            {
                // The image stack vessel is selected by vessel ID and magnification.
                resp.Value = dev.ImageStacks.GetImageStackVessel( vesselID, mag );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public GetViewableFlrCalTestsResp GetViewableFlrCalTests()
    {
        var resp = new GetViewableFlrCalTestsResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // The viewable fluorescence tests come from the diagnostics repository with no
                // commit.
                resp.Value = dev.Diagnostics.GetViewableFlrTests();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetViewableOpticsCalTestsResp GetViewableOpticsCalTests()
    {
        var resp = new GetViewableOpticsCalTestsResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // Viewable optics tests, read without a commit.
                resp.Value = dev.Diagnostics.GetViewableOpticsTests();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetViewableSpatialCalTestsResp GetViewableSpatialCalTests()
    {
        var resp = new GetViewableSpatialCalTestsResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // Viewable spatial tests, read without a commit.
                resp.Value = dev.Diagnostics.GetViewableSpatialTests();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetCalTestImagePayloadResp GetCalTestImagePayload( CalTestImageStackIdentifierState identifier, CalTestImageTypeCode imageType )
    {
        var resp = new GetCalTestImagePayloadResp();
        try
        {
            using ( var dev = this.Device() )
            {
                // The cal test stack identifier and image type together select the payload.
                resp.Value = dev.Images.GetCalTestImagePayload( identifier, imageType );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }
    #endregion

    #region Image marking methods
    [WebMethod]
    public GetPrintingMarksResp GetPrintingMarksForID(ScanVesselImageStackIdentifierState id)
    {
        var resp = new GetPrintingMarksResp();
        try
        {
            using (var dev = this.Device())
            {
                // The printing marks for the stack are copied into an array while the session is
                // open.
                resp.Value = dev.ImageMarks.GetPrintingMarksForID(id).ToArray();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetCountingMarksResp GetCountingMarksForID(ScanVesselImageStackIdentifierState id)
    {
        var resp = new GetCountingMarksResp();
        try
        {
            using (var dev = this.Device())
            {
                // The counting marks for the same kind of identifier are copied into an array.
                resp.Value = dev.ImageMarks.GetCountingMarksForID(id).ToArray();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }
    
    [WebMethod] public SavePrintingMarkResp SavePrintingMark(ScanVesselImageStackIdentifierState id, PrintingMarkState mark)
    {
        var resp = new SavePrintingMarkResp();
        try
        {
            using (var dev = this.Device())
            {
                // Value takes what SavePrintingMark returns, and the DbContext commit follows in
                // the same session.
                resp.Value =  dev.ImageMarks.SavePrintingMark(id, mark);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public SaveCountingMarkResp SaveCountingMark(ScanVesselImageStackIdentifierState id, VesselImageMarkState mark)
    {
        var resp = new SaveCountingMarkResp();
        try
        {
            using (var dev = this.Device())
            {
                // Same save-then-commit shape for a counting mark.
                resp.Value = dev.ImageMarks.SaveCountingMark(id, mark);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public SaveTemplateImageMarkGroupResp SaveTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
    {
        var resp = new SaveTemplateImageMarkGroupResp();
        try
        {
            using (var dev = this.Device())
            {
                // The template group is saved and its result returned before the commit.
                resp.Value = dev.ImageMarks.SaveTemplateImageMarkGroup(markGroup);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }
    
    [WebMethod] public SaveVesselImageMarkGroupResp SaveVesselImageMarkGroup(VesselImageMarkGroup markGroup)
    {
        var resp = new SaveVesselImageMarkGroupResp();
        try
        {
            using (var dev = this.Device())
            {
                // The vessel-specific mark group is saved the same way.
                resp.Value = dev.ImageMarks.SaveVesselImageMarkGroup(markGroup);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public DeleteTemplateImageMarkGroupResp DeleteTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
    {
        var resp = new DeleteTemplateImageMarkGroupResp();
        try
        {
            using (var dev = this.Device())
            {
                // The whole template group object is passed for deletion, then committed.
                dev.ImageMarks.DeleteTemplateImageMarkGroup(markGroup);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public DeleteVesselImageMarkGroupResp DeleteVesselImageMarkGroup(VesselImageMarkGroup markGroup)
    {
        var resp = new DeleteVesselImageMarkGroupResp();
        try
        {
            using (var dev = this.Device())
            {
                // Deletes a vessel mark group, committed in the same session.
                dev.ImageMarks.DeleteVesselImageMarkGroup(markGroup);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public DeletePrintingMarkResp DeletePrintingMark(int vesselID, PrintingMarkState mark)
    {
        var resp = new DeletePrintingMarkResp();
        try
        {
            using (var dev = this.Device())
            {
                // Deletion takes the vessel ID beside the mark itself.
                dev.ImageMarks.DeletePrintingMark(vesselID, mark);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public DeleteCountingMarkResp DeleteCountingMark(int vesselID, VesselImageMarkState mark)
    {
        var resp = new DeleteCountingMarkResp();
        try
        {
            using (var dev = this.Device())
            {
                // The counting mark counterpart of DeletePrintingMark.
                dev.ImageMarks.DeleteCountingMark(vesselID, mark);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public UpdatePrintingMarkResp UpdatePrintingMark(int vesselID, PrintingMarkState mark)
    {
        var resp = new UpdatePrintingMarkResp();
        try
        {
            using (var dev = this.Device())
            {
                // Updates a printing mark for the vessel and commits.
                dev.ImageMarks.UpdatePrintingMark(vesselID, mark);
                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }
    
    [WebMethod]
    public UpdateCountingMarkResp UpdateCountingMark(int vesselID, VesselImageMarkState mark)
    {
        var resp = new UpdateCountingMarkResp();
        try
        {
            using (var dev = this.Device())
            {
                // Updates a counting mark for the vessel and commits.
                dev.ImageMarks.UpdateCountingMark(vesselID, mark);
                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetTemplateImageMarkGroupsResp GetTemplateImageMarkGroups()
    {
        var resp = new GetTemplateImageMarkGroupsResp();
        try
        {
            using (var dev = this.Device())
            {
                // The templates come from the master list of mark groups, not from any vessel.
                resp.Value = dev.ImageMarks.GetImageMarkGroupsMasterList().ToArray();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetVesselImageMarkGroupsResp GetVesselImageMarkGroups(int vesselID)
    {
        var resp = new GetVesselImageMarkGroupsResp();
        try
        {
            using (var dev = this.Device())
            {
                // Mark groups for one vessel, returned as an array.
                resp.Value = dev.ImageMarks.GetImageMarkGroupsForVessel(vesselID).ToArray();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod]
    public GetVesselPrintingMarksTimeEstimationResp GetVesselPrintingMarksTimeEstimation(int vesselID)
    {
        var resp = new GetVesselPrintingMarksTimeEstimationResp();
        try
        {
            using (var dev = this.Device())
            {
                // A time estimate for printing the vessel's marks; read-only.
                resp.Value = dev.ImageMarks.GetVesselPrintingMarksTimeEstimation(vesselID);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public AddPrintingMarkJobResp AddPrintingMarkJob(int vesselID)
    {
        var resp = new AddPrintingMarkJobResp();
        try
        {
            using (var dev = this.Device())
            {
                // Creates the printing-mark job for the vessel's marks and commits. Value is what
                // the repository returns for it.
                resp.Value =  dev.ImageMarks.PrintVesselImageMarks(vesselID);

                dev.DbContext.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    [WebMethod] public VesselHasAnyPrintingMarksResp VesselHasAnyPrintingMarks(int vesselID)
    {
        var resp = new VesselHasAnyPrintingMarksResp();

        try
        {
            using (var dev = this.Device())
            {
                // A single yes/no for whether the vessel has any printing marks.
                resp.Value = dev.ImageMarks.VesselHasAnyPrintingMarks(vesselID);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }
    
    [WebMethod] public GetVesselImageMarkMetricsResp GetVesselImageMarkMetrics(int groupId, int vesselId, DateTime dt)
    {
        var resp = new GetVesselImageMarkMetricsResp();

        try
        {
            using (var dev = this.Device())
            {
                // The metrics are selected by mark group, vessel and scan time together.
                resp.Value = dev.ImageMarks.GetImageMarkMetrics(groupId, vesselId, dt);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }

    #endregion

    #region Alys/Device Search Methods
    [WebMethod] public GetSearchJobByIdResp GetSearchJobByID( int jobID )
    {
        var resp = new GetSearchJobByIdResp();
        try
        {
            using ( var dev = Device() )
            {
                // A single search job, fetched by ID through a session opened without the job ID.
                resp.Value = dev.Jobs.GetSearchJob( jobID );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }
    #endregion

    #region Vessel Archive Web Methods
    [WebMethod] public GetArchiveHardSizeLimitAppSettingResp GetArchiveHardSizeLimit()
    {
        var resp = new GetArchiveHardSizeLimitAppSettingResp();
        try
        {
            using ( var dev = Device() )
            {
                // The limit is converted with ToString, so the caller receives text and must parse
                // it; a Commit follows the read.
                resp.Value = dev.AppSettings.ArchiveHardSizeLimit.ToString();

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetArchiveSoftSizeLimitAppSettingResp GetArchiveSoftSizeLimit()
    {
        var resp = new GetArchiveSoftSizeLimitAppSettingResp();
        try
        {
            using ( var dev = Device() )
            {
                // Same string conversion and commit as the hard limit.
                resp.Value = dev.AppSettings.ArchiveSoftSizeLimit.ToString();

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public GetIsSolletraOwnedDeviceAppSettingResp IsSolletraOwnedDevice()
    {
        var resp = new GetIsSolletraOwnedDeviceAppSettingResp();
        try
        {
            using ( var dev = Device() )
            {
                // An ownership flag read from the app settings.
                resp.Value = dev.AppSettings.IsSolletraOwnedDevice();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public GetStandardChipSizeResp GetStandardChipSize(ObjectiveState o)
    {
        var resp = new GetStandardChipSizeResp();
        try
        {
            using (var dev = Device())
            {
                // The standard chip size is derived from the objective state.
                resp.Value = dev.ReferenceData.GetStandardChipSize(o);
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }
    
    [WebMethod] public GetScanPatternResp GetScanPattern(int vesselId, DateTime dt)
    {
        var resp = new GetScanPatternResp();

        try
        {
            using ( var dev = Device() )
            {
                // The scan pattern is selected by vessel and scan time.
                resp.Value =  dev.Vessels.GetScanPattern(vesselId, dt);
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }
    #endregion

    #region Auto-Calibration Tests Web Methods
    [WebMethod] public GetVesselArchivalInfoResp GetVesselArchivalInfo( Int32[] vesselIds )
    {
        var resp = new GetVesselArchivalInfoResp();
        try
        {
            using ( var dev = Device() )
            {
                // The vessel IDs are passed as a whole array, and an empty array is forwarded
                // unchanged.
                resp.Value = dev.Vessels.GetVesselArchivalInfo( vesselIds );
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetCalTestAutoScaleValuesResp GetCalTestAutoScales(float minPref, float maxPref, CalTestImageStackIdentifierState id)
    {
        var resp = new GetCalTestAutoScaleValuesResp();
        try
        {
            using (var dev = Device())
            {
                // The min and max preferences are forwarded with the cal test identifier, and the
                // repository's result becomes Value.
                resp.Value = dev.Diagnostics.GetColorCalTestMinMaxValues(minPref, maxPref,id);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }
    #endregion

    #region Retrieving System Log Entries
    [WebMethod] public GetLogEntriesResp GetLogEntries( Int32 top, Int16 filter )
    {
        var resp = new GetLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // The Int16 filter is cast straight to the enum. C# does not check enum casts, so
                // a number with no named member is forwarded as is.
                var tmp = dev.Logs.GetLogEntries( top, (LogEntryFilterTypeCode)filter );
                // Value is set only when at least one entry exists; with none, the response keeps
                // its default Value. Count and ToArray each enumerate the sequence.
                if ( tmp.Count() > 0 )
                {
                    resp.Value = tmp.ToArray();
                }
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod]
    public GetLogEntriesResp GetLogEntriesWithSourceParam( Int32 top, Int16 filter, Int16 source )
    {
        var resp = new GetLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Both the filter and the source arrive as Int16 and are cast to their enums
                // without range checks.
                var tmp = dev.Logs.GetLogEntries( top, (LogEntryFilterTypeCode)filter, (LogEntrySourceTypeCode)source );
                if ( tmp.Count() > 0 )
                {
                    // Same empty-result handling as GetLogEntries.
                    resp.Value = tmp.ToArray();
                }
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public GetLogEntriesResp GetLogEntriesWithDateTime( DateTime dt )
    {
        var resp = new GetLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Entries are selected by date and time only, with the same empty-result handling
                // as GetLogEntries.
                var tmp = dev.Logs.GetLogEntries( dt );
                if ( tmp.Count() > 0 )
                {
                    resp.Value = tmp.ToArray();
                }
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }
    #endregion

    #region Recording System Log Entries
    [WebMethod] public AddLogEntriesResp AddClientEntry(String format, params Object[] args)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // The format and args are handed to the log repository, which forms the entry, and
                // the entry is committed in the same session.
                resp.Value = dev.Logs.AddClientEntry( format, args );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod]
    public AddLogEntriesResp AddClientErr(String format, params Object[] args)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // The error counterpart of AddClientEntry, with the same format and args.
                resp.Value = dev.Logs.AddClientErr( format, args );
            
                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }
        
        return resp;
    }

    [WebMethod] public AddLogEntriesResp AddDeviceEntry(String entry)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // The device log methods below differ only in which repository method records the
                // entry. Each passes the text through and commits before returning.
                resp.Value = dev.Logs.AddDeviceEntry( entry );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddLogEntriesResp AddDeviceGenericErr(String entry)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Records a generic device error.
                resp.Value = dev.Logs.AddDeviceGenericErr( entry );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddLogEntriesResp AddDeviceCameraErr(String entry)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Records a device camera error.
                resp.Value = dev.Logs.AddDeviceCameraErr( entry );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddLogEntriesResp AddDeviceDrawerOpenErr(String entry)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Records a drawer-open error.
                resp.Value = dev.Logs.AddDeviceDrawerOpenErr( entry );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddLogEntriesResp AddDeviceDrawerCloseErr(String entry)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Records a drawer-close error.
                resp.Value = dev.Logs.AddDeviceDrawerCloseErr( entry );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddLogEntriesResp AddMaintenanceLogEntry(String entry)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Records a maintenance log entry and commits it.
                resp.Value = dev.Logs.AddMaintenanceLogEntry( entry );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddLogEntriesResp AddCalTest(String entry)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Records a calibration test entry.
                resp.Value = dev.Logs.AddCalTest( entry );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddLogEntriesResp AddArchiveEntry(String format, params Object[] args)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using ( var dev = Device() )
            {
                // Archive entries take a format and args like the client entries above.
                resp.Value = dev.Logs.AddArchiveEntry( format, args );

                dev.Commit();
            }
        }
        catch ( Exception ex ) { resp.Exception( ex ); }

        return resp;
    }

    [WebMethod] public AddLogEntriesResp AddArchiveErr(String format, params Object[] args)
    {
        var resp = new AddLogEntriesResp();
        try
        {
            using (var dev = Device())
            {
                // The archive error counterpart, committed the same way.
                resp.Value = dev.Logs.AddArchiveErr(format, args);

                dev.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }
    #endregion

    #region Custom Plotting Group Methods
    [WebMethod] public CreateCustomPlotGroupResp CreateCustomPlotGroup(CustomPlotGroupState group)
    {
        var resp = new CreateCustomPlotGroupResp();
        try
        {
            using (var dev = Device())
            {
                // Value is the repository's result for the created group, and a Commit follows.
                resp.Value = dev.CustomPlotGroups.CreateCustomPlotGroup(group);

                dev.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }
    [WebMethod] public DeleteCustomPlotGroupResp DeleteCustomPlotGroup(int groupID)
    {
        var resp = new DeleteCustomPlotGroupResp();
        try
        {
            using (var dev = Device())
            {
                // The group is deleted by ID, and the deletion is committed.
                dev.CustomPlotGroups.DeleteCustomPlotGroup(groupID);

                dev.Commit();
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }
    [WebMethod] public GetCustomPlotGroupsResp GetCustomPlotGroups(byte vesselRows, byte vesselColumns)
    {
        var resp = new GetCustomPlotGroupsResp();
        try
        {
            using (var dev = Device())
            {
                // The vessel's row and column counts, each a byte, select which groups come back.
                resp.Value = dev.CustomPlotGroups.GetCustomPlotGroups(vesselRows, vesselColumns);
            }
        }
        catch (Exception ex) { resp.Exception(ex); }

        return resp;
    }
    #endregion

    [WebMethod] public GenericWebServiceResp<Int32> GetGenericInt()
    {
        // Returns the fixed value 1 without opening a session or catching errors.
        return new GenericWebServiceResp<Int32>{ Value = 1 };
    }

    [WebMethod] public GenericWebServiceResp<List<Int32>> GetGenericListInt()
    {
        // Builds a fixed list holding 2, 3 and 4, again without a session.
        GenericWebServiceResp<List<Int32>> ret = new GenericWebServiceResp<List<int>>();
        ret.Value = new List<int>();
        ret.Value.Add(2);
        ret.Value.Add(3);
        ret.Value.Add(4);

        return ret;
    }

    #region Helper Methods
    /// <summary>
    /// Every session in this class is created here. Job-specific calls pass the job's ID, and the
    /// constructor receives it as given, including null.
    /// </summary>
    private Server.IncuCyteDeviceServer Device( Int32? jobID )
    {
        return new Server.IncuCyteDeviceServer( jobID );
    }

    private Server.IncuCyteDeviceServer Device()
    {
        // The general session, with a null job ID.
        return this.Device( null );
    }

    /// <summary>
    /// LogErr is public but carries no WebMethod attribute, so ASMX does not expose it as an
    /// operation. It is passed as the logger for license pruning.
    /// </summary>
    public void LogErr(Exception ex)
    {
        try
        {
            // The exception goes to the web service error log first.
            IncuCyteWsErrorLog.WriteLine(ex);
        }
        catch
        {
            // If writing the error log throws, the original exception is written to the trace
            // instead, so a logging failure does not reach LogErr's caller from the first writer.
            SnTrace.WriteLine(ex);
        }
    }
    #endregion
}
}
