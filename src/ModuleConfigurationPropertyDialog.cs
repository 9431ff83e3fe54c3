/*
 * Shows and edits a module configuration entity through a working copy obtained from the element
 * pool. Setting DataObject opens that copy with the pool, wraps it in a ModuleConfigurationWrapper
 * and fills three read-only fields. Apply checks the wrapper, pushes edits through the pool,
 * disables Apply and refreshes the caption; successful Accept and Cancel both end the pool session
 * with CancelDialog. The implementation field changes only through its ellipsis and delete
 * buttons, wired in InitializeComponent. DataObject must be set before any button handler runs,
 * because iPool and editableEntity are first assigned there.
 */
using System.ComponentModel;
using System.Windows.Forms;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.DialogFoundation.DialogBase;
using torneTec.SystemDesk.Entities.EcuConfigurations.EntityWrappers;
using torneTec.SystemDesk.Entities.EntityFoundation;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.SoftwareSystems.Implementation;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Properties;
using torneTec.SystemDesk.Components.Pool;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    /// <summary>
    /// Module configuration property dialog.
    /// </summary>
    /// <remarks>
    /// This dialog is assigned to the entity type <see cref="ModuleConfiguration"/>.
    /// </remarks>
    [EntityType(typeof(ModuleConfiguration))]
    public class ModuleConfigurationPropertyDialog : GeneralAdvancedTabDialog, IPropertiesDialog
    {
        #region Private fields

        /// <summary>
        /// Pool-provided copy of the edited element; edits land here and reach the pool only
        /// through ApplyDialog.
        /// </summary>
        private BaseElement entityCopy;

        /// <summary>
        /// Assigned only when DataObject receives a ModuleConfiguration; the Cancel, Accept and
        /// Apply handlers dereference it without a null check.
        /// </summary>
        private IPoolDialogHelper iPool;
        /// <summary>
        /// The EntityWrapper which represents the edited object
        /// </summary>
        private ModuleConfigurationWrapper editableEntity;
        private IDialogManager dialogManager = null;

        /// <summary>
        /// Set false by an Apply on an invalid wrapper and back to true by a valid Apply; IsValid
        /// returns it unchanged.
        /// </summary>
        private bool isValid;
        /// <summary>
        /// Holds the context created by the most recent Help click; each click replaces it.
        /// </summary>
        private IHelpContext helpContext;

        private IContainer components;
        private torneTec.SystemDesk.DialogFoundation.Controls.TextControl txtModule;
        private torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl lblModule;
        private torneTec.SystemDesk.DialogFoundation.Controls.TextControl txtRefinedModule;
        private torneTec.SystemDesk.DialogFoundation.Controls.TextButtonControl txtBtnImplementation;
        private torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl lblImplementation;
        private torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl lblRefinedModule;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleConfigurationPropertyDialog"/> class.
        /// </summary>
        public ModuleConfigurationPropertyDialog()
        {
            // Starts valid so IsValid reports true before any Apply has run.
            isValid = true;

            InitializeComponent();

            // Turns off WinForms focus-change validation for the form; validity is tracked through
            // isValid instead.
            this.CausesValidation = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sets the data object to be displayed in the dialog.
        /// </summary>
        public override object DataObject
        {
            set
            {
                // A null or non-ModuleConfiguration value is ignored, leaving the pool, copy and
                // fields unset.
                ModuleConfiguration entity = value as ModuleConfiguration;

                if (entity != null)
                {
                    iPool = BaseElement.Pool as IPoolDialogHelper;

                    // Edits go to this copy so the original element stays untouched until
                    // ApplyDialog.
                    entityCopy = iPool.OpenDialog(value as BaseElement, null) as BaseElement;

                    InitDialog();
                }
            }
        }

        /// <summary>
        /// Initialises and displays the entity content. 
        /// </summary>
        private void InitDialog()
        {
            // The base dialog receives the wrapper, not the raw entity, so shared controls work on
            // the copy.
            editableEntity = new ModuleConfigurationWrapper(entityCopy as ModuleConfiguration);
            base.DataObject = editableEntity;

            // These three fields are filled only here; later, only the implementation text is
            // refreshed.
            txtModule.Text = editableEntity.ModuleConfiguration.DefinitionReference;
            txtRefinedModule.Text = editableEntity.ModuleConfiguration.RefinedModuleDef;
            txtBtnImplementation.Text = editableEntity.ImplementationName;
        }

        /// <summary>
        /// Checks if the dialogs input is valid.
        /// </summary>
        public override bool IsValid
        {
            get 
            { 
                return isValid; 
            }
        }

        /// <summary>
        /// Gets/sets the dialog manager.
        /// </summary>
        public IDialogManager DialogManager
        {
            get
            {
                return dialogManager;
            }
            set
            {
                dialogManager = value;
            }
        }

        /// <summary>
        /// Gets/sets the validation manager.
        /// </summary>
        public IValidationManager ValidationManager { get; set; }

        #endregion

        #region Override

        /// <summary>
        /// Shows a sub dialog.
        /// </summary>
        /// <param name="entity">Entity for which the sub dialog should be opened.</param>
        /// <returns>The dialog result of the sub dialog.</returns>
        public override DialogResult ShowSubDialog(object entity)
        {
            // Without a dialog manager no sub dialog opens and the caller sees Cancel.
            if (dialogManager != null)
            {
                return dialogManager.ShowDialog(entity, this);
            }
            return DialogResult.Cancel;
        }

        /// <summary>
        /// Handler to react on Cancel button click events.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        public override void OnButtonCancelClicked(object sender, System.EventArgs e)
        {
            // The pool session is cancelled before the base class handles closing.
            iPool.CancelDialog();

            base.OnButtonCancelClicked(sender, e);
        }

        /// <summary>
        /// The base handler runs first; only when it reports success is the pool session ended, so
        /// a failed accept leaves the copy open for further edits.
        /// </summary>
        public override bool OnButtonAcceptClicked(object sender, System.EventArgs e)
        {
            bool success = base.OnButtonAcceptClicked(sender, e);

            if (success)
            {
                iPool.CancelDialog();
            }
            return success;
        }

        /// <summary>
        /// Handler to react on Apply button click events.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        public override void OnButtonApplyClicked(object sender, System.EventArgs e)
        {
            // An invalid wrapper marks the dialog invalid and lets the base handler react,
            // returning before the pool is touched.
            if (!editableEntity.IsValid)
            {
                isValid = false;

                base.OnButtonApplyClicked(sender, e);

                return;
            }

            try
            {
                isValid = true;

                // A wait cursor shows while the pool applies; the finally block restores the
                // default even if ApplyDialog throws.
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();

                iPool.ApplyDialog();

                // After a successful push Apply is disabled and the caption is reread from the
                // wrapper.
                this.ButtonApply.Enabled = false;

                this.Text = editableEntity.DialogCaption;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Handler to react on Help button click events.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        public override void OnButtonHelpClicked(object sender, System.EventArgs e)
        {
            // Defaults for the first tab; selecting tab index 1 swaps both values.
            int helpTopic = 1030;
            int keyword = 120;

            if (this.tabControlInternal.SelectedIndex == 1)
            {
                helpTopic = 130;
                keyword = 361;
            }

            // A null context means no help is shown.
            helpContext = HelpManager.CreateHelpContext(101, helpTopic, keyword);

            if (helpContext != null)
            {
                helpContext.Show();
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Handles the Click event of the button that opens the implementation dialog.
        /// </summary>
        private void OnImplementationButtonClick()
        {
            // The using block disposes the selection dialog after it closes.
            using (ImplementationSelectionDialog dlg = new ImplementationSelectionDialog(this.DialogManager))
            {
                dlg.SelectedImplementation = editableEntity.ModuleConfiguration.ModuleDescription;
                // The owner is cast straight to EcuConfiguration, so a different owner type throws
                // InvalidCastException.
                dlg.EcuSWComposition = ((EcuConfiguration)editableEntity.ModuleConfiguration.Owner).EcuSWComposition;

                // Only OK writes the choice back to the copy; the shown text comes from the
                // wrapper's ImplementationName.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    editableEntity.ModuleConfiguration.ModuleDescription = dlg.SelectedImplementation;
                    txtBtnImplementation.Text = editableEntity.ImplementationName;
                }
            }
        }

        /// <summary>
        /// Handles the Delete event of the button that resets the implementation.
        /// </summary>
        private void OnImplementationDeleteClick()
        {
            // Clearing sets ModuleDescription to null on the copy; the field then shows whatever
            // name the wrapper gives for that state.
            editableEntity.ModuleConfiguration.ModuleDescription = null;
            txtBtnImplementation.Text = editableEntity.ImplementationName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only during explicit disposal, before the base
            // class cleans up.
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
        private void InitializeComponent()
        {
            this.lblModule = new torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl();
            this.txtModule = new torneTec.SystemDesk.DialogFoundation.Controls.TextControl();
            this.lblRefinedModule = new torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl();
            this.txtRefinedModule = new torneTec.SystemDesk.DialogFoundation.Controls.TextControl();
            this.lblImplementation = new torneTec.SystemDesk.DialogFoundation.Controls.LabelBaseControl();
            this.txtBtnImplementation = new torneTec.SystemDesk.DialogFoundation.Controls.TextButtonControl();
            this.tabPageGeneral.SuspendLayout();
            this.tabControlInternal.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelContents.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.txtRefinedModule);
            this.tabPageGeneral.Controls.Add(this.txtBtnImplementation);
            this.tabPageGeneral.Controls.Add(this.txtModule);
            this.tabPageGeneral.Controls.Add(this.lblImplementation);
            this.tabPageGeneral.Controls.Add(this.lblRefinedModule);
            this.tabPageGeneral.Controls.Add(this.lblModule);
            this.tabPageGeneral.Controls.SetChildIndex(this.lblModule, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.lblRefinedModule, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.lblImplementation, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.txtModule, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.txtBtnImplementation, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.txtRefinedModule, 0);
            this.tabPageGeneral.Controls.SetChildIndex(this.nameDescriptionControl, 0);
            // 
            // lblModule
            // 
            this.lblModule.AccessibleName = "dsLabel";
            this.lblModule.Location = new System.Drawing.Point(6, 113);
            this.lblModule.Name = "lblModule";
            this.lblModule.Size = new System.Drawing.Size(45, 13);
            this.lblModule.TabIndex = 1;
            this.lblModule.Text = "Module:";
            // 
            // txtModule
            // 
            this.txtModule.AccessibleName = "dsText";
            this.txtModule.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right));
            this.txtModule.AutoSize = false;
            this.txtModule.Location = new System.Drawing.Point(103, 109);
            this.txtModule.MaximumSize = new System.Drawing.Size(10000, 20);
            this.txtModule.Name = "txtModule";
            this.txtModule.ReadOnly = true;
            this.txtModule.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.txtModule.Size = new System.Drawing.Size(423, 20);
            this.txtModule.TabIndex = 2;
            this.txtModule.ToolTip = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtModule.ToolTipTitle = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            // 
            // lblRefinedModule
            // 
            this.lblRefinedModule.AccessibleName = "dsLabel";
            this.lblRefinedModule.Location = new System.Drawing.Point(6, 140);
            this.lblRefinedModule.Name = "lblRefinedModule";
            this.lblRefinedModule.Size = new System.Drawing.Size(72, 13);
            this.lblRefinedModule.TabIndex = 3;
            this.lblRefinedModule.Text = "Base Module:";
            // 
            // txtRefinedModule
            // 
            this.txtRefinedModule.AccessibleName = "dsText";
            this.txtRefinedModule.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right));
            this.txtRefinedModule.AutoSize = false;
            this.txtRefinedModule.Location = new System.Drawing.Point(103, 136);
            this.txtRefinedModule.MaximumSize = new System.Drawing.Size(10000, 20);
            this.txtRefinedModule.Name = "txtRefinedModule";
            this.txtRefinedModule.ReadOnly = true;
            this.txtRefinedModule.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.txtRefinedModule.Size = new System.Drawing.Size(423, 20);
            this.txtRefinedModule.TabIndex = 4;
            this.txtRefinedModule.ToolTip = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtRefinedModule.ToolTipTitle = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            // 
            // lblImplementation
            // 
            this.lblImplementation.AccessibleName = "dsLabel";
            this.lblImplementation.Location = new System.Drawing.Point(6, 167);
            this.lblImplementation.Name = "lblImplementation";
            this.lblImplementation.Size = new System.Drawing.Size(81, 13);
            this.lblImplementation.TabIndex = 5;
            this.lblImplementation.Text = "Implementation:";
            // 
            // txtBtnImplementation
            // 
            this.txtBtnImplementation.AccessibleName = "dsTextButton";
            this.txtBtnImplementation.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right));
            this.txtBtnImplementation.AutoSize = false;
            this.txtBtnImplementation.ButtonCaption = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnImplementation.ButtonKind = DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis;
            this.txtBtnImplementation.ButtonLocalElementCaption = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnImplementation.Location = new System.Drawing.Point(103, 162);
            this.txtBtnImplementation.MaximumSize = new System.Drawing.Size(10000, 25);
            this.txtBtnImplementation.Name = "txtBtnImplementation";
            this.txtBtnImplementation.ReadOnly = true;
            this.txtBtnImplementation.ShowDeleteButton = true;
            this.txtBtnImplementation.ShowLocalElementButton = false;
            this.txtBtnImplementation.Size = new System.Drawing.Size(423, 25);
            this.txtBtnImplementation.TabIndex = 6;
            this.txtBtnImplementation.ToolTip = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnImplementation.ToolTipForButtonDelete = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnImplementation.ToolTipForButtonEllipsis = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnImplementation.ToolTipForButtonLocalElement = EntitiesEcuConfigurationsPresentationResources.NoneListItem;
            this.txtBtnImplementation.ButtonDeleteClick += new torneTec.SystemDesk.DialogFoundation.Controls.TextButtonControl.ButtonClickHandler(this.OnImplementationDeleteClick);
            this.txtBtnImplementation.ButtonEllipsisClick += new torneTec.SystemDesk.DialogFoundation.Controls.TextButtonControl.ButtonClickHandler(this.OnImplementationButtonClick);
            // 
            // ModuleConfigurationPropertyDialog
            // 
            this.ClientSize = new System.Drawing.Size(542, 416);
            this.Name = "ModuleConfigurationPropertyDialog";
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabControlInternal.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelContents.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
