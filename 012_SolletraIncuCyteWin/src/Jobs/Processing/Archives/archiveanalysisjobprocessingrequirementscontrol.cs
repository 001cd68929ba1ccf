/*
 * Shows a fixed, captioned group of instruction labels listing what must be in place before
 * archive analysis job processing is run; it holds no state, reads no data and handles no events.
 */
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Controls;
using System.ComponentModel;

namespace Solletra.IncuCyte.Win.Jobs.Processing.Archives
{
   public class ArchiveAnalysisJobProcessingRequirementsControl : IcControlBase
   {
      private IContainer components;
      private GroupControl groupBox1;
      private LabelControl label5;
      private LabelControl label4;
      private LabelControl label3;
      private LabelControl label2;

      public ArchiveAnalysisJobProcessingRequirementsControl()
      {
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing && ( this.components != null ) )
         {
            this.components.Dispose();
         }
         base.Dispose( disposing );
      }

      protected override void InitializeComponent()
      {
         this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
         this.label5 = new DevExpress.XtraEditors.LabelControl();
         this.label4 = new DevExpress.XtraEditors.LabelControl();
         this.label3 = new DevExpress.XtraEditors.LabelControl();
         this.label2 = new DevExpress.XtraEditors.LabelControl();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add( this.label5 );
         this.groupBox1.Controls.Add( this.label4 );
         this.groupBox1.Controls.Add( this.label3 );
         this.groupBox1.Controls.Add( this.label2 );
         this.groupBox1.Location = new System.Drawing.Point( 3, 3 );
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size( 578, 122 );
         this.groupBox1.TabIndex = 6;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Requirements";
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point( 18, 25 );
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size( 278, 13 );
         this.label5.TabIndex = 3;
         this.label5.Text = "The GUI dir must also include IncuCyteJobProcessor.exe.";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point( 18, 71 );
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size( 547, 13 );
         this.label4.TabIndex = 2;
         this.label4.Text = "The archive IcDB must reseed to 30k pkey of ProcDefImageStackSets, CountingPhaseMo" +
             "dels, NogPhaseModels.";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point( 18, 48 );
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size( 472, 13 );
         this.label3.TabIndex = 1;
         this.label3.Text = "The archive must have the template AlysJobDB.sdf and AlysJobjectDB.sdf in [Archiv" +
             "eDir]\\ProgSolletra\\DB\\.";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point( 18, 94 );
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size( 307, 13 );
         this.label2.TabIndex = 0;
         this.label2.Text = "Do not exit the GUI untill all processors have completely started.";
         // 
         // ArchiveAnalysisJobProcessingRequirementsControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add( this.groupBox1 );
         this.Name = "ArchiveAnalysisJobProcessingRequirementsControl";
         this.Size = new System.Drawing.Size( 585, 128 );
         this.groupBox1.ResumeLayout( false );
         this.groupBox1.PerformLayout();
         this.ResumeLayout( false );

      }
   }
}
