/*
 * Groups thin request classes for vessel and scan data. Each has one Do method that forwards its
 * arguments to a single service call inside the base class's RetryableDo and returns that
 * response. Most classes call Services, GetScanVesselReq calls StateServices and DeleteVesselReq
 * calls LongOperationServices. No class keeps state between calls.
 */
using System;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.StandardWebServices;
using Solletra.Messaging.WebServices;
using Solletra.IO;
using Solletra.Messaging;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
	public class GetScanVesselReq : WebServicesRequest
	{
		public ScanVesselStateResp Do( int vesselID, DateTime dt, bool includeDiagnosticMetrics )
		{
			return RetryableDo( () =>
			{
				// This call goes to StateServices, not Services, with all three arguments
				// forwarded unchanged.
				return StateServices.GetScanVessel( vesselID, dt, includeDiagnosticMetrics );
			}
			);
		}
	}

	public class GetScanVesselForAlysJobReq : WebServicesRequest
	{
		public GenericWebServiceRespOfScanVesselState Do( int vesselID, bool includeDiagnosticMetrics, int jobID )
		{
			return RetryableDo( () =>
			{
				// All three arguments are forwarded unchanged, and the response comes back as
				// GenericWebServiceRespOfScanVesselState.
				return Services.GetScanVesselForAlysJob( vesselID, includeDiagnosticMetrics, jobID );
			}
			);
		}
	}

	public class GetVesselUnmixReq : WebServicesRequest
	{
		public GetVesselUnmixResp Do( int vesselID )
		{
			return RetryableDo( () =>
			{
				return Services.GetVesselUnmix( vesselID );
			}
			);
		}
	}

	public class GetSearchVesselReq : WebServicesRequest
	{
		public GetSearchVesselResp Do( int vesselID )
		{
			return RetryableDo( () =>
			{
				return Services.GetSearchVessel( vesselID );
			}
			);
		}
	}

	public class GetVesselRowReq : WebServicesRequest
	{
		public GetVesselRowResp Do( int vesselID )
		{
			return RetryableDo( () =>
			{
				return Services.GetVesselRow( vesselID );
			}
			);
		}
	}

	public class GetVesselScanTimesReq : WebServicesRequest
	{
		public GetVesselScanTimesResp Do( int vesselID )
		{
			return RetryableDo( () =>
			{
				return Services.GetVesselScanTimes( vesselID );
			}
			);
		}
	}

	public class GetTimeRangeScanPatternsReq : WebServicesRequest
	{
		public GetTimeRangeScanPatternsResp Do( int vesselID )
		{
			return RetryableDo( () =>
			{
				return Services.GetTimeRangeScanPatterns( vesselID );
			}
			);
		}
	}

	public class SaveUnmix : WebServicesRequest
	{
		public SaveScanVesselUnmixResp Do( int vesselID, float c1Crosstalk, float c2Crosstalk )
		{
			return RetryableDo( () =>
			{
				// The two crosstalk values are forwarded as given, with no range check in this
				// class.
				return Services.SaveScanVesselUnmix( vesselID, c1Crosstalk, c2Crosstalk );
			}
			);
		}
	}

	public class GetVesselMetricsReq : WebServicesRequest
	{
		public GetVesselMetricsResp Do( int vesselID, bool includeDiagnosticMetrics )
		{
			return RetryableDo( () =>
			{
				return Services.GetVesselMetrics( vesselID, includeDiagnosticMetrics );
			}
			);
		}
	}

	public class GetAllSearchVesselsReq : WebServicesRequest
	{
		public GetAllSearchVesselsResp Do()
		{
			return RetryableDo( () =>
			{
				return Services.GetAllSearchVessels();
			}
			);
		}
	}

	public class GetFilteredScannedVesselsReq : WebServicesRequest
	{
		public GetFilteredScannedVesselsResp Do( int? trayTypeID )
		{
			return RetryableDo( () =>
			{
				// A null trayTypeID is passed on as null. The service method called is
				// GetAllFilteredScannedVessels, whose name differs from this class's name.
				return Services.GetAllFilteredScannedVessels( trayTypeID );
			}
			);
		}
	}

	public class GetOnDemandRescanScheduleVesselReq : WebServicesRequest
	{
		public GetOnDemandRescanScheduleVesselResp Do( int vesselID )
		{
			return RetryableDo( () =>
			{
				return Services.GetOnDemandRescanScheduleVessel( vesselID );
			}
			);
		}
	}

	public class DeleteVesselReq : WebServicesRequest
	{
		/// <summary>
		/// The return type is fully qualified because the response type comes from the
		/// LongOperationWebServices namespace, which this file does not import.
		/// </summary>
		public Solletra.IncuCyte.Client.LongOperationWebServices.DeleteVesselResp Do( int vesselID, int deletingUserID )
		{
			// The timeout is set before RetryableDo runs, so the delete call made inside it goes
			// out under the 20-minute limit. Moving this line after the call would leave that call
			// on the earlier setting.
			Use20MinClientTimeout();

			return RetryableDo( () =>
			{
				return LongOperationServices.DeleteVessel( vesselID, deletingUserID );
			}
			);
		}
	}

	public class GetScanPatternReq : WebServicesRequest
	{
		public GetScanPatternResp Do( int vesselID, DateTime dt )
		{
			return RetryableDo( () =>
			{
				return Services.GetScanPattern( vesselID, dt );
			}
			);
		}
	}
}
