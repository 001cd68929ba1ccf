/*
 * Dialog that asks for a custom unit name and accepts it only if it is non-empty and not already
 * in the list given to the constructor. The OK click validates the name; a failure shows a message
 * and puts focus back in the text box. A valid name sets DialogResult.OK and closes the form, and
 * the caller then reads CustomUnitName.
 */
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.PlateMaps
{

    public partial class AddCustomUnitForm : IcFormBase
    {
        public AddCustomUnitForm(IEnumerable<string> allUnits)
            : base()
        {
            // Caps typed input at the shared plate-map unit-name length.
            _customUnitTextBox.Properties.MaxLength = IncuCyteConstants.PlateMapCustomUnitNameMaxLength;
            _customUnitTextBox.Select();
            // Kept as given and searched on each OK click; null turns off the duplicate check.
            _allUnits = allUnits;
            InitializeStyles();
            InitializeEventing();
        }

        #region Private Fields
        private IEnumerable<string> _allUnits;
        #endregion

        #region Private Methods
        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();
            _customUnitTextBox.ApplyStandardLookAndFeel(false);
            _okButton.ApplyStandardLookAndFeel(_okLayoutControlItem);
        }

        private void InitializeEventing()
        {
            _okButton.Click += (_okButton_Click);
        }
        #endregion

        public string CustomUnitName
        {
            get
            {
                return _customUnitTextBox.Text;
            }
        }

        private void _okButton_Click(object sender, System.EventArgs e)
        {
            // A name of only spaces is not empty here and passes.
            if (string.IsNullOrEmpty(this.CustomUnitName))
            {
                ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().CustomUnitCannotBeEmpty(this);
                _customUnitTextBox.Select();
                return;
            }

            // The match ignores case, so "ML" is rejected when "mL" is already listed.
            if (_allUnits != null && _allUnits.Contains(CustomUnitName, System.StringComparer.OrdinalIgnoreCase))
            {
                ServiceContainer.Default.GetRequiredService<IPlateMapMessageService>().CustomUnitAlreadysExists(this, CustomUnitName);
                _customUnitTextBox.Select();
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Shown with an owner, the dialog takes the owner's icon.
            if (Owner != null)
                Icon = Owner.Icon;
            base.OnLoad(e);
        }


    }
}
