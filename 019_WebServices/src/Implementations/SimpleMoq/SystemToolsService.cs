/*
 * Implements ISystemToolsService: the four controller and lock-pin actions only block a
 * thread-pool task for half a second or one second, while the filter module and optics calls pick
 * a random outcome, sleep for a second and then return it.
 */
namespace WebServices.Implementations.SimpleMoq
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;

	using WebServices.DTO;
	using WebServices.Interfaces;

	public class SystemToolsService : ISystemToolsService
    {
	    public Task DisengageGantryLockPin()
	    {
			return Task.Run(() =>
			{
				Thread.Sleep(500);
			});
	    }

	    public Task ShutDownController()
	    {
			return Task.Run(() =>
			{
				Thread.Sleep(1000);
			});
	    }

	    public Task RestartController()
	    {
			return Task.Run(() =>
			{
				Thread.Sleep(1000);
			});
	    }

		public Task WarmupController()
	    {
			return Task.Run(() =>
			{
				Thread.Sleep(1000);
			});
	    }

	    public Task<DetectFilterModuleDto> DetectFilterModule()
	    {
		    return Task.Run(() =>
			    {
				    // Next(0, 5) yields 0 to 4. Values 0 to 3 pick a fixed module whose detected
				    // and expected names match, and case 3 also flags a lamp house mismatch. A 4
				    // falls to default and returns null.
				    var random = new Random().Next(0, 5);
					Thread.Sleep(1000);
				    switch (random)
				    {
					    case 0:
							return new DetectFilterModuleDto { DetectedCube = "S3/SX1 G/R Optical Module", ExpectedCube = "S3/SX1 G/R Optical Module"};
					    case 1:
							return new DetectFilterModuleDto { DetectedCube = "SX5 G/O/NIR Optical Module", ExpectedCube = "SX5 G/O/NIR Optical Module" };
					    case 2:
							return new DetectFilterModuleDto { DetectedCube = "S3 Neuro O/NIR Optical Module", ExpectedCube = "S3 Neuro O/NIR Optical Module" };
					    case 3:
							return new DetectFilterModuleDto { DetectedCube = "Green/Orange/NIR StandS4 Alpha", ExpectedCube = "Green/Orange/NIR StandS4 Alpha" , LampHouseMismatch = true};
					    default:
					      return null;
				    }
			    });
	    }

	    public Task<bool> ResetFilterModule()
	    {
			return Task.Run(() =>
				{
					// Next(0, 1 + 1) yields 0 or 1, so the reset reports success about half the
					// time; SignalOpticsCheck follows the same rule.
					var random = new Random().Next(0, 1 + 1);
					Thread.Sleep(1000);
					return random == 1;
				});
	    }

	    public Task<bool> SignalOpticsCheck()
	    {
		    return Task.Run(() =>
			    {
				    var random = new Random().Next(0, 1 + 1);
				    Thread.Sleep(1000);
				    return random == 1;
			    });
	    }
    }
}
