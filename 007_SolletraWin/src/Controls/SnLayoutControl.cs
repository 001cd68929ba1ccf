using System.Linq;

using DevExpress.XtraLayout;


namespace Solletra.Win.Controls
{
	/// <summary>
	/// The Layout control to use. Just like the DevExpress version but also allows
	/// restricting individual developers from customizing in code.
	/// </summary>
	public class SnLayoutControl : LayoutControl
	{
		public SnLayoutControl() : base() { Initialize(); }

		public SnLayoutControl(bool createFast) : base(createFast) { Initialize(); }

		public SnLayoutControl(bool fAllowUseSplitters, bool fAllowUseTabbedGroup) : base(fAllowUseSplitters, fAllowUseTabbedGroup) { Initialize(); }

		/// <summary>
		/// Swaps in an implementor so that the customization menu follows
		/// AllowEndUserCustomization.
		/// </summary>
		protected override LayoutControlImplementor CreateILayoutControlImplementorCore()
		{
			return new SnLayoutContorlImplementor(this);
		}
		
		/// <summary>
		/// Customization is on only in debug builds on a machine SnDev reports as a developer's.
		/// The value is fixed at construction.
		/// </summary>
		private void Initialize()
		{
			AllowEndUserCustomization = SnDev.IsDebug && SnDev.IsDeveloperMachine(null);
		}

		public bool AllowEndUserCustomization { get; private set; }
	}

	/// <summary>
	/// The implementor used to detect whether or not a developer is allowed to customize the view.
	/// </summary>
	public class SnLayoutContorlImplementor : LayoutControlImplementor
	{
		public SnLayoutContorlImplementor(DevExpress.XtraLayout.ILayoutControlOwner owner) : base(owner)
		{
		}

		/// <summary>
		/// The getter ignores anything passed to the setter. The cast expects the owner to be an
		/// SnLayoutControl.
		/// </summary>
		public override bool AllowCustomizationMenu
		{
			get
			{
				var snLayoutCOntrol = (this.owner as SnLayoutControl);
				return snLayoutCOntrol.AllowEndUserCustomization;
			}

			set
			{
				base.AllowCustomizationMenu = value;
			}
		}
	}
}
