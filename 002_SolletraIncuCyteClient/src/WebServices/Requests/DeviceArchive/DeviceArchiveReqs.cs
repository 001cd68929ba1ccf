
/*
 * Declares the device-archive endpoints as request types. DeviceArchiveReq fixes the
 * "DeviceArchive" prefix, and each subclass adds only a suffix equal to its class name without
 * "Req".
 */
namespace Solletra.IncuCyte.Client.WebServices.Requests.DeviceArchive {
	public abstract class DeviceArchiveReq : WebApiRequest {
		public override string RoutePrefix => "DeviceArchive";
	}


	public class DeleteDeviceAttachedArchiveReq : DeviceArchiveReq  {
		public override string RouteSuffix => "DeleteDeviceAttachedArchive";
	}


	public class GetDeviceAttachedArchiveSizeInBytesReq : DeviceArchiveReq  {
		public override string RouteSuffix => "GetDeviceAttachedArchiveSizeInBytes";
	}


	/// <summary>
	/// The singular and plural archive-map suffixes differ by one letter and are separate routes,
	/// so check which class is used before changing either.
	/// </summary>
	public class GetDeviceAttachedArchMapReq : DeviceArchiveReq  {
		public override string RouteSuffix => "GetDeviceAttachedArchMap";
	}


	public class GetDeviceAttachedArchMapsReq : DeviceArchiveReq  {
		public override string RouteSuffix => "GetDeviceAttachedArchMaps";
	}


	public class GetDeviceAttachedErrorReportReq : DeviceArchiveReq  {
		public override string RouteSuffix => "GetDeviceAttachedErrorReport";
	}

}
