namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using torneTec.SystemDesk.Components;
    using torneTec.SystemDesk.Components.Pool;
    using torneTec.SystemDesk.Core;
    using torneTec.SystemDesk.DialogFoundation.Controls;
    using torneTec.SystemDesk.DialogFoundation.DialogBase;
    using torneTec.SystemDesk.Entities.EcuConfigurations.EntityWrappers;
    using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Properties;
    using torneTec.SystemDesk.Entities.EntityFoundation;
    using torneTec.SystemDesk.Entities.EntityFoundation.Core;
    using torneTec.SystemDesk.Entities.EntityFoundation.EntityWrappers;

    /// <summary>
    /// Property dialog for an EcuConfiguration. It edits a pool working copy, so the kept entity
    /// only changes through ApplyDialog.
    /// </summary>
    [EntityType(typeof(EcuConfiguration))]
    public class EcuConfigurationPropertyDialog : GeneralAdvancedTabDialog, IPropertiesDialog
    {
        #region attribut
        /// <summary>
        /// BaseElement which is the working copy of the original entity (in order to be able to discard entity changes)
        /// </summary>
        private BaseElement entityCopy;

        /// <summary>
        /// Specific dialog helper interface for opening/closing the dialog
        /// </summary>
        private IPoolDialogHelper iPool;

        /// <summary>
        /// Editable entity wrapping the working copy
        /// </summary>
        private EcuConfigurationWrapper editableEntity;


        /// <summary>
        /// The current validation state
        /// </summary>
        private bool isValid;

        /// <summary>
        /// Dialog manager component
        /// </summary>
        private IDialogManager dialogManager;

        /// <summary>
        /// Validation Manager component
        /// </summary>
        private IValidationManager validationManager;

        /// <summary>
        /// Help context
        /// </summary>
        private IHelpContext helpContext;

        /// <summary>
        /// Designer components
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Text button showing the dependency file
        /// </summary>
        private torneTec.SystemDesk.DialogFoundation.Controls.TextButtonControl txtBtnDependencyFile;

        /// <summary>
        /// Label of the dependency file
        /// </summary>
        private torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl lblDependencyFile;

        #endregion

        #region constructor
        /// <summary>
        /// Standard constructor
        /// </summary>
        public EcuConfigurationPropertyDialog()
        {
            // Starts valid so OK and Apply are allowed before any failed validation.
            this.isValid = true;

            //
            //Required for Windows.Forms Class Composition Designer Support
            //
            this.InitializeComponent();

            // Turned off so WinForms focus validation does not block Cancel or closing. Validation
            // is done explicitly in OnButtonApplyClicked.
            this.CausesValidation = false;
        }

        /// <summary>
        /// Entity that is to be displayed.
        /// </summary>
        public override object DataObject
        {
            // Values that are not an EcuConfiguration are ignored, so entityCopy, iPool and
            // editableEntity stay unset. Cancel and Accept would then call through a null iPool.
            set
            {
                if (value is EcuConfiguration)
                {
                    // Do not touch the kept entity at all! Copy first...
                    this.iPool = BaseElement.Pool as IPoolDialogHelper;
                    // Works on the copy returned by the pool and never on the value passed in, so
                    // Cancel can discard every edit.
                    this.entityCopy = this.iPool.OpenDialog((BaseElement)value as IEntityId, null) as BaseElement;

                    // Create an editable entity with IsValid support
                    this.InitDialog();
                }
            }
        }

        /// <summary>
        /// Initialization
        /// </summary>
        private void InitDialog()
        {
            // Needs entityCopy from the DataObject setter. If the pool returns something other
            // than an EcuConfiguration, the wrapper gets null.
            this.editableEntity = new EcuConfigurationWrapper(this.entityCopy as EcuConfiguration);

            // Set the data object
            base.DataObject = this.editableEntity;

            // The library icon follows the entity every time a data object is set, overriding the
            // designer default of false.
            this.ShowLibraryIcon = ((IdentifiableEntityWrapper<EcuConfiguration>)this.editableEntity).IsLibraryEntity;

            // A null file name leaves the text box empty, which matches what the delete button
            // shows.
            this.txtBtnDependencyFile.Text = editableEntity.DependencyDescriptionFileName;
        }


        /// <summary>
        /// Returns <see langword="true"/>, if this dialog has a valid state, that is to safe upon 
        /// the next click on the OK or Apply button.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                // Becomes false only after Apply finds the wrapper invalid, and true again after a
                // later valid Apply.
                return this.isValid;
            }
        }


        /// <summary>
        ///  Allows setting the dialog manager
        /// </summary>
        public IDialogManager DialogManager
        {
            get { return this.dialogManager; }
            set { this.dialogManager = value; }
        }

        /// <summary>
        ///  Allows setting the validation manager
        /// </summary>
        public IValidationManager ValidationManager
        {
            get { return this.validationManager; }
            set { this.validationManager = value; }
        }

        /// <summary>
        /// Shows a sub dialog for the given entity
        /// </summary>
        /// <param name="entity">entity to be displayed</param>
        /// <returns>dialog result</returns>
        public override DialogResult ShowSubDialog(object entity)
        {
            if (this.DialogManager != null)
            {
                // Passing this dialog as the owner keeps the sub dialog modal to it.
                return this.DialogManager.ShowDialog(entity, this);
            }

            // Without a dialog manager, no sub dialog can open, so the result is reported as
            // Cancel.
            return System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// On Cancel clicked
        /// </summary>
        /// <param name="sender">button</param>
        /// <param name="e">EventArgument</param>
        public override void OnButtonCancelClicked(object sender, EventArgs e)
        {
            // The pool copy is released before the base closes the dialog. Any edits that were not
            // applied are dropped.
            this.iPool.CancelDialog();

            base.OnButtonCancelClicked(sender, e);
        }

        /// <summary>
        /// On Accept clicked
        /// </summary>
        /// <param name="sender">button</param>
        /// <param name="e">EventArgument</param>
        /// <returns>Returns true if successfull</returns>
        public override bool OnButtonAcceptClicked(object sender, EventArgs e)
        {
            // The base runs first because it saves. The pool copy is released only when the save
            // succeeded, so a failed OK keeps the copy for further editing.
            bool res = base.OnButtonAcceptClicked(sender, e);
            if (res)
            {
                this.iPool.CancelDialog();
            }

            return res;
        }


        /// <summary>
        /// On Apply clicked
        /// </summary>
        /// <param name="sender">button</param>
        /// <param name="e">EventArgument</param>
        public override void OnButtonApplyClicked(object sender, EventArgs e)
        {
            // Forced validation test for all contents
            if (!((BaseEntityWrapper<EcuConfiguration>)this.editableEntity).IsValid)
            {
                // The base is still called so it can react to the invalid state through IsValid.
                // The pool is not applied.
                this.isValid = false;
                base.OnButtonApplyClicked(sender, e);
                return;
            }

            try
            {
                this.isValid = true;
                Cursor.Current = Cursors.WaitCursor;
                // The wait cursor covers ApplyDialog, which writes the copy back to the kept
                // entity. The finally block restores the cursor even if that write throws.
                Cursor.Show();


                this.iPool.ApplyDialog();
                // Apply stays disabled until the next edit. The caption is refreshed because the
                // name may have changed.
                this.ButtonApply.Enabled = false;
                this.Text = ((BaseEntityWrapper<EcuConfiguration>)this.editableEntity).DialogCaption;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Help opening event handler
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event argument</param>
        public override void OnButtonHelpClicked(object sender, EventArgs e)
        {
            // The help page comes from module, submodule and topic numbers. The General tab uses
            // submodule 1030 with topic 115. Any other tab switches to submodule 130 with topic
            // 361.
            int moduleNumber = 101; // Editors
            int subModuleNumber = 1030; // EcuConfiguration
            int topicId = 0; // Empty -> opens a "Help Topics" page

            if (this.tabControlInternal.SelectedTab == this.tabPageGeneral)
            {
                topicId = 115; // Opens a page with all General Tab help entries
            }
            else
            {
                subModuleNumber = 130;  // Combined
                topicId = 361; // Opens a page with all Advanced Tab help entries
            }

            // Help is shown only if a context is created. A null context is ignored silently.
            this.helpContext = HelpManager.CreateHelpContext(moduleNumber, subModuleNumber, topicId);

            if (this.helpContext != null)
            {
                this.helpContext.Show();
            }
        }

        /// <summary>
        /// Delete DependencyFile
        /// </summary>
        private void OnDependencyFileDeleteClick()
        {
            // Clearing stores null on the wrapper, not an empty string.
            editableEntity.DependencyDescriptionFileName = null;
            this.txtBtnDependencyFile.Text = string.Empty;
        }

        /// <summary>
        /// Select DependencyFile
        /// </summary>
        private void OnDependencyFileEllipsisClick()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            try
            {
                fileDialog.CheckFileExists = true;
                fileDialog.CheckPathExists = true;
                fileDialog.Filter = EntitiesEcuConfigurationsPresentationResources.DependencyFileSelectDialogFilter;
                fileDialog.Multiselect = false;
                fileDialog.Title = EntitiesEcuConfigurationsPresentationResources.DependencyFileSelectDialogTitle;

                // Files under the application's BswPlugins folder are stored relative to it. For
                // example, <root>\BswPlugins\x\dep.xml becomes .\x\dep.xml.
                string pluginPath = EnvironmentManager.ApplicationRoot + "\\BswPlugins";
                // The dialog starts in the folder of the current file, or in the plugin folder
                // when no file is set. A relative path such as .\x\dep.xml is taken from the
                // plugin folder, so the start folder is <root>\BswPlugins\x.
                fileDialog.InitialDirectory = (!string.IsNullOrEmpty(editableEntity.DependencyDescriptionFileName)) ?
                    System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(System.IO.Path.Combine(pluginPath, editableEntity.DependencyDescriptionFileName)))
                    : pluginPath;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Replace matches the path text exactly and with the same case. A path that
                    // only differs in case stays absolute.
                    string fileName = fileDialog.FileName.Replace(pluginPath, ".");
                    editableEntity.DependencyDescriptionFileName = fileName;
                    this.txtBtnDependencyFile.Text = editableEntity.DependencyDescriptionFileName;
                }
            }
            finally
            {
                if (fileDialog != null)
                {
                    fileDialog.Dispose();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBtnDependencyFile = new torneTec.SystemDesk.DialogFoundation.Controls.TextButtonControl();
            this.lblDependencyFile = new torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl();
            this.tabPageGeneral.SuspendLayout();
            this.tabControlInternal.SuspendLayout();
            base.panelMain.SuspendLayout();
            this.panelContents.SuspendLayout();
            base.SuspendLayout();
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.txtBtnDependencyFile);
            this.tabPageGeneral.Controls.Add(this.lblDependencyFile);
            this.tabPageGeneral.Controls.SetChildIndex(this.nameDescriptionControl, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.lblDependencyFile, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.txtBtnDependencyFile, 0);
            // 
            // txtBtnDependencyFile
            // 
            this.txtBtnDependencyFile.AccessibleName = "dsTextButton";
            this.txtBtnDependencyFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBtnDependencyFile.AutoSize = false;
            this.txtBtnDependencyFile.ButtonCaption = Entities.EcuConfigurations.Presentation.Properties.EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnDependencyFile.ButtonKind = DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis;
            this.txtBtnDependencyFile.ButtonLocalElementCaption = Entities.EcuConfigurations.Presentation.Properties.EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnDependencyFile.Location = new System.Drawing.Point(103, 109);
            this.txtBtnDependencyFile.MaximumSize = new System.Drawing.Size(10000, 25);
            this.txtBtnDependencyFile.Name = "txtBtnDependencyFile";
            this.txtBtnDependencyFile.ReadOnly = true;
            this.txtBtnDependencyFile.ShowDeleteButton = true;
            this.txtBtnDependencyFile.ShowLocalElementButton = false;
            this.txtBtnDependencyFile.Size = new System.Drawing.Size(423, 23);
            this.txtBtnDependencyFile.TabIndex = 8;
            this.txtBtnDependencyFile.ToolTip = Entities.EcuConfigurations.Presentation.Properties.EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnDependencyFile.ToolTipForButtonDelete = Entities.EcuConfigurations.Presentation.Properties.EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnDependencyFile.ToolTipForButtonEllipsis = Entities.EcuConfigurations.Presentation.Properties.EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnDependencyFile.ToolTipForButtonLocalElement = Entities.EcuConfigurations.Presentation.Properties.EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnDependencyFile.ButtonDeleteClick += new torneTec.SystemDesk.DialogFoundation.Controls.TextButtonControl.ButtonClickHandler(this.OnDependencyFileDeleteClick);
            this.txtBtnDependencyFile.ButtonEllipsisClick += new torneTec.SystemDesk.DialogFoundation.Controls.TextButtonControl.ButtonClickHandler(this.OnDependencyFileEllipsisClick);
            // 
            // lblDependencyFile
            // 
            this.lblDependencyFile.AccessibleName = "dsLabel";
            this.lblDependencyFile.Location = new System.Drawing.Point(6, 114);
            this.lblDependencyFile.Name = "lblDependencyFile";
            this.lblDependencyFile.Size = new System.Drawing.Size(90, 13);
            this.lblDependencyFile.TabIndex = 7;
            this.lblDependencyFile.Text = "Dependency File:";
            // 
            // EcuConfigurationPropertyDialog
            // 
            this.ClientSize = new System.Drawing.Size(542, 416);
            this.Name = "EcuConfigurationPropertyDialog";
            this.ShowLibraryIcon = false;
            this.Text = "ECU Configuration:";
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabControlInternal.ResumeLayout(false);
            base.panelMain.ResumeLayout(false);
            this.panelContents.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        #endregion
    }
}
