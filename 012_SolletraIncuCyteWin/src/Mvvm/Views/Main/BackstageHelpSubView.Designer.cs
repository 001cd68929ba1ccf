using DevExpress.Utils.MVVM;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraLayout;
using Solletra.Win.Controls;

// ReSharper disable once CheckNamespace
namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    public partial class BackstageHelpSubView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MVVMContext _mvvmContext;

        private SnLayoutControl _layoutControl;
        private AccordionControl _helpAccordionControl;
        private AccordionControlElement _groupAccordionControlElement;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _helpLayoutControlItem;
        private AccordionControlElement _userManualAccordionControlElement;
        private AccordionControlElement _supportedVesselsAccordionControlElement;
        private AccordionControlElement _aboutAccordionControlElement;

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
        protected override void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _mvvmContext = new MVVMContext(components);
            _layoutControl = new SnLayoutControl();
            _helpAccordionControl = new AccordionControl();
            _groupAccordionControlElement = new AccordionControlElement();
            _userManualAccordionControlElement = new AccordionControlElement();
            _supportedVesselsAccordionControlElement = new AccordionControlElement();
            _aboutAccordionControlElement = new AccordionControlElement();
            _rootLayoutControlGroup = new LayoutControlGroup();
            _helpLayoutControlItem = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).BeginInit();
            _layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_helpAccordionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_helpLayoutControlItem)).BeginInit();
            SuspendLayout();
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(Client.Mvvm.ViewModels.Main.BackstageHelpSubViewModel);
            // 
            // _layoutControl
            // 
            _layoutControl.Controls.Add(_helpAccordionControl);
            _layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _layoutControl.Location = new System.Drawing.Point(0, 0);
            _layoutControl.Name = "_layoutControl";
            _layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            _layoutControl.Root = _rootLayoutControlGroup;
            _layoutControl.Size = new System.Drawing.Size(469, 314);
            _layoutControl.TabIndex = 0;
            _layoutControl.Text = "snLayoutControl1";
            // 
            // _helpAccordionControl
            // 
            _helpAccordionControl.Elements.AddRange(new AccordionControlElement[] {
            _groupAccordionControlElement});
            _helpAccordionControl.Location = new System.Drawing.Point(5, 5);
            _helpAccordionControl.Name = "_helpAccordionControl";
            _helpAccordionControl.Size = new System.Drawing.Size(190, 304);
            _helpAccordionControl.TabIndex = 4;
            _helpAccordionControl.Text = "accordionControl1";
            // 
            // _groupAccordionControlElement
            // 
            _groupAccordionControlElement.Elements.AddRange(new AccordionControlElement[] {
            _userManualAccordionControlElement,
            _supportedVesselsAccordionControlElement,
            _aboutAccordionControlElement});
            _groupAccordionControlElement.Expanded = true;
            _groupAccordionControlElement.HeaderVisible = false;
            _groupAccordionControlElement.Name = "_groupAccordionControlElement";
            // 
            // _userManualAccordionControlElement
            // 
            _userManualAccordionControlElement.Name = "_userManualAccordionControlElement";
            _userManualAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            _userManualAccordionControlElement.Text = "User Manual";
            // 
            // _supportedVesselsAccordionControlElement
            // 
            _supportedVesselsAccordionControlElement.Name = "_supportedVesselsAccordionControlElement";
            _supportedVesselsAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            _supportedVesselsAccordionControlElement.Text = "Supported Vessels";
            // 
            // _aboutAccordionControlElement
            // 
            _aboutAccordionControlElement.Name = "_aboutAccordionControlElement";
            _aboutAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            _aboutAccordionControlElement.Text = "About";
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            _helpLayoutControlItem});
            _rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            _rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _rootLayoutControlGroup.Size = new System.Drawing.Size(469, 314);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _helpLayoutControlItem
            // 
            _helpLayoutControlItem.Control = _helpAccordionControl;
            _helpLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _helpLayoutControlItem.MaxSize = new System.Drawing.Size(200, 0);
            _helpLayoutControlItem.MinSize = new System.Drawing.Size(200, 26);
            _helpLayoutControlItem.Name = "_helpLayoutControlItem";
            _helpLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _helpLayoutControlItem.Size = new System.Drawing.Size(469, 314);
            _helpLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            _helpLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            _helpLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _helpLayoutControlItem.TextVisible = false;
            // 
            // BackstageHelpSubView
            // 
            Controls.Add(_layoutControl);
            Name = "BackstageHelpSubView";
            Size = new System.Drawing.Size(469, 314);
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).EndInit();
            _layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_helpAccordionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_helpLayoutControlItem)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
