/*
 * Ribbon counterpart of SnFormBase: the constructor runs PreInitialize, InitializeComponent and
 * PostInitialize in order, and PostInitialize calls SnInitialize, all before any derived
 * constructor body.
 */
using DevExpress.XtraBars.Ribbon;

namespace Solletra.Win.Forms
{
	public class SnRibbonFormBase : RibbonForm
	{
		public SnRibbonFormBase()
		{
			InitializeRibbonFormBase();
		}
		
		protected virtual void InitializeComponent()
		{
		}
		
		protected virtual void PreInitialize()
		{
		}
		
		protected virtual void PostInitialize()
		{
			this.SnInitialize();
		}
		#region Private methods

		private void InitializeRibbonFormBase()
		{
			PreInitialize();
			InitializeComponent();
			PostInitialize();
		}

		#endregion
		
	}
}
