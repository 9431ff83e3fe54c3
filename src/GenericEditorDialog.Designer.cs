using System.Drawing;
using System.Windows.Forms;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    partial class GenericEditorDialog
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
            this.tpGenericEditor = new System.Windows.Forms.TabPage();
            this.genericParameterEditControl = new torneTec.CmnEcuConfigBaseServices.GenericParameterEditControl();
            this.tabPageGeneral.SuspendLayout();
            this.tabControlInternal.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelContents.SuspendLayout();
            this.tpGenericEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Size = new System.Drawing.Size( 704, 485 );
            // 
            // nameDescriptionControl
            // 
            this.nameDescriptionControl.Size = new System.Drawing.Size( 698, 100 );
            // 
            // tabControlInternal
            // 
            this.tabControlInternal.Controls.Add( this.tpGenericEditor );
            this.tabControlInternal.Size = new System.Drawing.Size( 712, 511 );
            this.tabControlInternal.Controls.SetChildIndex( this.tpGenericEditor, 0 );
            this.tabControlInternal.Controls.SetChildIndex( this.tabPageGeneral, 0 );
            // 
            // panelMain
            // 
            this.panelMain.Size = new System.Drawing.Size( 712, 511 );
            // 
            // panelContents
            // 
            this.panelContents.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.panelContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContents.Size = new System.Drawing.Size( 712, 511 );
            // 
            // tpGenericEditor
            // 
            this.tpGenericEditor.Controls.Add( this.genericParameterEditControl );
            this.tpGenericEditor.Location = new System.Drawing.Point( 4, 22 );
            this.tpGenericEditor.Name = "tpGenericEditor";
            this.tpGenericEditor.Padding = new System.Windows.Forms.Padding( 3 );
            this.tpGenericEditor.Size = new System.Drawing.Size( 534, 333 );
            this.tpGenericEditor.TabIndex = 2;
            this.tpGenericEditor.Text = "Generic Editor";
            this.tpGenericEditor.UseVisualStyleBackColor = true;
            // 
            // genericParameterEditControl
            // 
            this.genericParameterEditControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.genericParameterEditControl.Location = new System.Drawing.Point( 3, 3 );
            this.genericParameterEditControl.Name = "genericParameterEditControl";
            this.genericParameterEditControl.Size = new System.Drawing.Size( 528, 327 );
            this.genericParameterEditControl.TabIndex = 0;
            // 
            // GenericEditorDialog
            // 
            this.ClientSize = new System.Drawing.Size( 712, 546 );
            this.Name = "GenericEditorDialog";
            this.ShowLibraryIcon = false;
            this.tabPageGeneral.ResumeLayout( false );
            this.tabControlInternal.ResumeLayout( false );
            this.panelMain.ResumeLayout( false );
            this.panelContents.ResumeLayout( false );
            this.tpGenericEditor.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        internal CmnEcuConfigBaseServices.GenericParameterEditControl genericParameterEditControl;
        private TabPage tpGenericEditor;

        #endregion
    }
}
