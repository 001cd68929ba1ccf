using DevExpress.Utils.MVVM;
// ReSharper disable once CheckNamespace
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraLayout;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    public partial class BackstageConnectionSubView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MVVMContext _mvvmContext;

        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private AccordionControl _connectionAccordionControl;
        private AccordionControlElement _groupAccordionControlElement;
        private AccordionControlElement _openAccordionControlElement;
        private AccordionControlElement _closeAccordionControlElement;
        private LayoutControlItem _connectionLayoutControlItem;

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
            _connectionAccordionControl = new AccordionControl();
            _groupAccordionControlElement = new AccordionControlElement();
            _openAccordionControlElement = new AccordionControlElement();
            _closeAccordionControlElement = new AccordionControlElement();
            _rootLayoutControlGroup = new LayoutControlGroup();
            _connectionLayoutControlItem = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).BeginInit();
            _layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_connectionAccordionControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_connectionLayoutControlItem)).BeginInit();
            SuspendLayout();
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(Client.Mvvm.ViewModels.Main.BackstageConnectionSubViewModel);
            // 
            // _layoutControl
            // 
            _layoutControl.Controls.Add(_connectionAccordionControl);
            _layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            _layoutControl.Location = new System.Drawing.Point(0, 0);
            _layoutControl.Name = "_layoutControl";
            _layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            _layoutControl.Root = _rootLayoutControlGroup;
            _layoutControl.Size = new System.Drawing.Size(524, 341);
            _layoutControl.TabIndex = 0;
            _layoutControl.Text = "snLayoutControl1";
            // 
            // _connectionAccordionControl
            // 
            _connectionAccordionControl.Elements.AddRange(new AccordionControlElement[] {
            _groupAccordionControlElement});
            _connectionAccordionControl.Location = new System.Drawing.Point(5, 5);
            _connectionAccordionControl.Name = "_connectionAccordionControl";
            _connectionAccordionControl.Size = new System.Drawing.Size(190, 331);
            _connectionAccordionControl.TabIndex = 4;
            _connectionAccordionControl.Text = "accordionControl1";
            // 
            // _groupAccordionControlElement
            // 
            _groupAccordionControlElement.Elements.AddRange(new AccordionControlElement[] {
            _openAccordionControlElement,
            _closeAccordionControlElement});
            _groupAccordionControlElement.Expanded = true;
            _groupAccordionControlElement.HeaderVisible = false;
            _groupAccordionControlElement.Name = "_groupAccordionControlElement";
            // 
            // _openAccordionControlElement
            // 
            _openAccordionControlElement.Name = "_openAccordionControlElement";
            _openAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            _openAccordionControlElement.Text = "Open";
            // 
            // _closeAccordionControlElement
            // 
            _closeAccordionControlElement.Name = "_closeAccordionControlElement";
            _closeAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            _closeAccordionControlElement.Text = "Close";
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            _connectionLayoutControlItem});
            _rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            _rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _rootLayoutControlGroup.Size = new System.Drawing.Size(524, 341);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _connectionLayoutControlItem
            // 
            _connectionLayoutControlItem.Control = _connectionAccordionControl;
            _connectionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _connectionLayoutControlItem.MaxSize = new System.Drawing.Size(200, 0);
            _connectionLayoutControlItem.MinSize = new System.Drawing.Size(200, 30);
            _connectionLayoutControlItem.Name = "_connectionLayoutControlItem";
            _connectionLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _connectionLayoutControlItem.Size = new System.Drawing.Size(524, 341);
            _connectionLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            _connectionLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            _connectionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _connectionLayoutControlItem.TextVisible = false;
            // 
            // BackstageConnectionSubView
            // 
            Controls.Add(_layoutControl);
            Name = "BackstageConnectionSubView";
            Size = new System.Drawing.Size(524, 341);
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).EndInit();
            _layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_connectionAccordionControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_connectionLayoutControlItem)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
