/*
 * A modal picker dialog with one combo box, which cannot be typed into, and OK and Cancel buttons.
 * Callers fill it through Items or LoadEnumItems, show it, then read Selection once DialogResult
 * is OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;

namespace Solletra.Win.Forms
{
    public class ComboBoxForm : SnFormBase
    {
        private IContainer components = null;
        private SnComboBoxEdit _comboBox;
        private SimpleButton _cancelButton;
        private SimpleButton _okButton;

        public ComboBoxForm() { }

        /// <summary>
        /// The getter copies the items into a new array. The setter always clears the items and the
        /// selection first, so null leaves the list empty, and a list with items starts with index
        /// 0 selected.
        /// </summary>
        public object[] Items
        {
            get
            {
                var items = new object[_comboBox.Properties.Items.Count];
                for (var i = 0; i < items.Length; i++)
                {
                    items[i] = _comboBox.Properties.Items[i];
                }
                return items;
            }
            set
            {
                _comboBox.ClearItemsSetSelectedNull();
                if (value == null) return;
                _comboBox.Properties.Items.AddRange(value);
                if (_comboBox.Properties.Items.Count > 0)
                    _comboBox.SelectedIndex = 0;
            }
        }

        public object Selection
        {
            get => _comboBox.SelectedItem;
            set => _comboBox.SelectedItem = value;
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            // Set here because _okButton, unlike _cancelButton, has no DialogResult set in
            // InitializeComponent.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public void LoadEnumItems(Type t)
        {
            // Boxes each value as Enum, so the list shows each value's ToString text, normally its
            // member name.
            var itemArray = Enum.GetValues(t).Cast<Enum>().Select(e => e).ToArray();
            Items = itemArray;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            _comboBox = new SnComboBoxEdit();
            _cancelButton = new SimpleButton();
            _okButton = new SimpleButton();
            SuspendLayout();
            // 
            // _comboBox
            // 
            _comboBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            _comboBox.Location = new System.Drawing.Point(12, 12);
            _comboBox.Name = "_comboBox";
            _comboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _comboBox.Size = new System.Drawing.Size(241, 21);
            _comboBox.TabIndex = 0;
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.Location = new System.Drawing.Point(178, 53);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new System.Drawing.Size(75, 23);
            _cancelButton.TabIndex = 1;
            _cancelButton.Text = "&Cancel";
            _cancelButton.Click += new EventHandler(_cancelButton_Click);
            // 
            // _okButton
            // 
            _okButton.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            _okButton.Location = new System.Drawing.Point(97, 53);
            _okButton.Name = "_okButton";
            _okButton.Size = new System.Drawing.Size(75, 23);
            _okButton.TabIndex = 2;
            _okButton.Text = "&OK";
            _okButton.Click += new EventHandler(_okButton_Click);
            // 
            // ComboBoxForm
            // 
            AcceptButton = _okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = _cancelButton;
            ClientSize = new System.Drawing.Size(265, 84);
            Controls.Add(_okButton);
            Controls.Add(_cancelButton);
            Controls.Add(_comboBox);
            Name = "ComboBoxForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Items";
            ResumeLayout(false);
        }
    }
}
