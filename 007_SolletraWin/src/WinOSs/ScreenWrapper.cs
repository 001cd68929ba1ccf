/*
 * Adapts a WinForms Screen to the IScreen interface. The constructor asserts a non-null screen.
 * Each property reads the matching Screen property on every call without caching it.
 */
using System.Diagnostics.CodeAnalysis;

using Solletra;
using Solletra.OSes;

namespace Solletra.Win.WinOSs
{
	[ExcludeFromCodeCoverage]
	public class ScreenWrapper : IScreen
	{
		System.Windows.Forms.Screen Value;

		public ScreenWrapper ( System.Windows.Forms.Screen aValue )
		{
			SnAssert.NotNull ( aValue );
			Value = aValue;
		}

		public int BitsPerPixel
		{
			get
			{
				return Value.BitsPerPixel;
			}
		}
		
		public System.Drawing.Rectangle Bounds
		{
			get
			{
				return Value.Bounds;
			}
		}
		
		public string DeviceName
		{
			get
			{
				return Value.DeviceName;
			}
		}
		
		public bool Primary
		{
			get
			{
				return Value.Primary;
			}
		}
		
		public System.Drawing.Rectangle WorkingArea
		{
			get
			{
				return Value.WorkingArea;
			}
		}
	}
}
