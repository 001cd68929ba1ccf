/*
 * Manages a panel of per-pair unmix channel editors for one vessel, tracks whether their ratios
 * hold unsaved edits, and saves or reverts those edits. The public LoadContext stores the API and
 * data source, snapshots the pairs for restore, then either clears the existing editors for
 * one-color data or rebuilds one editor per pair. When a child editor reports a change, its ratio
 * is written into the matching pair of the data source, the save and restore buttons appear, and
 * both events fire. Saving goes through the API and takes a new snapshot; restoring reverts to the
 * snapshot and rebuilds. The handlers read _DataSource, so a context must be loaded before they
 * act.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.FlowControl;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Messaging;
using Solletra.Win.Forms;
using CoreResources = Solletra.IncuCyte.Win.Properties.Resources;
using Solletra.Win.Forms.Collections;

namespace Solletra.IncuCyte.Win.Vessels
{
   public partial class UnmixEditor : IcControlBase, IHasUnsavedUnmixChanges
   {
      /// <summary>
      /// Both events start with an empty delegate, so they can be raised without a null check even
      /// when nobody has subscribed.
      /// </summary>
      public event Action UnmixValuesChanged = () => { };
      public event Action UnmixNeedsSavingChanged = () => { };

      /// <summary>
      /// When IsMuted is true, the child value-change handler returns at once and no edit is
      /// recorded.
      /// </summary>
      Muteable ValueChangedMuteable;
      IUnmixEditorApi Api;
      AcquisitionType _AcquisitionType;
      UnmixEditorDataSource _DataSource;
      /// <summary>
      /// Restore point: the pairs as they were at load or at the last successful save. It is built
      /// from new VesselUnmixPair objects, so later in-place ratio edits to the data source's pairs
      /// leave it unchanged.
      /// </summary>
      IEnumerable<VesselUnmixPair> _UnmixForRestore;

      public UnmixEditor()
      {
         this.ValueChangedMuteable = new Muteable();
         this._saveButton.Click += this._saveButton_Click;
         this._restoreButton.Click += this._restoreButton_Click;
      }

      /// <summary>
      /// Forwards the control set to each channel editor in the panel; other controls in the panel
      /// are skipped.
      /// </summary>
      public void SetDisableControlSet( ControlSet set )
      {
         foreach ( var item in this._unmixEditorPanel.Controls )
         {
            if ( item is UnmixEditorChannelEditor )
            {
               ( (UnmixEditorChannelEditor) item ).SetDisableControlSet( set );
            }
         }
      }

      public UnmixEditorDataSource UnmixData
      {
         get { return this._DataSource; }
      }

      // The call to LoadContext should initialize 2-color fields for 2-color scans, and clear the values for 1-color scans
      public void LoadContext( IUnmixEditorApi aApi, UnmixEditorDataSource aDataSource, AcquisitionType at )
      {
         SnAssert.NotNull( aDataSource );
         // An editable data source requires an API to save through; a read-only one may come with
         // a null API.
         SnAssert.IsTrue( !aDataSource.Editable || ( aDataSource.Editable && aApi != null ) );
         this.Api = aApi;
         this._AcquisitionType = at;
         this._DataSource = aDataSource;
         this._UnmixForRestore = this._DataSource.ColorUnmixes.Select( vu => new VesselUnmixPair( vu.Recipient, vu.Contributor, vu.ValueRatio ) ).ToArray();
         // The editors get copies rather than the data source's own pairs, so their edits reach
         // the data source only through the change handler.
         var unmixPairs = this._DataSource.ColorUnmixes.Select( vu => new VesselUnmixPair( vu.Recipient, vu.Contributor, vu.ValueRatio ) ).ToArray();
         // For one-color data, the existing editors are cleared but stay in the panel, and neither
         // panel enablement nor button visibility is changed.
         if ( this._DataSource.Collects2Colors == false )
         {
            foreach ( var editor in this.UnmixEditors )
            {
               editor.ClearContext();
            }
         }
         else
         {
            LoadContext( unmixPairs );
         }
      }

      /// <summary>
      /// Rebuilds the panel from scratch with one editor per pair and subscribes to each editor's
      /// change event.
      /// </summary>
      void LoadContext( IEnumerable<VesselUnmixPair> unmixPairs )
      {
         SnAssert.IsTrue( ( this.Api != null ) || ( this._DataSource == null ) || ( this._DataSource.Editable == false ) );
         SnAssert.NotNull( this._DataSource );
         this._unmixEditorPanel.Controls.Clear();
         foreach ( var pair in unmixPairs )
         {
            var editor = new UnmixEditorChannelEditor();
            editor.LoadContext( this._DataSource.Cube, this._AcquisitionType, pair, true );
            editor.Color1UnmixValueChanged += this._unmixEditorChannelEditor_Color1UnmixValueChanged;
            this._unmixEditorPanel.Controls.Add( editor );
         }
         this._unmixEditorPanel.Enabled = ( this._DataSource != null ) && ( this._DataSource.Editable );
         // The buttons are hidden only when there are no pending edits, so a rebuild that happens
         // mid-edit keeps save and restore available.
         if ( this.HasUnsavedUnmixChanges == false )
         {
            this.DeactivateSaveButton();
            this.DeactivateRestoreButton();
         }
         this.Enabled = true;
      }

      /// <summary>
      /// Only an editable replacement is accepted. If the current source is also editable, its
      /// pairs, including unsaved ratios, are copied into the new one. The editors and the restore
      /// snapshot are not touched.
      /// </summary>
      public void UpdateDataSourceIfSafe( UnmixEditorDataSource aDataSource )
      {
         if ( ( aDataSource == null ) || ( aDataSource.Editable == false ) )
         {
            return;
         }
         // Unsaved edits carry over; a job's pairs are never copied into the vessel's own.
         if ( ( this._DataSource != null ) && this._DataSource.Editable )
         {
            aDataSource.SetUnmix( this._DataSource.ColorUnmixes );
         }
         this._DataSource = aDataSource;
      }

      public IUnmixEditorDataSourceReadOnly DataSource
      {
         get { return this._DataSource; }
      }

      /// <summary>
      /// Drops the API and data source, clears every channel editor, hides both buttons and
      /// disables the control. HasUnsavedUnmixChanges is left as it is.
      /// </summary>
      public void ClearContext()
      {
         this.Api = null;
         this._DataSource = null;
         foreach ( var item in this._unmixEditorPanel.Controls )
         {
            if ( item is UnmixEditorChannelEditor )
            {
               ( (UnmixEditorChannelEditor) item ).ClearContext();
            }
         }
         this.DeactivateSaveButton();
         this.DeactivateRestoreButton();
         this.Enabled = false;
      }

      /// <summary>
      /// Example: an editor moves a ratio from 0.05 to 0.03. The data-source pair with the same
      /// Recipient and Contributor (compared with ==) gets 0.03. The unsaved flag is set even when
      /// no pair matches.
      /// </summary>
      void _unmixEditorChannelEditor_Color1UnmixValueChanged( VesselUnmixPair unmixPair )
      {
         if ( this.ValueChangedMuteable.IsMuted )
         {
            return;
         }
         var unmix = this._DataSource.ColorUnmixes.Where( u => u.Recipient == unmixPair.Recipient && u.Contributor == unmixPair.Contributor ).FirstOrDefault();
         if ( unmix != null )
         {
            unmix.ValueRatio = unmixPair.ValueRatio;
         }
         this.ActivateSaveButton();
         this.ActivateRestoreButton();
         // The flag is set before UnmixNeedsSavingChanged fires, so subscribers read the new
         // state.
         this.HasUnsavedUnmixChanges = true;
         this.UnmixNeedsSavingChanged();
         this.UnmixValuesChanged();
      }

      void ActivateSaveButton() { this._saveButton.Visible = true; }
      void DeactivateSaveButton() { this._saveButton.Visible = false; }
      void ActivateRestoreButton() { this._restoreButton.Visible = true; }
      void DeactivateRestoreButton() { this._restoreButton.Visible = false; }

      public bool HasUnsavedUnmixChanges { get; private set; }

      /// <summary>
      /// Only updates the changed color ratios.
      /// </summary>
      public void UpdateUnmixData( List<VesselUnmixPair> pairs )
      {
         // Each incoming pair must match exactly one existing pair by Recipient.Code and
         // Contributor.Code. After the ratios are copied, the editors are rebuilt from the data
         // source's own pair objects. No events fire and the unsaved flag is not changed.
         foreach ( var p in pairs )
         {
            var subset = this.UnmixData.ColorUnmixes.Where( v => v.Recipient.Code == p.Recipient.Code && v.Contributor.Code == p.Contributor.Code );
            SnAssert.IsTrue( subset.Count() == 1 );
            subset.First().ValueRatio = p.ValueRatio;
         }
         this.LoadContext( this.UnmixData.ColorUnmixes );
      }

      void _saveButton_Click( object sender, EventArgs e )
      {
         // Saving needs an API and an editable source; otherwise the click does nothing.
         if ( ( this.Api == null ) || ( this._DataSource == null ) || ( this._DataSource.Editable == false ) )
         {
            return;
         }
         try
         {
            using ( new CursorChangeRestorer() )
            {
               this._DataSource.SaveUnmix( this.Api );
            }
            // These steps run only if SaveUnmix returns normally. On an exception, the flag, the
            // snapshot and the buttons stay as they were, so the user can retry.
            this.HasUnsavedUnmixChanges = false;
            this.UnmixNeedsSavingChanged();
            this._UnmixForRestore = this._DataSource.ColorUnmixes.Select( vu => new VesselUnmixPair( vu.Recipient, vu.Contributor, vu.ValueRatio ) ).ToArray();
            this.DeactivateSaveButton();
            this.DeactivateRestoreButton();
         }
         catch ( Exception ex )
         {
            SnTrace.WriteLine( ex );
            // The failure is traced and then reported through the message service, with this
            // control passed as the sender.
            ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().SaveUnmixFailed( this );
         }
      }

      void _restoreButton_Click( object sender, EventArgs e )
      {
         if ( this._DataSource == null || this._DataSource.Editable == false )
         {
            return;
         }
         using ( new CursorChangeRestorer() )
         {
            // Fresh copies of the snapshot are handed over, so the snapshot objects are never
            // shared with the data source and a second restore still has the original values.
            this._DataSource.RevertUnmix( ( from p in this._UnmixForRestore select new VesselUnmixPair( p.Recipient, p.Contributor, p.ValueRatio ) ).ToArray() );
            // The unsaved flag is still true here, so LoadContext leaves the buttons visible; the
            // explicit hiding below takes care of them.
            this.LoadContext( this._DataSource.ColorUnmixes );
         }
         this.DeactivateSaveButton();
         this.DeactivateRestoreButton();
         this.HasUnsavedUnmixChanges = false;
         this.UnmixNeedsSavingChanged();
         this.UnmixValuesChanged();
      }

      /// <summary>
      /// Yields the panel's channel editors lazily, skipping any other control types.
      /// </summary>
      IEnumerable<UnmixEditorChannelEditor> UnmixEditors
      {
         get
         {
            foreach ( var item in this._unmixEditorPanel.Controls )
            {
               if ( item is UnmixEditorChannelEditor )
               {
                  yield return (UnmixEditorChannelEditor) item;
               }
            }
         }
      }

      /// <summary>
      /// Builds the titled explanation text shown for spectral unmixing, a new copy on each read.
      /// </summary>
      InfoBubbleExplanation SpectralUnmixingInfo
      {
         get
         {
            var info = new StringBuilder();
            info.AppendLine( "Some fluorophores produce signal in both color channels, which can be unmixed to produce two image channels that better represent the" );
            info.AppendLine( "distribution of the two fluorophores." );
            info.AppendLine( "     - Many green fluorophores require no spectral unmixing." );
            info.AppendLine( "     - Red fluorophores often require a small amount (2%-8%) of the red channel to be removed from the green channel." );
            info.AppendLine( "These parameters can be saved as a property of the vessel for future display, analysis, export, etc." );
            info.AppendLine();
            return new InfoBubbleExplanation( "Spectral Unmixing", info.ToString() );
         }
      }

      InfoBubbleExplanation NoSpectralUnmixingInfo
      {
         get
         {
            var info = new StringBuilder();
            info.AppendLine( "You have not configured the Spectral Unmixing, which is required for the majority of two-color scans." );
            return new InfoBubbleExplanation( "No Spectral Unmixing", info.ToString() );
         }
      }

      /// <summary>
      /// Adds up the heights of all panel children, whatever their type. An empty panel gives 0,
      /// and three 30-pixel editors give 90.
      /// </summary>
      public int UnmixControlsHeight
      {
         get
         {
            var height = 0;
            foreach ( System.Windows.Forms.Control control in this._unmixEditorPanel.Controls )
            {
               height += control.Height;
            }
            return height;
         }
      }
   }

}
