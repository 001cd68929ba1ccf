/*
 * Exposes the attached displays as IScreen values by wrapping each System.Windows.Forms.Screen in
 * a ScreenWrapper. The wrappers are built lazily, anew on each enumeration of the result.
 */
using System.Collections.Generic;
using System.Linq;

using Solletra.OSes;

namespace Solletra.Win.WinOSs
{
	public static class SnWinOS
	{
		#region Screen
		public static class SnScreen
		{
			public static IEnumerable<IScreen> GetAllScreens()
			{
				return
					from System.Windows.Forms.Screen ws in System.Windows.Forms.Screen.AllScreens
					select new ScreenWrapper(ws);
			}
		}
		#endregion
	}
}
