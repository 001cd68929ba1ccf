/*
 * Builds a fixed-size dialog for picking an objective. It has a "Select Objective" label and combo
 * box, a word-wrapping warning that a change clears the current schedule, and a "Change Objective"
 * button. The button's click goes to _changeObjectiveButton_Click. Minimum and maximum size are
 * both 380x251 and the maximize and minimize boxes are off, so the dialog cannot be resized.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.MainViews.Device.Administer.SetActiveObjective
{
    partial class SetActiveObjectiveForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SnSimpleButton _changeObjectiveButton;
        private DevExpress.XtraEditors.LabelControl _selectObjectiveLabelControl;
        private DevExpress.XtraEditors.LabelControl _importantNoteLabelControl;
        /// <summary>
        /// Created with the components container, so it is disposed together with the form in
        /// Dispose.
        /// </summary>
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private Solletra.Win.Controls.SnComboBoxEdit _objectiveComboBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases container-owned parts such as behaviorManager1.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._changeObjectiveButton = new Solletra.Win.Controls.SnSimpleButton();
            this._selectObjectiveLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._importantNoteLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this._objectiveComboBox = new Solletra.Win.Controls.SnComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _changeObjectiveButton
            // 
            this._changeObjectiveButton.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this._changeObjectiveButton.AppearanceDisabled.Options.UseForeColor = true;
            this._changeObjectiveButton.Location = new System.Drawing.Point(233, 183);
            this._changeObjectiveButton.Name = "_changeObjectiveButton";
            this._changeObjectiveButton.Size = new System.Drawing.Size(122, 23);
            this._changeObjectiveButton.TabIndex = 4;
            this._changeObjectiveButton.Text = "Change Objective";
            this._changeObjectiveButton.Click += new System.EventHandler(this._changeObjectiveButton_Click);
            // 
            // _selectObjectiveLabelControl
            // 
            this._selectObjectiveLabelControl.Location = new System.Drawing.Point(13, 23);
            this._selectObjectiveLabelControl.Name = "_selectObjectiveLabelControl";
            this._selectObjectiveLabelControl.Size = new System.Drawing.Size(78, 13);
            this._selectObjectiveLabelControl.TabIndex = 5;
            this._selectObjectiveLabelControl.Text = "Select Objective";
            // 
            // _importantNoteLabelControl
            // 
            this._importantNoteLabelControl.Appearance.Options.UseTextOptions = true;
            this._importantNoteLabelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._importantNoteLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._importantNoteLabelControl.Location = new System.Drawing.Point(15, 68);
            this._importantNoteLabelControl.MaximumSize = new System.Drawing.Size(340, 45);
            this._importantNoteLabelControl.Name = "_importantNoteLabelControl";
            this._importantNoteLabelControl.Size = new System.Drawing.Size(340, 39);
            this._importantNoteLabelControl.TabIndex = 6;
            this._importantNoteLabelControl.Text = "IMPORTANT: Changing the active objective will clear the current schedule, ending t" +
    "he scans for all vessels currently found in the schedule.";
            // 
            // _objectiveComboBox
            // 
            this._objectiveComboBox.Location = new System.Drawing.Point(253, 23);
            this._objectiveComboBox.Name = "_objectiveComboBox";
            this._objectiveComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._objectiveComboBox.Size = new System.Drawing.Size(102, 20);
            this._objectiveComboBox.TabIndex = 7;
            // 
            // SetActiveObjectiveForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(370, 219);
            this.Controls.Add(this._objectiveComboBox);
            this.Controls.Add(this._selectObjectiveLabelControl);
            this.Controls.Add(this._importantNoteLabelControl);
            this.Controls.Add(this._changeObjectiveButton);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(380, 251);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(380, 251);
            this.Name = "SetActiveObjectiveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Active Objective";
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
