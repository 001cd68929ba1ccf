/*
 * Dialog around SelectScansAndSwellsControl with one OK button. The future-scans box is always
 * hidden here because LoadContext passes false. LoadContext must come before SelectAll and the OK
 * check, since both rely on the loaded vessel. OK closes with DialogResult.OK only when at least
 * one scan time and one swell are picked. Otherwise the message service is told which is missing,
 * and the dialog stays open.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Archives.Jobs {
    public partial class SelectScansAndSwellsForm : IcFormBase {
        private ScanVessel _vessel;

        public SelectScansAndSwellsForm() {
            _okButton.ApplyStandardLookAndFeel();
        }

        public void LoadContext(
            ScanVessel v,
            IEnumerable<ScanDateTime> allScans,
            TimeRangeScanPatternSet scanPatterns) {
    
            _vessel = v;
            _selectTimeSwellControl.LoadContext(_vessel, allScans, scanPatterns, false);
            // Title is set inside the control's LoadContext, so it can only be read after that
            // call.
            Text = _selectTimeSwellControl.Title;

            _okButton.ApplyStandardLookAndFeel();
            Invalidate();
        }

        public void SelectAll() {
            _selectTimeSwellControl.SelectAll();
        }

        public TimeSpaceScopeSelections GetSelection() {
            return _selectTimeSwellControl.GetSelections();
        }

        private void _okButton_Click(object sender, System.EventArgs e) {
            var timeSelected = _selectTimeSwellControl.HasTimeSelected;
            var swellSelected = _selectTimeSwellControl.HasSwellSelected;
            if (!timeSelected || !swellSelected) {
                // Both flags are passed on so the message can name the part that is missing.
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().Atleast1ScanAnd1SwellIsRequired(this, timeSelected, swellSelected, _vessel.VesselType().SwellType.GetDescription(), "archive");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
