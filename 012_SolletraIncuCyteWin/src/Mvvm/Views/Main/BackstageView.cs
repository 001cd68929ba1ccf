#region Using Directives

using System;
// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors.Repository;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;
using Solletra.Win;
using Solletra.Win.Controls;
// -- PROGRAMMER-MODIFIED CODE END -- //
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
using DevExpress.Utils.MVVM.Services;
// -- PROGRAMMER-MODIFIED CODE END -- //

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main {

	[ViewType( "Main.Backstage" )]
	public partial class BackstageView : BackstageViewBase {

		/// <summary>
		/// Entries that run a command instead of opening a page. Clicking one leaves the current
		/// highlight and title alone.
		/// </summary>
		private readonly List<AccordionControlElement> _actionElements;		// -- PROGRAMMER-MODIFIED CODE LINE --/

		/// <summary>
		/// The action list must be filled before InitializeStyles, because the default selection it
		/// makes reads _actionElements.
		/// </summary>
		public BackstageView() {
			// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
			_actionElements = new List<AccordionControlElement>{
				_exitAccordionControlElement,
				_debugAccordionControlElement
			};
			// -- PROGRAMMER-MODIFIED CODE END -- //

			InitializeStyles();
			// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
			InitializeEventing();
			// -- PROGRAMMER-MODIFIED CODE END -- //
			ViewModel = _mvvmContext.GetViewModel<BackstageViewModel>();

			// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
			_mvvmContext.RegisterService( this );

			// - register the document manager that will replace the view for the right side of the backstage -
			// as the user navigates, so that we don't have to carry all of the views around with us at once - //
			var subViewDocumentManagerService = DocumentManagerService.Create( ( NavigationFrame )_subMenuNavigationFrame );
			// Registered under the view model's own key, so page requests made with that key load
			// into the right-hand frame.
			_mvvmContext.RegisterService( BackstageViewModel.BackstageSubViewKey, subViewDocumentManagerService );
			// -- PROGRAMMER-MODIFIED CODE END -- //

			var fluentApi = _mvvmContext.OfType<BackstageViewModel>();

			// Bindings come after the view model and services are registered.
			InitializeBindings( fluentApi );
			BindCommands( fluentApi );
		}

		/// <summary>
		/// The default selection calls the handler directly, so it only restyles and sets the
		/// title; it does not run the connection command.
		/// </summary>
		private void InitializeStyles() {
			// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
			_layoutControl.ApplyStandardLookAndFeel();

			// - make the label that says what you picked be a little bigger -//
			_subMenuLayoutControlItem.AppearanceItemCaption.Font = new Font( "Arial", 24f );

			// - apply standard back colors and a big default font to the "menu options" on the left - //
			_backstageAccordionControl.ApplyBackstageStyle();

			// - set the default selection to be the first option. -//
			OnBackstageItemSelected( _backstageAccordionControl, new ElementClickEventArgs( _connectionAccordionControlElement ) );
			// -- PROGRAMMER-MODIFIED CODE END -- //
		}

		private void InitializeEventing() {
			_backstageAccordionControl.ElementClick += OnBackstageItemSelected;
		}

		private void InitializeBindings( MVVMContextFluentAPI<BackstageViewModel> fluentApi ) {
			// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
			// - make sure the debug tool is only shown when we are in debug mode. - //
			fluentApi.SetBinding( _debugAccordionControlElement, e => e.Visible, vm => vm.IsDebugAvailable );
			// -- PROGRAMMER-MODIFIED CODE END -- //
		}
		private void BindCommands( MVVMContextFluentAPI<BackstageViewModel> fluentApi ) {
			fluentApi.BindCommand( _connectionAccordionControlElement, vm => vm.ShowConnectionSubMenu() );
			fluentApi.BindCommand( _toolsAccordionControlElement, vm => vm.ShowToolsSubMenu() );
			fluentApi.BindCommand( _helpAccordionControlElement, vm => vm.ShowHelpSubMenu() );
			fluentApi.BindCommand( _exitAccordionControlElement, vm => vm.ExitApplication() );
			fluentApi.BindCommand( _debugAccordionControlElement, vm => vm.Debug() );
		}

		/// <summary>
		/// Exit and debug return before BeginUpdate, so no EndUpdate is left unmatched.
		/// </summary>
		private void OnBackstageItemSelected( object sender, ElementClickEventArgs e ) {
			// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
			// - make sure we don't flash controls in the user's face as we update - //
			if( _actionElements.Contains( e.Element ) ) {
				return;
			}
			// Must stay paired with EndUpdate below; no return may sit between them.
			_layoutControl.BeginUpdate();

			// - our standard active colors and styles - //
			var styling = new AppearanceObject {
				BackColor = SolletraWinConstants.ActiveColor,
				Font = SolletraWinConstants.StandardBoldFont,
				ForeColor = Color.White
			};

			// - turn on the new selected visual style - //
			e.Element.Appearance.Normal.Assign( styling );
			// Hovered and pressed get the same look, so the selected entry doesn't change when the
			// mouse is over it.
			e.Element.Appearance.Hovered.Assign( styling );
			e.Element.Appearance.Pressed.Assign( styling );

			// - reset every other back options controls to their disabled look and feel. - //
			foreach( AccordionControlElement element in _groupAccordionControlElement.Elements ) {
				// Only direct children of the group are reset; action entries keep their own look.
				if( element != e.Element && !_actionElements.Contains( element ) ) {
					element.Appearance.Normal.Assign( _backstageAccordionControl.Appearance.Item.Normal );
					element.Appearance.Hovered.Assign( _backstageAccordionControl.Appearance.Item.Hovered );
					element.Appearance.Pressed.Assign( _backstageAccordionControl.Appearance.Item.Pressed );
				}
			}

			// - set our submenu item to get the text from the control we just turned on \ clicked - //
			_subMenuLayoutControlItem.Text = e.Element.Text;

			_layoutControl.EndUpdate();
			// -- PROGRAMMER-MODIFIED CODE END -- //
		}
	}

	// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
	public class BackstageViewBase : IcControlViewBase<BackstageViewModel> {
	}
	// -- PROGRAMMER-MODIFIED CODE END -- //
}
