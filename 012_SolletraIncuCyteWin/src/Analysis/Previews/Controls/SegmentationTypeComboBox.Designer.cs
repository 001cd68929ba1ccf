using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using System.Collections;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls
{
    public class SegmentationTypeComboBox : Solletra.Win.Controls.SnComboBoxEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gProperties = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        ((System.ComponentModel.ISupportInitialize)(this.gProperties)).BeginInit();
        this.SuspendLayout();
        // 
        // gProperties
        // 
        this.gProperties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
        this.gProperties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.gProperties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
        this.gProperties.Appearance.ForeColor = System.Drawing.Color.LightGray;
        this.gProperties.Appearance.Options.UseBackColor = true;
        this.gProperties.Appearance.Options.UseFont = true;
        this.gProperties.Appearance.Options.UseForeColor = true;
        this.gProperties.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
        this.gProperties.AppearanceDisabled.Options.UseBackColor = true;
        this.gProperties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
        this.gProperties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
        this.gProperties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
        this.gProperties.AppearanceDropDown.Options.UseBackColor = true;
        this.gProperties.AppearanceDropDown.Options.UseFont = true;
        this.gProperties.AppearanceDropDown.Options.UseForeColor = true;
        this.gProperties.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
        this.gProperties.AppearanceFocused.Options.UseBackColor = true;
        this.gProperties.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
        this.gProperties.AppearanceReadOnly.Options.UseBackColor = true;
        this.gProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.gProperties.Name = "gProperties";
        this.gProperties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // SegmentationTypeComboBox
        // 
        this.Size = new System.Drawing.Size(100, 24);
        ((System.ComponentModel.ISupportInitialize)(this.gProperties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox gProperties;

	public const string WITHSUBGROUPHEADING = "<b>Background Subtraction</b>";
    public const string NOSUBGROUPHEADING = "<b>No Background Subtraction</b>";
	public const string GROUPINDENT = "&nbsp;&nbsp;&nbsp;";

	public SegmentationTypeComboBox()
	{
		InitializeEventing();
    }

	public void InitializeEventing()
	{
        EditValueChanging += SegmentationTypeComboBox_EditValueChanging;
        Properties.DrawItem += Properties_DrawItem;
	}

    private void Properties_DrawItem(object sender, ListBoxDrawItemEventArgs e)
    {
        if(e.State == DrawItemState.Selected)
        {
            if (e.Item.ToString() == WITHSUBGROUPHEADING || e.Item.ToString() == NOSUBGROUPHEADING)
            {
                e.Appearance.BackColor = Color.Transparent;
                e.Appearance.ForeColor = Color.Black;
            }
            else
            {
                e.Appearance.BackColor = SolletraConstants.S3GuiBlue;
            }
        }
      
    }

    public void LoadContext(IEnumerable<ColorSegmentationType> segmentationTypes, bool hideGroupHeaders = false)
    {
        List<ColorSegmentTypeDisplay> withBackSub = new List<ColorSegmentTypeDisplay>();
        List<ColorSegmentTypeDisplay> withoutBackSub = new List<ColorSegmentTypeDisplay>();

        foreach (var segmentationType in segmentationTypes)
        {
            ColorSegmentTypeDisplay colorSegmentTypeDistplay = new ColorSegmentTypeDisplay();
            colorSegmentTypeDistplay.Description = GROUPINDENT + segmentationType.Description;
            colorSegmentTypeDistplay.SegmentationType = segmentationType;

            if (segmentationType.BackSubOn)
            {
                withBackSub.Add(colorSegmentTypeDistplay);
            }
            else
            {
                withoutBackSub.Add(colorSegmentTypeDistplay);
            }
        }

        this.Properties.Items.Add(NOSUBGROUPHEADING);
        this.Properties.Items.AddRange(withoutBackSub);
        this.Properties.Items.Add(WITHSUBGROUPHEADING);
        this.Properties.Items.AddRange(withBackSub);

        if (hideGroupHeaders)
        {
            this.Properties.Items.Remove(NOSUBGROUPHEADING);
            this.Properties.Items.Remove(WITHSUBGROUPHEADING);
        }
    }

    public void SetSegmentationType(string segmentationTypeDescription)
    {
        string selectedDescription = GROUPINDENT + segmentationTypeDescription;
        int newIndex = 0;
        foreach (object listItem in this.Properties.Items)
        {
            if (listItem.ToString() == selectedDescription)
            {
                break;
            }
            newIndex++;
        }
        this.SelectedIndex = newIndex;
    }

    void SegmentationTypeComboBox_EditValueChanging(object sender, ChangingEventArgs e)
    {
        ColorSegmentTypeDisplay ddv = (e.NewValue as ColorSegmentTypeDisplay);

        if(ddv == null)
        {
            e.Cancel = true;
            return;
        }
        
        ColorSegmentTypeDisplay newItem = new ColorSegmentTypeDisplay();
        newItem.Description = ddv.SegmentationType.Description;
        newItem.SegmentationType = ddv.SegmentationType;
        e.NewValue = newItem;
	}
    
  }

    internal class ColorSegmentTypeDisplay
    {
        internal string Description { get; set; }
        internal ColorSegmentationType SegmentationType { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }
}
