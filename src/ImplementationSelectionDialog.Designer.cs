using System.Windows.Forms;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    partial class ImplementationSelectionDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImplementationSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 342, 416 );
            this.Name = "ImplementationSelectionDialog";
            this.Text = "ImplementationSelectionDialog";
            this.Load += new System.EventHandler( this.ImplementationSelectionDialog_Load );
            this.panelMain.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion
    }
}
