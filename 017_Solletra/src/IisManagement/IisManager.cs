/*
 * Controls the IIS web service in two ways: by launching the iisreset tool as a separate process,
 * or through a ServiceController bound to the W3SVC service name. Start and Stop wrap a command
 * object and pass it to DoIt, which opens the controller, lets the command act on it and then
 * disposes it. Status reads the controller's state and converts it by name.
 */
using System.ServiceProcess;
using Solletra.ServiceProcess;

namespace Solletra.IisManagement
{
	public class IisManager
	{
		#region Constants

		public const string IisServiceName = "W3SVC";

		public static string IisResetCommand = "iisreset";
		public static string IisResetCommandStopArg = "/stop";
		public static string IisResetCommandStartArg = "/start";

		#endregion

		#region Singleton access

		static IisManager _one = null;

		public static IisManager One
		{
			get
			{
				if (_one == null)
					_one = new IisManager();
				return _one;
			}
		}

		#endregion

		#region Hammer IISADMIN to life, hard!

		/// <summary>
		/// Launches iisreset and returns at once, without waiting for the tool to finish.
		/// </summary>
		public void StopUsingNewProcess()
		{
			System.Diagnostics.Process.Start(IisResetCommand, IisResetCommandStopArg);
		}

		public void StartUsingNewProcess()
		{
			System.Diagnostics.Process.Start(IisResetCommand, IisResetCommandStartArg);
		}

		public void RestartUsingNewProcess()
		{
			System.Diagnostics.Process.Start(IisResetCommand);
		}

		#endregion
		
		#region Status

		public IisManagerStatus Status
		{
			get
			{
				using (var sc = new ServiceController(IisServiceName))
				{
					AssertNotNull(sc);
					var result = sc.Status;
					sc.Close();
					// Enum.Parse maps by name, so IisManagerStatus needs a member named like each
					// status the service can report, or this throws.
					return (IisManagerStatus)System.Enum.Parse(typeof(IisManagerStatus), result.ToString());
				}
			}
		}
		#endregion

		#region Doers (start/stop/restart)

		public void Start()
		{
			DoIt(new StartIisCommand());
		}

		public void Stop()
		{
			DoIt(new StopIisCommand());
		}

		#endregion
		
		#region Utilities

		void DoIt(IIisCommand c)
		{
			using (var sc = new ServiceController(IisServiceName))
			{
				AssertNotNull(sc);
				try
				{
					c.DoIt(sc);
				}
				catch (System.NotImplementedException)
				{
					// Mono controls no Windows services: there is no IIS here to stop or start.
					return;
				}
				sc.Close();
			}
		}

		void AssertNotNull(ServiceController sc)
		{
			if (sc == null)
				throw new IisException("A non-null service controller is required.");
		}

		#endregion
	}
}
