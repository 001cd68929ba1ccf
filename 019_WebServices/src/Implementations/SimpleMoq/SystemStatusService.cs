/*
 * Answers ISystemStatusService queries without shared state: every method runs or awaits a short
 * delay, then returns either a constant or a value drawn from a new Random.
 */
namespace WebServices.Implementations.SimpleMoq
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;

	using WebServices.DTO;
	using WebServices.Interfaces;

	public class SystemStatusService : ISystemStatusService
    {
	    public Task<bool> IsServiceAvailable()
	    {
			return Task.Run(() =>
				{
					// Returns at once with no delay, so the service is always reported as
					// available.
					return true;
				});
	    }

	    public Task<bool> IsSystemIdle()
	    {
			return Task.Run(() =>
				{
					Thread.Sleep(1000);
					// Next(0, 2) gives 0 or 1, so the result is true about half the time; the
					// three yes/no checks below use the same rule.
					return new Random().Next(0, 2) > 0;
				});
	    }

		public Task<bool> CanStartActivity()
		{
			return Task.Run(() =>
				{
					Thread.Sleep(1000);
					return new Random().Next(0, 2) > 0;
				});
		}

		public Task<bool> CanStartOpticsReconfiguration()
		{
			return Task.Run(() =>
				{
					Thread.Sleep(1000);
					return new Random().Next(0, 2) > 0;
				});
		}

		public Task<bool> GetPowerdownAvailability()
	    {
			return Task.Run(() =>
				{
					Thread.Sleep(1000);
					return new Random().Next(0, 2) > 0;
				});
	    }

	    public Task<DeviceInformationDto> GetZoomInformation()
	    {
		    return Task.Run(() =>
			    {
					Thread.Sleep(2000);
					// The device details are fixed text joined by CRLF pairs, with the shared
					// Helpers.DummyResults appended after a line holding only a dash.
					var dummyResults = new DeviceInformationDto
					{
						IpAddress = "127.0.0.0",
						MacAddress = "AA-AA-AA-AA-AA-AA",
						ResultDetails =
"ZOOM Controller Version: 2015A Rev1" + "\r\n"
+ "Drive Image Version: Zoom 2014A BID 0.4 2014-05-19" + "\r\n"
+ "Interop Assembly Version: 20151.2.55.99.16700" + "\r\n"
+ "Firmware Version: 20151.2.4.0" + "\r\n"
+ "Solletra C++ Library Version: 20151.2.2.0" + "\r\n"
+ "Job Processor Version: 20151.2.5599.16708" + "\r\n"
+ "Motor Controller Version: 20151.1.1" + "\r\n"
+ "-" + "\r\n"
+ Helpers.DummyResults,
					};

				    return dummyResults;
			    });
	    }

	    /// <summary>
	    /// Both APK parameters are ignored; the method only awaits a two-second thread-pool task.
	    /// </summary>
	    public async Task DownloadNewApk(string apkPath, string apkName)
	    {
		    await Task.Run(() =>
			    {
				    Thread.Sleep(2000);
			    });
	    }

	    /// <summary>
	    /// Ignores its arguments and reports success at once, without any delay.
	    /// </summary>
	    public Task<bool> DeleteOldApk(string apkPath, string apkName)
	    {
			return Task.Run(() =>
				{
					return true;
				});
	    }

	    /// <summary>
	    /// Unlike the other methods, this one awaits Task.Delay instead of blocking a pool thread
	    /// with Thread.Sleep.
	    /// </summary>
	    public async Task<OpticsTestResults> GetStatusResultsOfOpticsTest()
	    {
			//wait for one second and returns fake results
			await Task.Delay(1000);
			// Values 0..4: 0 and 4 both map to Success, so a pass comes up about two times in five
			// and each other state one in five.
			var random = new System.Random().Next(0, 5);
			switch (random)
			{ 
				case 0:
					return OpticsTestResults.Success;
				case 1:
					return OpticsTestResults.ServerDetectionFailed;
				case 2:
					return OpticsTestResults.Failed;
				case 3:
					return OpticsTestResults.Unknown;
				default:
					return OpticsTestResults.Success;
			}
	    }
    }
}
