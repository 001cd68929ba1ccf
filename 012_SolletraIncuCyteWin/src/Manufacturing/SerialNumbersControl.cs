/*
 * Takes a controller and a gantry serial number, each limited to digits and ten typed characters.
 * Once the controller box validates, the gantry number is filled in from it. Callers read and
 * write all three values through the properties. Before using them, callers call
 * ValidateSerialNumbers, which marks empty boxes on the error provider; Clear empties everything.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Controls;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.Win.Manufacturing
{
    public partial class SerialNumbersControl : IcControlBase {
        public SerialNumbersControl() {
        }

        void _clearButton_Click(object sender, EventArgs e) {
            Clear();
        }

        public void Clear() {
            _controllerSerialNumberTextBox.Text = null;
            _gantrySerialNumberTextBox.Text = null;
            _deviceTagTextBox.Text = null;
        }

        /// <summary>
        /// Validated fires after the controller box loses focus and passes validation, so every
        /// parsable controller number overwrites whatever gantry number is there.
        /// </summary>
        void _controllerSerialNumberTextBox_Validated(object sender, EventArgs e) {
            GenerateGantrySerialNumber();
        }

        /// <summary>
        /// Setting Handled to true stops the editor from inserting the refused character.
        /// </summary>
        void _controllerSerialNumberTextBox_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = ! IsAllowedControllerOrGantrySerialNumberKeyPress(_controllerSerialNumberTextBox.Text , e.KeyChar);
        }

        void _gantrySerialNumberTextBox_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = ! IsAllowedControllerOrGantrySerialNumberKeyPress(_gantrySerialNumberTextBox.Text , e.KeyChar);
        }

        bool IsAllowedControllerOrGantrySerialNumberKeyPress(string currentValue, char c) {
            // The length is that of the text before this key is applied. At 10 characters, digits
            // are refused but backspace still passes, so a full box can be shortened.
            return IsAllowedControllerOrGantrySerialNumberChar(c) && (currentValue.Length < 10 || CharHelper.One.IsBackspace(c));
        }

        bool IsAllowedControllerOrGantrySerialNumberChar(char c) {
            return char.IsDigit(c) || CharHelper.One.IsBackspace(c);
        }

        void GenerateGantrySerialNumber() {
            long value;
            // Gantry is left untouched when the controller box is empty or does not parse as a
            // long. Example: controller 1234567890 gives gantry 1234572890.
            if (_controllerSerialNumberTextBox.Text.Length > 0 && long.TryParse(_controllerSerialNumberTextBox.Text, out value)) {
                value += 5000;
                _gantrySerialNumberTextBox.Text = value.ToString();
            }
        }

        public bool ValidateSerialNumbers() {
            // Old markers are cleared first so a box fixed since the last call loses its error.
            // Both boxes are checked without stopping early, so each empty one is flagged.
            _errorProvider.ClearErrors();
            var valid = true;
            if (_controllerSerialNumberTextBox.Text.Length == 0) {
                valid = false;
                _errorProvider.SetError(_controllerSerialNumberTextBox, "Controller Serial Number Required");
            }

            if (_gantrySerialNumberTextBox.Text.Length == 0) {
                valid = false;
                _errorProvider.SetError(_gantrySerialNumberTextBox, "Gantry Serial Number Required");
            }

            return valid;
        }

        public string ControllerSerialNumber {
            get { return _controllerSerialNumberTextBox.Text; }
            set { _controllerSerialNumberTextBox.Text = value; }
        }

        public string GantrySerialNumber {
            get { return _gantrySerialNumberTextBox.Text; }
            set { _gantrySerialNumberTextBox.Text = value; }
        }

        /// <summary>
        /// The tag box is read-only to the user, so only this setter and Clear change it.
        /// </summary>
        public string DeviceTag {
            get { return _deviceTagTextBox.Text; }
            set { _deviceTagTextBox.Text = value; }
        }
    }
}
