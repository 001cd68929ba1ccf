/*
 * Runs the shared third-party initialization first, then the server's own init calls. Any
 * exception from those calls is written to SnTrace and not rethrown, so startup continues.
 */
using System;

namespace Solletra.IncuCyte.Server
{
	public static class IncuCyteServerInitializer
	{
		public static void Initialize3rdParty()
		{
			IncuCyteInitializer.Initialize3rdParty();
			Initialize3rdPartyInitCalls();
		}
		private static void Initialize3rdPartyInitCalls()
		{
			try
			{
				Initialize3rdPartyInitCallsSecured();
			}
			catch (Exception e)
			{
				SnTrace.WriteLine(e);
			}
		}
		private static void Initialize3rdPartyInitCallsSecured()
		{
		}
	}
}
