namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using torneTec.SystemDesk.Components;
    using torneTec.SystemDesk.Components.Pool;
    using torneTec.SystemDesk.Core;
    using torneTec.SystemDesk.DialogFoundation.DialogBase;
    using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
    using torneTec.SystemDesk.Entities.EcuConfigurations.EntityWrappers;
    using torneTec.SystemDesk.Entities.EntityFoundation;
    using torneTec.SystemDesk.Entities.EntityFoundation.Core;
    using torneTec.SystemDesk.Entities.EntityFoundation.EntityWrappers;

    /// <summary>
    /// Property dialog for an EcuConfigurationContainer. It uses the same working-copy pool flow as
    /// the EcuConfiguration dialog.
    /// </summary>
    [EntityType(typeof(EcuConfigurationContainer))]
    public class EcuConfigurationContainerPropertyDialog : GeneralAdvancedTabDialog, IPropertiesDialog
    {
        #region attributes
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
        private EcuConfigurationContainerWrapper editableEntity;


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

        #endregion

        #region constructor

        /// <summary>
        /// Standard constructor
        /// </summary>
        public EcuConfigurationContainerPropertyDialog()
        {
            this.isValid = true;

            //
            //Required for Windows.Forms Class Composition Designer Support
            //
            this.InitializeComponent();

            // Turned off so WinForms focus validation does not block Cancel. Validation runs
            // explicitly on Apply.
            this.CausesValidation = false;
        }

        /// <summary>
        /// Entity that is to be displayed.
        /// </summary>
        public override object DataObject
        {
            set
            {
                // Values of any other type are ignored, which leaves iPool null for Cancel and
                // Accept.
                if (value is EcuConfigurationContainer)
                {
                    // Do not touch the kept entity at all! Copy first...
                    this.iPool = BaseElement.Pool as IPoolDialogHelper;
                    // The dialog edits only the pool copy, so Cancel can discard changes without
                    // touching the kept entity.
                    this.entityCopy = this.iPool.OpenDialog((BaseElement)value as IEntityId, null) as BaseElement;

                    // Create an editable entity with IsValid support
                    this.InitDialog();
                }
            }
        }

        #endregion

        /// <summary>
        /// Initialization
        /// </summary>
        private void InitDialog()
        {
            // The wrapper gets null if the pool copy is not an EcuConfigurationContainer.
            this.editableEntity = new EcuConfigurationContainerWrapper(this.entityCopy as EcuConfigurationContainer);

            // Set the data object
            base.DataObject = this.editableEntity;
        }


        /// <summary>
        /// Returns <see langword="true"/>, if this dialog has a valid state, that is to safe upon 
        /// the next click on the OK or Apply button.
        /// </summary>
        public override bool IsValid
        {
            get
            {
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
                return this.DialogManager.ShowDialog(entity, this);
            }

            return System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// On Cancel clicked
        /// </summary>
        /// <param name="sender">button</param>
        /// <param name="e">EventArgument</param>
        public override void OnButtonCancelClicked(object sender, EventArgs e)
        {
            // The copy is released before the base closes the dialog, so edits that were not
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
            // The copy is released only after a successful save. A failed OK keeps the copy so
            // editing can continue.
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
            if (!((BaseEntityWrapper<EcuConfigurationContainer>)this.editableEntity).IsValid)
            {
                // The pool is not applied. The base reacts to the dialog through IsValid returning
                // false.
                this.isValid = false;
                base.OnButtonApplyClicked(sender, e);
                return;
            }

            try
            {
                this.isValid = true;
                Cursor.Current = Cursors.WaitCursor;
                // The cursor is reset in finally even if ApplyDialog throws.
                Cursor.Show();


                this.iPool.ApplyDialog();
                // Apply stays disabled until the next change, and the caption follows the updated
                // name.
                this.ButtonApply.Enabled = false;
                this.Text = ((BaseEntityWrapper<EcuConfigurationContainer>)this.editableEntity).DialogCaption;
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
            int moduleNumber = 101; // Editors
            int subModuleNumber = 1030; // Container
            // Topic 103 is kept for any tab index other than 0 or 1. Index 0 uses topic 102. Index
            // 1 switches to submodule 130 with topic 361.
            int topicId = 103; // Default topic

            // This check depends on tab order, unlike the EcuConfiguration dialog, which compares
            // the selected page itself.
            if (this.tabControlInternal.SelectedIndex == 0)
            {
                topicId = 102; // Opens a page with all General Tab help entries
            }
            else
            {
                if (this.tabControlInternal.SelectedIndex == 1)
                {
                    subModuleNumber = 130;  // Combined
                    topicId = 361; // Opens a page with all Advanced Tab help entries
                }
            }

            this.helpContext = HelpManager.CreateHelpContext(moduleNumber, subModuleNumber, topicId);

            // A missing help context is ignored silently.
            if (this.helpContext != null)
            {
                this.helpContext.Show();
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPageGeneral.SuspendLayout();
            this.tabControlInternal.SuspendLayout();
            base.panelMain.SuspendLayout();
            this.panelContents.SuspendLayout();
            base.SuspendLayout();
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Size = new System.Drawing.Size(534, 355);
            // 
            // tabControlInternal
            // 
            this.tabControlInternal.Size = new System.Drawing.Size(542, 381);
            // 
            // panelContents
            // 
            this.panelContents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.panelContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContents.Size = new System.Drawing.Size(542, 381);

            // 
            // EcuConfigurationContainerPropertyDialog
            // 
            this.ClientSize = new System.Drawing.Size(542, 416);
            this.Name = "ModuleConfigurationPropertyDialog";
            this.ShowLibraryIcon = false;
            this.tabPageGeneral.ResumeLayout(false);
            this.tabControlInternal.ResumeLayout(false);
            base.panelMain.ResumeLayout(false);
            this.panelContents.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        #endregion
    }
}
