/*
 * Lets the user edit the seed threshold, grow (hysteresis) setting and pore size adjustment of a
 * dual-plane chemotaxis phase definition. LoadContext stores the definition, fills the controls
 * from it with the change handlers detached, and then reattaches them. Each handler converts its
 * control's value back into domain units, writes it into the stored definition and raises
 * ProcDefChanged. The seed slider maps positions 0..20 to thresholds 70..20 in steps of 2.5, and
 * the grow label shows 100 down to 5 in steps of 5.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using Resources = Solletra.IncuCyte.Win.Properties.Resources;

namespace Solletra.IncuCyte.Win.Jobs.Chemotaxis
{
    /// <summary>
    ///  UI allows user to make an changes on a single processing phase of a pipeline.
    /// </summary>
    public partial class ChemoDualPlanePhaseParamsEditor : IcControlBase, IProcDefChanged
    {
        private ChemoDualPlaneEngDef aPhaseEngDef;

        /// <summary>
        /// Initialize the tab with the specified pipeline phase
        /// </summary>
        /// <param name="aDef"></param>
        public void LoadContext(ChemoDualPlaneEngDef aDef)
        {
            // Must be set before Init, which reads the threshold, hysteresis and pore size values
            // from it.
            aPhaseEngDef = aDef;

            // Handlers are detached while Init sets control values, so loading neither writes back
            // into the definition nor raises ProcDefChanged. Detaching first also keeps repeated
            // calls from subscribing the same handlers twice.
            StopObserving();
            Init();
            StartObserving();
        }

        private void StartObserving()
        {
            this._highThresholdTrackBar.ValueChanged += this._highThresholdTrackBar_ValueChanged;
            this._HysteresisFactorTrackBar.ValueChanged += this._lowThresholdTrackBar_ValueChanged;
            this._poreSizeSpinEdit.ValueChanged += this._poreSizeSpinEdit_ValueChanged;
        }

        private void StopObserving()
        {
            this._highThresholdTrackBar.ValueChanged -= this._highThresholdTrackBar_ValueChanged;
            this._HysteresisFactorTrackBar.ValueChanged -= this._lowThresholdTrackBar_ValueChanged;
            this._poreSizeSpinEdit.ValueChanged -= this._poreSizeSpinEdit_ValueChanged;
        }

        private void Init()
        {
            this._poreSizeSpinEdit.SetSuperTip(UserMessaging.ZoomInfoBubble.ProcDefs.ChemoDualPhasePoreSizeInfo.Text, UserMessaging.ZoomInfoBubble.ProcDefs.ChemoDualPhasePoreSizeInfo.Title, DevExpress.Utils.ToolTipIconType.None, null);
            // The seed/grow illustration is scaled to half its resource size before it goes into
            // the shared tooltip.
            var image = new Bitmap(Resources.Seed_Grow_Phase, Resources.Seed_Grow_Phase.Width / 2, Resources.Seed_Grow_Phase.Height / 2); 
            label2.SetSuperTip(UserMessaging.ZoomInfoBubble.ProcDefs.ChemoDualPlanePhaseSeendAndGrowInfo.Text, UserMessaging.ZoomInfoBubble.ProcDefs.ChemoDualPlanePhaseSeendAndGrowInfo.Title, DevExpress.Utils.ToolTipIconType.None, image);
            // The tooltip built for label2 is reused by the other caption labels, so every
            // threshold caption shows the same help.
            var superTip = label2.SuperTip;

            label3.SetSuperTip(superTip);
            label4.SetSuperTip(superTip);
            label5.SetSuperTip(superTip);
            label6.SetSuperTip(superTip);
            label7.SetSuperTip(superTip);

            this._HysteresisFactorTrackBar.Value = IncuCyteWinHelper.HysteresisFactorFromDomain( aPhaseEngDef.HysteresisFactor);
            this._highThresholdTrackBar.Value =  HighThresholdFromDomain();
            this._poreSizeSpinEdit.SetInt(aPhaseEngDef.PoreSizeAdjustment);

            // Tooltips report the stored domain value, while the display delegates turn a slider
            // position into the number shown to the user.
            this._HysteresisFactorTrackBar.ToolTipController = new SnTrackBarToolTipController(HysteresisFactorTooltip);
            this._HysteresisFactorTrackBar.SetDisplayTextDelegate(HysteresisFactorDisplay);

            this._highThresholdTrackBar.ToolTipController = new SnTrackBarToolTipController(HighThresholdTooltip);
            this._highThresholdTrackBar.SetDisplayTextDelegate(HighThresholdDisplay);

            // The labels are filled here because no ValueChanged handler is attached yet to update
            // them.
            this._growThresholdSliderLbl.Text = HysteresisFactorDisplay(this._HysteresisFactorTrackBar.Value);
            this._seedThresholdSliderLbl.Text = HighThresholdDisplay(this._highThresholdTrackBar.Value);
        }

        /// <summary>
        /// Maps a slider position to a seed threshold as 70 - 2.5 × position. Position 0 gives 70
        /// and 20 gives 20, while 1 gives 67.5, which Convert.ToInt32 rounds to the even 68.
        /// </summary>
        private int HighThresholdToDomain()
        {
            return Convert.ToInt32( 2.5f * (20 - this._highThresholdTrackBar.Value) + 20 );
        }

        /// <summary>
        /// Inverse of HighThresholdToDomain, equal to 28 - threshold / 2.5. A stored 45 gives (20 -
        /// 45) / 2.5 + 20 = 10.
        /// </summary>
        private int HighThresholdFromDomain()
        {
            return Convert.ToInt32((20 - aPhaseEngDef.PhaseThreshold1)/ 2.5 + 20.0);
        }

        private string HighThresholdTooltip()
        {
            // Returns an empty string when no definition has been loaded yet.
            if( aPhaseEngDef == null )
            {
                return "";
            }            
            return aPhaseEngDef.PhaseThreshold1.ToString();
        }



        /// <summary>
        /// Shows the same number that HighThresholdToDomain stores, because Math.Round also rounds
        /// halves to even. Position 3 gives 62.5 → 62 on both paths.
        /// </summary>
        private string HighThresholdDisplay(int idx)
        {
            return ((int)  ((Math.Round(70.0 - 2.5*idx )))).ToString();
        }


        private string HysteresisFactorTooltip() 
        { 
            if( aPhaseEngDef == null )
            {
                return ""; 
            }
            
            return aPhaseEngDef.HysteresisFactor.ToString(); 
        }
        
        /// <summary>
        /// Grow label text: position 0 shows 100, and position 19, the slider maximum, shows 5.
        /// </summary>
        private string HysteresisFactorDisplay(int idx) 
        { 
            return (100 - 5 * idx ).ToString(); 
        }

        #region Events.
        public event Action ProcDefChanged;

        #endregion Events.

        #region SpinEdit Event Handlers

        /// <summary>
        /// Handles the ValueChanged event of the pore size spin edit.
        /// </summary>
        void _poreSizeSpinEdit_ValueChanged()
        {
            // Invalid input leaves the stored pore size unchanged, but ProcDefChanged is still
            // raised.
            if (_poreSizeSpinEdit.IsValidInput)
            {
                aPhaseEngDef.PoreSizeAdjustment = _poreSizeSpinEdit.GetInt32();
            }
            ProcDefChanged();
        }

        #endregion SpinEdit Event Handlers

        #region Event Handlers

        /// <summary>
        /// This handles the hysteresis (grow) slider; the stored value comes from IncuCyteWinHelper
        /// and is converted to an integer.
        /// </summary>
        private void _lowThresholdTrackBar_ValueChanged(object sender, EventArgs e)
        {
            this._growThresholdSliderLbl.Text = HysteresisFactorDisplay(this._HysteresisFactorTrackBar.Value);
            aPhaseEngDef.HysteresisFactor = Convert.ToInt32( IncuCyteWinHelper.HysteresisFactorToDomain(this._HysteresisFactorTrackBar.Value) );
            ProcDefChanged();
        }

        private void _highThresholdTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // The label is updated from the same position that is converted and stored, so the
            // displayed and stored seed thresholds agree.
            this._seedThresholdSliderLbl.Text = HighThresholdDisplay(this._highThresholdTrackBar.Value);
            aPhaseEngDef.PhaseThreshold1 = HighThresholdToDomain(); 
            ProcDefChanged();
        }

        #endregion Event Handlers
    }
}
