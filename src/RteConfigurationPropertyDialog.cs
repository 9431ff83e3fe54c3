/*
 * Shows and edits one RTE module configuration in a tabbed property dialog. A general page holds a
 * property grid over the RTE generation settings, and further grids cover calibration support,
 * exclusive areas, inter-runnable variables, NvM RAM block mappings, event mappings and generation
 * modes. The constructor finds the NvM module in the owning ECU configuration, builds the
 * controls, sets captions and column editors, then assigns DataObject. That setter wraps each
 * software component instance's entries into lists bound to the grids, and fills the OS and NvM
 * combo boxes. Combo handlers keep dependent cells in step, and Apply writes back through the
 * module's Apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.DialogFoundation.ComplexControls;
using torneTec.SystemDesk.DialogFoundation.DialogBase;
using torneTec.SystemDesk.DialogFoundation.DialogUtilities;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Properties;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    /// <summary>
    /// Class to show RTE Configuration Property Dialog.
    /// </summary>
    public partial class RteConfigurationPropertyDialog : GeneralAdvancedTabDialog, IPropertiesDialog
    {
        #region Members

        /// <summary>
        /// Stored and returned by the DialogManager property.
        /// </summary>
        private IDialogManager dialogManager;
        /// <summary>
        /// Stored and returned by the ValidationManager property.
        /// </summary>
        private IValidationManager validationManager;
        /// <summary>
        /// Holds the context last created by the Help button, replaced on every click.
        /// </summary>
        private IHelpContext helpContext;

        /// <summary>
        /// Combo editor for the exclusive-area protection column. Its items are EnumWrapper
        /// objects, which is why the handlers read the wrapped ENUM value rather than the item
        /// itself.
        /// </summary>
        private RepositoryItemComboBox reposExclusiveProtectionType;
        /// <summary>
        /// A single combo editor whose item list serves the resource columns of both the
        /// exclusive-area and the inter-runnable-variable grids. Refilling it in
        /// UpdateOsColumnEditors therefore changes both grids at once.
        /// </summary>
        private RepositoryItemComboBox reposResource;
        /// <summary>
        /// Combo editor for the inter-runnable-variable protection column, filled with EnumWrapper
        /// items.
        /// </summary>
        private RepositoryItemComboBox reposIvrProtectionType;
        /// <summary>
        /// Check editor for the inter-runnable-variable omitted column; its edits trigger
        /// ActivateApply.
        /// </summary>
        private RepositoryItemCheckEdit reposOmitted;
        /// <summary>
        /// Check editor for the calibration support column; its Enabled state follows the RTE
        /// calibration support setting.
        /// </summary>
        private RepositoryItemCheckEdit reposSwcCalSupport;
        /// <summary>
        /// Combo editor for the OS event column of the event mapping grid, filled from the OS
        /// module's event containers.
        /// </summary>
        private RepositoryItemComboBox reposEvents;
        /// <summary>
        /// Combo editor for the NvM block column. Its items are computed once, when it is created.
        /// </summary>
        private RepositoryItemComboBox reposNvBlocks;
        /// <summary>
        /// Combo editor for the generation mode column, holding raw enum values.
        /// </summary>
        private RepositoryItemComboBox reposGenerationMode;

        /// <summary>
        /// Set only by the DataObject setter and null before that; BindDataSource and
        /// UpdateOsColumnEditors do nothing while it is null.
        /// </summary>
        private IRte module;

        /// <summary>
        /// Null when the ECU configuration has no module whose definition reference ends with
        /// "NvM". In that case the NvM block combo holds only its leading entry.
        /// </summary>
        private INvM nvmModule;

        /// <summary>
        /// These six lists are rebuilt by each BindDataSource call and used as grid data sources,
        /// so grid edits land on the wrapper objects.
        /// </summary>
        private IList<NvRamAllocationWrapper>             nVRamAllocationList;
        private IList<ExclusiveAreaImplementationWrapper> exclusiveAreaImplementationList;
        private IList<RunnableEntityMappingWrapper>       runnableEntityMappingList;
        private IList<InterRunnableVariableWrapper>       interrunableVariableList;
        private IList<ComponentTypeCalibrationWrapper>    componentTypeCalibrationList;
        private IList<SwComponentInstanceWrapper>         swComponentInstanceList;

        /// <summary>
        /// Used to reach the owning ECU configuration, for the last-modified time, and as context
        /// for most of the wrappers.
        /// </summary>
        private readonly ModuleConfiguration rteModuleConfiguration;

        // List of all NvM block containers
        private List<NvMBlockReferenceWrapper> allNvBlockContainers;
        /// <summary>
        /// Serves as the base dialog's DataObject in place of the IRte itself, so the general
        /// page's name and description edits go through it.
        /// </summary>
        private RteNameDescriptionWrapper      nameDescriptionWrapper;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of class RteConfigurationPropertyDialog
        /// </summary>
        public RteConfigurationPropertyDialog(IRte rte, ModuleConfiguration rteModuleConfiguration)
        {
            // Must be assigned before anything else, because the DataObject setter and the OS
            // lookups read it.
            this.rteModuleConfiguration = rteModuleConfiguration;

            // A direct cast, so the owner must be an EcuConfiguration or construction throws.
            var ecuConfiguration = (EcuConfiguration)rteModuleConfiguration.Owner;

            // Takes the first module whose definition reference ends with "NvM"; any later matches
            // are ignored.
            var nvmModuleConfiguration =
                ecuConfiguration.Modules.FirstOrDefault(m => m.DefinitionReference.EndsWith("NvM"));
            if (nvmModuleConfiguration != null)
            {
                // Receives the messages reported by wrapper generation.
                List<CmnEcuConfigBaseServices.Messages.IMessage> messages;
                // Generates a typed INvM wrapper using the RTE module's module manager. The "as"
                // cast yields null if the generated object is not an INvM.
                nvmModule = WrapperGenerator.CreateNewModuleClass(
                    nvmModuleConfiguration.DefinitionFilename,
                    nvmModuleConfiguration.DefinitionReference,
                    typeof(INvM),
                    ((Module)rte).GetModuleManager(),
                    out messages) as INvM;
                // Fills the generated wrapper from the stored NvM configuration. The block
                // descriptors that GetAllNvBlockContainers reads come from this step.
                SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport.EntityImport.
                    Import(nvmModuleConfiguration, nvmModule, true);
            }

            // Must run before SetCaptions and CreateColumnEditors, which change the controls it
            // creates.
            InitializeComponent();

            // Turns off focus-change validation on the dialog.
            CausesValidation = false;

            // Name and Description label
            SetCaptions();

            // Must precede the calibration lines below, because measurementCalSupport.ColumnEdit
            // is null until this call assigns reposSwcCalSupport.
            CreateColumnEditors();

            // Set the data of the dialog
            DataObject = rte;
            // The stored time is UTC. It is shown in local time and formatted with the current UI
            // culture.
            lastTimeModifiedTextBox.Text = rteModuleConfiguration.LastModifiedUtcTime.ToLocalTime()
                                                                 .ToString(System.Globalization.CultureInfo.CurrentUICulture);

            // Add filter to only show advanced properties
            iRtePropertyGrid.AddFilter(" Advanced");
            // Edits in this grid change rte.RteGeneration directly and raise
            // iRtePropertyGrid_PropertyValueChanged.
            iRtePropertyGrid.SelectedObject = rte.RteGeneration;

            // Set rte generation property read-only depending on rte configuration cal support
            measurementCalSupport.ColumnEdit.Enabled = rte.RteGeneration.RteCalibrationSupport != EnumRteCalibrationSupport.EMULATION;
            // AllowEdit blocks the column from opening an editor, and Enabled greys the check box;
            // both are set together.
            measurementCalSupport.OptionsColumn.AllowEdit = rte.RteGeneration.RteCalibrationSupport != EnumRteCalibrationSupport.EMULATION;

            // Handle events
            irvAccessGridControl.View.FocusedRowChanged += View_FocusedRowChanged;
            // Both grids share one handler, which tells them apart by sender.
            exclAreaGridControl.View.FocusedRowChanged += View_FocusedRowChanged;
        }
        #endregion

        #region IEntityObject Members

        /// <summary>
        /// Reset to true at the start of every apply; IsValid and the accept button read it.
        /// </summary>
        private bool isValid = true;

        /// <summary>
        /// Runs when a block is picked in the NvM block combo and copies that block's RAM and ROM
        /// blocks into the focused row.
        /// </summary>
        private void reposNvBlocks_SelectedValueChanged(object sender, EventArgs e)
        {
            // The edited row is taken to be the focused one, since the in-place editor only opens
            // there.
            var rowHandle = nvmMappingsGridControl.View.FocusedRowHandle;
            // Sender is the in-place ComboBoxEdit, and its EditValue holds the chosen combo item.
            var swcNvmBlock = (NvMBlockReferenceWrapper)((ComboBoxEdit)sender).EditValue;

            // Columns are looked up by field name through the view rather than through the field
            // objects.
            var nvmRamBlockColumn = nvmMappingsGridControl.View.Columns[nvmRamBlock.FieldName];
            var nvmRomBlockColumn = nvmMappingsGridControl.View.Columns[nvmRomBlock.FieldName];

            // A picked block fills both cells from its own RamBlock and RomBlock. With no block,
            // for example after the value is cleared, both cells are set to empty strings.
            if (swcNvmBlock != null)
            {
                nvmMappingsGridControl.View.SetRowCellValue(rowHandle, nvmRamBlockColumn, swcNvmBlock.RamBlock);
                nvmMappingsGridControl.View.SetRowCellValue(rowHandle, nvmRomBlockColumn, swcNvmBlock.RomBlock);
            }
            else
            {
                nvmMappingsGridControl.View.SetRowCellValue(rowHandle, nvmRamBlockColumn, string.Empty);
                nvmMappingsGridControl.View.SetRowCellValue(rowHandle, nvmRomBlockColumn, string.Empty);
            }
        }

        /// <summary>
        /// Runs when an exclusive-area protection is picked. It makes the resource cell editable
        /// only for OsResource, then stores the pick in the protection cell.
        /// </summary>
        private void reposExclusiveProtectionType_SelectedValueChanged(object sender, EventArgs e)
        {
            // AllowEdit is a column-wide option, so the focused row decides it for the whole
            // column until focus moves.
            var focusedRow = exclAreaGridControl.View.FocusedRowHandle;
            var resourceColumn = exclAreaGridControl.View.Columns[exclAreaResource.FieldName];

            // EditValue is an EnumWrapper holding a mechanism or an interrupt blocking method; the
            // wrapped value itself is compared, so a blocking method never counts as OsResource.
            var selectedExclAreaProt = ((EnumWrapper)((ComboBoxEdit)sender).EditValue).ENUM;
            if (EnumExclusiveAreaImplMechanism.OsResource.Equals(selectedExclAreaProt))
            {
                // Editability is switched on only if it was off, leaving the resource value
                // untouched.
                if (!resourceColumn.OptionsColumn.AllowEdit)
                    resourceColumn.OptionsColumn.AllowEdit = true;
            }
            else
            {
                // When the mechanism is no longer OsResource, the resource cell is reset to the
                // first item. After UpdateOsColumnEditors that is the empty reference, and the
                // reset only runs when the column was editable before. If no OS resources were
                // found, the list is empty and the cell is reset to null.
                if (resourceColumn.OptionsColumn.AllowEdit)
                {
                    resourceColumn.OptionsColumn.AllowEdit = false;
                    exclAreaGridControl.View.SetRowCellValue(focusedRow, resourceColumn, reposResource.Items.Count > 0 ? reposResource.Items[0] : null);
                }
            }

            // Writes the item at the combo's selected index into the protection cell, so the cell
            // holds the same EnumWrapper instance the list holds.
            exclAreaGridControl.View.SetRowCellValue(focusedRow, exclAreaGridControl.View.Columns[exclAreaProtection.FieldName],
                reposExclusiveProtectionType.Items[((ComboBoxEdit)sender).SelectedIndex]);
        }

        /// <summary>
        /// Runs when an inter-runnable-variable protection is picked. The resource cell is editable
        /// only for ExclusiveAreaResource.
        /// </summary>
        private void reposIvrProtectionType_SelectedValueChanged(object sender, EventArgs e)
        {
            // The focused row is the row being edited.
            var focusedRow = irvAccessGridControl.View.FocusedRowHandle;
            var resourceColumn = irvAccessGridControl.View.Columns[irvAccessResource.FieldName];

            // This has the same rule as the exclusive-area handler. Here
            // ExclusiveAreaResource is the value that makes the resource column editable.
            var selectedIrvProt = ((EnumWrapper)((ComboBoxEdit)sender).EditValue).ENUM;
            if (EnumIrvImplMechanism.ExclusiveAreaResource.Equals(selectedIrvProt))
            {
                if (!resourceColumn.OptionsColumn.AllowEdit)
                    resourceColumn.OptionsColumn.AllowEdit = true;
            }
            else
            {
                if (resourceColumn.OptionsColumn.AllowEdit)
                {
                    resourceColumn.OptionsColumn.AllowEdit = false;
                    // The resource cell is reset to the first entry, or to null when the list is
                    // empty, as in the exclusive-area handler.
                    irvAccessGridControl.View.SetRowCellValue(focusedRow, resourceColumn, reposResource.Items.Count > 0 ? reposResource.Items[0] : null);
                }
            }

            // Stores the chosen list item in the focused row's protection cell, after the resource
            // column has been adjusted.
            irvAccessGridControl.View.SetRowCellValue(focusedRow, irvAccessGridControl.View.Columns[irvAccessProtection.FieldName],
                reposIvrProtectionType.Items[((ComboBoxEdit)sender).SelectedIndex]);
        }

        /// <summary>
        /// Runs when focus moves in either resource-bearing grid. Because AllowEdit is per column,
        /// the resource column is re-evaluated from the newly focused row's protection value.
        /// </summary>
        private void View_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The sender comparison picks which grid's columns and enum rule apply. Any other
            // sender leaves both grids unchanged.
            if (sender == irvAccessGridControl.View)
            {
                var resourceColumn = irvAccessGridControl.View.Columns[irvAccessResource.FieldName];
                // The protection cell holds an EnumWrapper of a mechanism or an interrupt
                // blocking method. A null cell would throw here.
                var selectedIrvProt = ((EnumWrapper)irvAccessGridControl.View.GetRowCellValue(e.FocusedRowHandle, irvAccessGridControl.View.Columns[irvAccessProtection.FieldName])).ENUM;
                if (EnumIrvImplMechanism.ExclusiveAreaResource.Equals(selectedIrvProt))
                {
                    // A row protected by ExclusiveAreaResource allows choosing a resource. Unlike
                    // the combo handler, focus changes never reset the resource value.
                    resourceColumn.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    resourceColumn.OptionsColumn.AllowEdit = false;
                }
            }
            else if (sender == exclAreaGridControl.View)
            {
                // This mirrors the inter-runnable-variable branch, using the exclusive-area
                // columns and the OsResource mechanism.
                var resourceColumn = exclAreaGridControl.View.Columns[exclAreaResource.FieldName];
                var selectedExclAreaProt = ((EnumWrapper)exclAreaGridControl.View.GetRowCellValue(e.FocusedRowHandle, exclAreaGridControl.View.Columns[exclAreaProtection.FieldName])).ENUM;

                if (EnumExclusiveAreaImplMechanism.OsResource.Equals(selectedExclAreaProt))
                {
                    resourceColumn.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    resourceColumn.OptionsColumn.AllowEdit = false;
                }
            }
        }

        /// <summary>
        /// Re-applies the calibration rule from the constructor each time a value changes in the
        /// RTE generation property grid.
        /// </summary>
        void iRtePropertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // Only a sender of the PropertyGrid type named here is handled.
            if (sender is PropertyGrid)
            {
                // Calibration editing is blocked only while RteCalibrationSupport is EMULATION,
                // whichever property changed.
                if (module.RteGeneration.RteCalibrationSupport == EnumRteCalibrationSupport.EMULATION)
                {
                    // Greys the check editor and blocks in-place editing of the calibration column
                    // together.
                    measurementCalSupport.ColumnEdit.Enabled = false;
                    measurementCalSupport.OptionsColumn.AllowEdit = false;
                }
                else
                {
                    // Any other calibration support value re-enables the column.
                    measurementCalSupport.ColumnEdit.Enabled = true;
                    measurementCalSupport.OptionsColumn.AllowEdit = true;
                }
            }
        }

        /// <summary>
        /// Property DataObject
        /// get/set the IEntityObject
        /// Must be an IRte
        /// </summary>
        public sealed override object DataObject
        {
            // A value that is not an IRte is ignored, and the dialog keeps its previous data.
            set
            {
                // The dialog data is rebuilt from the new IRte in the order below.
                if (value is IRte)
                {
                    // Must be set before BindDataSource, which returns early when module is null.
                    module = (IRte)value;
                    // The wrapper pairs the module with this dialog's module configuration.
                    nameDescriptionWrapper = new RteNameDescriptionWrapper(value as IModule, rteModuleConfiguration);
                    base.DataObject = nameDescriptionWrapper;
                    // Must run before InitDialog, because GetUnmappedNvBlocks reads the
                    // nVRamAllocationList built here.
                    BindDataSource();
                    // Fills the OS and NvM editors and sets the window caption.
                    InitDialog();
                }
            }
        }

        /// <summary>
        /// Fills the OS resource and event editors and the NvM block editor, then sets the window
        /// caption.
        /// </summary>
        private void InitDialog()
        {
            // The null guards inside prevent duplicate editors on a second DataObject assignment,
            // but the item lists are refreshed each time.
            CreateOsColumnEditors();
            // Unlike the OS editors, this creates a new NvM block combo on every call.
            CreateNvBlockEditor();
            Text = EntitiesEcuConfigurationsPresentationResources.RTEConfigurationDialogCaption;
        }

        /// <summary>
        /// Property IsValid return false if an error occurs
        /// </summary>
        public override bool IsValid
        {
            // Reports the flag that each apply resets.
            get
            {
                return isValid;
            }
        }

        /// <summary>
        /// Property DialogManager
        /// </summary>
        public IDialogManager DialogManager
        {
            // Returns the stored dialog manager.
            get
            {
                return dialogManager;
            }
            // Stores the manager for later use.
            set
            {
                dialogManager = value;
            }
        }

        /// <summary>
        /// Property ValidationManager
        /// </summary>
        public IValidationManager ValidationManager
        {
            // Returns the stored validation manager.
            get
            {
                return validationManager;
            }
            // Stores the manager for later use.
            set
            {
                validationManager = value;
            }
        }

        /// <summary>
        /// Show the dialog und returns the result of the DialogWindow
        /// </summary>
        /// <returns>the result of the DialogWindow: DialogResult</returns>
        public static IRte ShowDialog(IRte rteConfiguration, ModuleConfiguration rteModuleConfiguration)
        {
            // A null configuration shows no dialog and returns null.
            if (rteConfiguration != null)
            {
                // The using block disposes the dialog on every path out, including the early
                // return.
                using (RteConfigurationPropertyDialog dialog = new RteConfigurationPropertyDialog(rteConfiguration, rteModuleConfiguration))
                {
                    // Opens the dialog modally and waits for it to close.
                    DialogResult result = dialog.ShowDialog();
                    // Only Cancel yields null. Any other result returns the same IRte instance
                    // that was passed in, with the changes applied.
                    if (Equals(result, DialogResult.Cancel))
                    {
                        return null;
                    }
                }
            }

            // Reached for a null input or for any result other than Cancel.
            return rteConfiguration;
        }

        /// <summary>
        /// Show the string or file attribute dialog
        /// </summary>
        /// <param name="entity">The entity to show the dialog for</param>
        /// <returns>The result of the dialog.</returns>
        public override DialogResult ShowSubDialog(object entity)
        {
            // String attributes are checked first, so an entity that implements both interfaces
            // gets the string dialog.
            if (entity is IStringAttributeData)
            {
                // The sub dialog is disposed as soon as it closes.
                using (CustomStringAttributeDialog dialog = new CustomStringAttributeDialog())
                {
                    dialog.DataObject = entity;
                    return dialog.ShowDialog();
                }
            }

            // File attributes get their own dialog.
            if (entity is IFileAttributeData)
            {
                using (CustomFileAttributeDialog dialog = new CustomFileAttributeDialog())
                {
                    dialog.DataObject = entity;
                    return dialog.ShowDialog();
                }
            }

            // Any other entity type gets Cancel without a dialog being shown.
            return DialogResult.Cancel;
        }

        #endregion

        #region Event Handling - (Buttons: OK, Cancel, Help)

        /// <summary>
        /// Keeps the base cancel behaviour unchanged.
        /// </summary>
        public override void OnButtonCancelClicked(object sender, EventArgs e)
        {
            base.OnButtonCancelClicked(sender, e);
        }

        /// <summary>
        /// Accept first applies, then closes through the base handler only when isValid holds after
        /// that apply; the &amp;&amp; skips the base call otherwise.
        /// </summary>
        public override bool OnButtonAcceptClicked(object sender, EventArgs e)
        {
            // Apply runs before the validity check.
            OnButtonApplyClicked(sender, e);

            return isValid && base.OnButtonAcceptClicked(sender, e);
        }

        /// <summary>
        /// Resets the validity flag, shows a wait cursor, and writes the dialog's changes back
        /// through the module's Apply.
        /// </summary>
        public override void OnButtonApplyClicked(object sender, EventArgs e)
        {
            // The try keeps the cursor restore below on every path.
            try
            {
                // Cleared to valid before each apply attempt.
                isValid = true;
                // Both lines make the wait cursor visible while Apply runs.
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();
                ((Module)module).Apply();
                // Disabled only when Apply returns normally. If Apply throws, the button stays
                // enabled, and the finally block still restores the cursor.
                ButtonApply.Enabled = false;
            }
            finally
            {
                // Runs whether or not Apply throws.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens help for the current tab. Book and page are fixed, and only the headline depends
        /// on the selected tab.
        /// </summary>
        public override void OnButtonHelpClicked(object sender, System.EventArgs e)
        {
            int book = 101;
            int page = 1030;
            int headLine = 0;

            // Each tab maps to its own headline. The generation mode tab, or any other tab, keeps
            // headline 0.
            if (this.tabControlInternal.SelectedTab == this.tabPageGeneral)
            {
                // Name and Description
                headLine = 100;
            }
            else if (this.tabControlInternal.SelectedTab == this.tabMeasurement)
            {
                // Measurement and Calibration
                headLine = 104;
            }
            else if (this.tabControlInternal.SelectedTab == this.tabExclusiveAreas)
            {
                // ExclusiveAreas
                headLine = 101;
            }
            else if (this.tabControlInternal.SelectedTab == this.tabIrv)
            {
                // Inter_Runnable_Variables
                headLine = 102;
            }
            else if (this.tabControlInternal.SelectedTab == this.tabNvmMapping)
            {
                // NVM_Mapping_of_RAM_Blocks
                headLine = 105;
            }
            else if (this.tabControlInternal.SelectedTab == this.tabEventMapping)
            {
                // Mapped_Events
                headLine = 103;
            }

            // Only a non-null context is shown, and the field keeps it until the next click.
            helpContext = HelpManager.CreateHelpContext(book, page, headLine);
            if (helpContext != null)
            {
                helpContext.Show();
            }
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Rebuilds all six wrapper lists from the current module and binds them to the grids; it
        /// does nothing while module is null.
        /// </summary>
        private void BindDataSource()
        {
            if (this.module == null)
            {
                return;
            }

            // Fresh lists on every call, so earlier grid wrappers are dropped rather than merged.
            nVRamAllocationList = new List<NvRamAllocationWrapper>();
            exclusiveAreaImplementationList = new List<ExclusiveAreaImplementationWrapper>();
            interrunableVariableList = new List<InterRunnableVariableWrapper>();
            runnableEntityMappingList = new List<RunnableEntityMappingWrapper>();
            componentTypeCalibrationList = new List<ComponentTypeCalibrationWrapper>();
            swComponentInstanceList = new List<SwComponentInstanceWrapper>();

            // Entries are gathered per component instance in instance order, so each grid lists
            // rows grouped by instance.
            foreach (ISwComponentInstance entity in this.module.SwComponentInstance)
            {
                foreach (INVRamAllocation nvmMapping in entity.NVRamAllocation)
                {
                    this.nVRamAllocationList.Add(new NvRamAllocationWrapper(nvmMapping));
                }

                foreach (IExclusiveAreaImplementation exclArea in entity.ExclusiveAreaImplementation)
                {
                    this.exclusiveAreaImplementationList.Add(new ExclusiveAreaImplementationWrapper(exclArea, rteModuleConfiguration));
                }

                // Wait points and runnable mappings share one list and one grid, with an
                // instance's wait points placed before its runnable mappings.
                foreach (IRteWaitPoint waitPoint in entity.RteWaitPoint)
                {
                    this.runnableEntityMappingList.Add(new RunnableEntityMappingWrapper(waitPoint, rteModuleConfiguration));
                }
                // A runnable mapping is listed only if an OS activation names the same task
                // reference, compared exactly with the invariant culture, and that activation
                // expects TASK_IN_RTE.
                foreach (IRunnableEntityMapping runnableMapping in entity.RunnableEntityMapping)
                {
                    // Reread for every mapping from the module's RTE OS interaction.
                    var rteOsInteraction = module.RteOsInteraction.RteUsedOsActivation;
                    // The first matching activation decides. For example, a mapping to task
                    // reference T1 is listed only if the first activation whose
                    // RteActivationOsTaskRef equals T1 has the expected type TASK_IN_RTE; a
                    // mapping with no matching activation is skipped.
                    var rteUsed = rteOsInteraction.FirstOrDefault(rteUsedOs => string.Equals(rteUsedOs.RteActivationOsTaskRef,
                                                                                  runnableMapping.MappedToTaskRef, StringComparison.InvariantCulture));
                    if (rteUsed != null && rteUsed.RteExpectedTaskType == EnumRteExpectedTaskType.TASK_IN_RTE)
                        this.runnableEntityMappingList.Add(new RunnableEntityMappingWrapper(runnableMapping, rteModuleConfiguration));
                }

                foreach (IRteInterrunableVariable irvAccess in entity.RteInterrunableVariable)
                {
                    this.interrunableVariableList.Add(new InterRunnableVariableWrapper(irvAccess, rteModuleConfiguration));
                }

                // Each instance adds exactly one row to the generation mode grid.
                this.swComponentInstanceList.Add(new SwComponentInstanceWrapper(entity));
            }

            // Calibration entries come from the module itself, not from the component instances.
            foreach (IComponentTypeCalibration calibration in this.module.ComponentTypeCalibration)
            {
                componentTypeCalibrationList.Add(new ComponentTypeCalibrationWrapper(calibration, rteModuleConfiguration));
            }

            // Bind the data to the ui controls
            this.bindingGenerationMode.DataSource = this.swComponentInstanceList;
            // Assigning the data sources after all lists are filled means each grid binds once, to
            // the complete data.
            this.bindingSourceComponentType.DataSource = this.componentTypeCalibrationList;
            this.bindingSourceEventMappings.DataSource = this.runnableEntityMappingList;
            this.bindingSourceIrvAccess.DataSource = this.interrunableVariableList;
            this.bindingSourceNvmMapping.DataSource = this.nVRamAllocationList;
            this.bindingSourceExclAreas.DataSource = this.exclusiveAreaImplementationList;
        }

        /// <summary>
        /// Replaces the caption texts set when the controls were built with resource strings. It
        /// must therefore run after InitializeComponent.
        /// </summary>
        private void SetCaptions()
        {
            this.lastTimeModifiedLabel.Text = EntitiesEcuConfigurationsPresentationResources.LastTimeModified;
            this.optionsLabel.Text = EntitiesEcuConfigurationsPresentationResources.RTEGenerationOptions;

            // The calibration tab and its columns.
            this.tabMeasurement.Text = EntitiesEcuConfigurationsPresentationResources.MeasurementTabCaption;
            this.measurementCalSupport.Caption = EntitiesEcuConfigurationsPresentationResources.CalSupportHeaderCaption;
            this.measurementSWC.Caption = EntitiesEcuConfigurationsPresentationResources.SwcHeaderCaption;


            // The exclusive area tab and its columns.
            this.tabExclusiveAreas.Text = EntitiesEcuConfigurationsPresentationResources.ExclusiveAreasTabCaption;
            this.exclAreaName.Caption = EntitiesEcuConfigurationsPresentationResources.ExclusiveAreaHeaderCaption;
            this.exclAreaCanBeOmitted.Caption = EntitiesEcuConfigurationsPresentationResources.OmittedHeaderCaption;
            this.exclAreaProtection.Caption = EntitiesEcuConfigurationsPresentationResources.ProtectionHeaderCaption;
            this.exclAreaResource.Caption = EntitiesEcuConfigurationsPresentationResources.ResourceHeaderCaption;
            this.exclAreaInterruptBlocking.Caption = EntitiesEcuConfigurationsPresentationResources.InterruptBlocking;


            // The inter-runnable-variable tab and its columns.
            this.tabIrv.Text = EntitiesEcuConfigurationsPresentationResources.IrvAccessTabCaption;
            this.irvAccessName.Caption = EntitiesEcuConfigurationsPresentationResources.IrvHeaderCaption;
            this.irvAccessOmitted.Caption = EntitiesEcuConfigurationsPresentationResources.OmittedHeaderCaption;
            this.irvAccessProtection.Caption = EntitiesEcuConfigurationsPresentationResources.ProtectionHeaderCaption;
            this.irvAccessResource.Caption = EntitiesEcuConfigurationsPresentationResources.ResourceHeaderCaption;
            this.ivrInterruptBlocking.Caption = EntitiesEcuConfigurationsPresentationResources.InterruptBlocking;


            // The NvM mapping tab and its columns.
            this.tabNvmMapping.Text = EntitiesEcuConfigurationsPresentationResources.NvwTabCaption;
            this.nvmSwc.Caption = EntitiesEcuConfigurationsPresentationResources.SwcHeaderCaption;
            this.nvmServiceNeed.Caption = EntitiesEcuConfigurationsPresentationResources.ServiceNeedHeaderCaption;
            this.nvmBlock.Caption = EntitiesEcuConfigurationsPresentationResources.NvmBlockHeaderCaption;
            this.nvmRomBlock.Caption = EntitiesEcuConfigurationsPresentationResources.RomBlockHeaderCaption;
            this.nvmRamBlock.Caption = EntitiesEcuConfigurationsPresentationResources.RamBlockHeaderCaption;


            // The event mapping tab and its columns.
            this.tabEventMapping.Text = EntitiesEcuConfigurationsPresentationResources.EventMappingTabCaption;
            this.eventMapRteEvent.Caption = EntitiesEcuConfigurationsPresentationResources.RteEvent;
            this.eventMapRunnable.Caption = EntitiesEcuConfigurationsPresentationResources.RunnableCaption;
            this.eventMapSwc.Caption = EntitiesEcuConfigurationsPresentationResources.SwcHeaderCaption;
            this.eventMapOsEvent.Caption = EntitiesEcuConfigurationsPresentationResources.OsEventHeaderCaption;
            this.eventMapWaitPoint.Caption = EntitiesEcuConfigurationsPresentationResources.WaitPoint;

            // The generation mode tab and its columns.
            this.tabSelectObjectCode.Text = EntitiesEcuConfigurationsPresentationResources.SetGenerationModeTabCaption;
            this.generatingModeSwc.Caption = EntitiesEcuConfigurationsPresentationResources.SwcHeaderCaption;
            this.generatingModeSetting.Caption = EntitiesEcuConfigurationsPresentationResources.GenerationModeHeaderCaption;
        }

        /// <summary>
        /// Creates the protection, omitted, calibration and generation mode editors. It also turns
        /// on editing for the views built read-only and then locks the display-only columns per
        /// column.
        /// </summary>
        private void CreateColumnEditors()
        {
            // The repository item is created through the grid's repository by editor name and cast
            // to the combo type.
            this.reposExclusiveProtectionType = (RepositoryItemComboBox)exclAreaGridControl.Grid.RepositoryItems.Add("ComboBoxEdit");

            // Values can only be picked from the list, not typed.
            reposExclusiveProtectionType.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Lists every exclusive-area mechanism except ExclusiveAreaEmpty, followed by every
            // interrupt blocking method, all in one combo.
            foreach (EnumExclusiveAreaImplMechanism exclProt in Enum.GetValues(typeof(EnumExclusiveAreaImplMechanism)))
            {
                if (exclProt != EnumExclusiveAreaImplMechanism.ExclusiveAreaEmpty)
                {
                    reposExclusiveProtectionType.Items.Add(new EnumWrapper(exclProt));
                }
            }

            foreach (EnumRteOsInterruptBlockingMethod osInterruptType in Enum.GetValues(typeof(EnumRteOsInterruptBlockingMethod)))
            {
                reposExclusiveProtectionType.Items.Add(new EnumWrapper(osInterruptType));
            }

            // Setting the drop-down row count to the item count shows the whole list without
            // scrolling.
            reposExclusiveProtectionType.DropDownRows = reposExclusiveProtectionType.Items.Count;
            reposExclusiveProtectionType.SelectedValueChanged += reposExclusiveProtectionType_SelectedValueChanged;

            // Lists every inter-runnable-variable mechanism except BlockInterrupts, followed by
            // every interrupt blocking method.
            this.reposIvrProtectionType = (RepositoryItemComboBox)exclAreaGridControl.Grid.RepositoryItems.Add("ComboBoxEdit");

            reposIvrProtectionType.TextEditStyle = TextEditStyles.DisableTextEditor;
            foreach (EnumIrvImplMechanism irvProt in Enum.GetValues(typeof(EnumIrvImplMechanism)))
            {
                if (irvProt != EnumIrvImplMechanism.BlockInterrupts)
                {
                    reposIvrProtectionType.Items.Add(new EnumWrapper(irvProt));
                }
            }

            foreach (EnumRteOsInterruptBlockingMethod osInterruptType in Enum.GetValues(typeof(EnumRteOsInterruptBlockingMethod)))
            {
                reposIvrProtectionType.Items.Add(new EnumWrapper(osInterruptType));
            }

            // The whole list is visible when dropped down.
            reposIvrProtectionType.DropDownRows = reposIvrProtectionType.Items.Count;
            reposIvrProtectionType.SelectedValueChanged += reposIvrProtectionType_SelectedValueChanged;

            // The as cast yields a RepositoryItemCheckEdit for the "CheckEdit" editor name.
            this.reposOmitted = irvAccessGridControl.Grid.RepositoryItems.Add("CheckEdit") as RepositoryItemCheckEdit;
            // Toggling omitted triggers ActivateApply.
            reposOmitted.EditValueChanged += ActivateApply;

            this.reposSwcCalSupport = measurementGridControl.Grid.RepositoryItems.Add("CheckEdit") as RepositoryItemCheckEdit;

            // View-level editing must be on for any column to edit; the read-only columns are then
            // locked one by one.
            this.exclAreaGridControl.View.OptionsBehavior.Editable = true;
            this.exclAreaName.OptionsColumn.AllowEdit = false;
            // The name column is locked both for editing and as read-only.
            this.exclAreaName.OptionsColumn.ReadOnly = true;
            // Starts editable; the protection handlers later switch this per focused row.
            this.exclAreaResource.OptionsColumn.AllowEdit = true;

            this.measurementGridControl.View.OptionsBehavior.Editable = true;
            this.eventMappingGridControl.View.OptionsBehavior.Editable = true;

            this.measurementSWC.OptionsColumn.AllowEdit = false;

            this.irvAccessGridControl.View.OptionsBehavior.Editable = true;
            // The omitted column is explicitly editable and not read-only.
            this.irvAccessOmitted.OptionsColumn.ReadOnly = false;
            this.irvAccessOmitted.OptionsColumn.AllowEdit = true;
            this.irvAccessName.OptionsColumn.AllowEdit = false;

            this.eventMappingGridControl.View.OptionsBehavior.Editable = true;
            this.eventMapRteEvent.OptionsColumn.AllowEdit = false;
            this.eventMapRunnable.OptionsColumn.AllowEdit = false;
            this.eventMapWaitPoint.OptionsColumn.AllowEdit = false;
            this.eventMapSwc.OptionsColumn.AllowEdit = false;

            // Binding the protection editors here is what routes picks through the
            // SelectedValueChanged handlers.
            this.exclAreaProtection.ColumnEdit = reposExclusiveProtectionType;
            this.irvAccessProtection.ColumnEdit = reposIvrProtectionType;

            this.measurementCalSupport.ColumnEdit = reposSwcCalSupport;
            // Starts editable; the constructor then applies the calibration support rule.
            this.measurementCalSupport.OptionsColumn.AllowEdit = true;

            // The OS event column stays editable, while its combo is assigned later in
            // CreateOsColumnEditors.
            this.eventMapOsEvent.OptionsColumn.AllowEdit = true;
            this.irvAccessOmitted.ColumnEdit = reposOmitted;

            // Generation Mode Combobox
            this.reposGenerationMode = (generationModeGridControl.Grid.RepositoryItems.Add("ComboBoxEdit") as RepositoryItemComboBox);
            this.reposGenerationMode.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Items are the raw enum values, not EnumWrapper objects as in the protection combos.
            this.reposGenerationMode.Items.AddRange(Enum.GetValues(typeof(EnumRteSwGenerationMode)));
            this.generatingModeSetting.ColumnEdit = this.reposGenerationMode;
            this.generationModeGridControl.View.OptionsBehavior.Editable = true;


            // The component column is display-only, while the generation mode column can be
            // edited.
            this.generatingModeSwc.OptionsColumn.AllowEdit = false;
            this.generatingModeSetting.OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// Creates the shared resource combo and the OS event combo on first use, then refreshes
        /// their items from the OS module on every call.
        /// </summary>
        private void CreateOsColumnEditors()
        {
            if (this.reposResource == null)
            {
                // One editor instance is registered with both grids and bound to both resource
                // columns.
                this.reposResource = new RepositoryItemComboBox();
                this.reposResource.TextEditStyle = TextEditStyles.DisableTextEditor;
                exclAreaGridControl.Grid.RepositoryItems.Add(this.reposResource);
                this.exclAreaResource.ColumnEdit = this.reposResource;
                irvAccessGridControl.Grid.RepositoryItems.Add(this.reposResource);
                this.irvAccessResource.ColumnEdit = this.reposResource;
                // Registered once inside the guard, so repeated calls never attach the handler
                // twice.
                this.reposResource.EditValueChanged += ActivateApply;
            }

            if (this.reposEvents == null)
            {
                this.reposEvents = new RepositoryItemComboBox();
                this.reposEvents.TextEditStyle = TextEditStyles.DisableTextEditor;
                eventMappingGridControl.Grid.RepositoryItems.Add(this.reposEvents);
                this.eventMapOsEvent.ColumnEdit = this.reposEvents;
                this.reposEvents.EditValueChanged += ActivateApply;
            }

            // Runs on every call, so a second DataObject assignment refreshes the lists.
            UpdateOsColumnEditors();
        }

        /// <summary>
        /// Returns a wrapper for each container of the first module whose definition reference ends
        /// with "Os" whose own reference ends with "OsResource". It returns null when no such
        /// module exists, and an empty list when there is one but it has no matches.
        /// </summary>
        private List<ReferenceWrapper> GetOsResourceNames()
        {
            var ecuConfiguration = (EcuConfiguration)rteModuleConfiguration.Owner;
            var osModule = ecuConfiguration.Modules.FirstOrDefault(m => m.DefinitionReference.EndsWith("Os"));

            if(osModule != null)
            {
                return osModule.Container.Where(container => container.DefinitionReference.EndsWith("OsResource"))
                  .Select(osResource => new ReferenceWrapper(osResource)).ToList();
            }
            return null;
            
        }

        /// <summary>
        /// Same lookup as GetOsResourceNames, but for containers ending with "OsEvent", with the
        /// same null and empty results.
        /// </summary>
        private List<ReferenceWrapper> GetOsEventNames()
        {
            var ecuConfiguration = (EcuConfiguration)rteModuleConfiguration.Owner;
            var osModule = ecuConfiguration.Modules.FirstOrDefault(m => m.DefinitionReference.EndsWith("Os"));

            if(osModule != null)
            {
                return osModule.Container.Where(container => container.DefinitionReference.EndsWith("OsEvent"))
                  .Select(osEvent => new ReferenceWrapper(osEvent)).ToList();
            }
            return null;
            
        }

        /// <summary>
        /// Refills the resource and event combos. An entry built from an empty string is placed
        /// first, at index 0, ahead of the found names.
        /// </summary>
        private void UpdateOsColumnEditors()
        {
            if(module != null)
            {
                var osResourceNames = GetOsResourceNames();
                var osEventNames = GetOsEventNames();

                // Cleared first so that repeated calls do not accumulate entries.
                this.reposResource.Items.Clear();
                if (osResourceNames == null ||
                    !osResourceNames.Any())
                {
                    // With no OS resources, the combo keeps no items and its drop-down button, the
                    // first button, is hidden, so nothing can be picked.
                    this.reposResource.Buttons[0].Visible = false;
                }
                else
                {
                    // For example, resources R1 and R2 give the items: empty entry, R1, R2.
                    this.reposResource.Items.Add(new ReferenceWrapper(string.Empty, ((Module)this.module).GetModuleManager()));
                    this.reposResource.Items.AddRange(osResourceNames);
                    this.reposResource.Buttons[0].Visible = true;
                }

                // The OS event combo follows the same pattern.
                this.reposEvents.Items.Clear();
                if (osEventNames == null ||
                    osEventNames.Count == 0)
                {
                    // With no OS events, the event drop-down is hidden.
                    this.reposEvents.Buttons[0].Visible = false;
                }
                else
                {
                    // The empty entry comes first, ahead of the found OS events.
                    this.reposEvents.Items.Add(new ReferenceWrapper(string.Empty, ((Module)this.module).GetModuleManager()));
                    this.reposEvents.Items.AddRange(osEventNames);
                    this.reposEvents.Buttons[0].Visible = true;
                }
            }
        }

        /// <summary>
        /// Builds the NvM block combo and makes only the block column editable in the NvM grid; the
        /// other four columns are derived or display-only.
        /// </summary>
        private void CreateNvBlockEditor()
        {
            this.reposNvBlocks = new RepositoryItemComboBox();
            this.reposNvBlocks.TextEditStyle = TextEditStyles.DisableTextEditor;
            // Items are taken once here. Blocks mapped later in the grid still appear in the list
            // until the editor is rebuilt.
            this.reposNvBlocks.Items.AddRange(GetUnmappedNvBlocks());

            this.nvmMappingsGridControl.View.OptionsBehavior.Editable = true;
            this.nvmRamBlock.OptionsColumn.AllowEdit = false;
            this.nvmRomBlock.OptionsColumn.AllowEdit = false;
            this.nvmServiceNeed.OptionsColumn.AllowEdit = false;
            this.nvmSwc.OptionsColumn.AllowEdit = false;
            // The editor must be in the grid's repository before it serves as the column editor.
            this.nvmMappingsGridControl.Grid.RepositoryItems.Add(this.reposNvBlocks);
            this.nvmBlock.ColumnEdit = this.reposNvBlocks;

            // Picking a block then copies its RAM and ROM blocks into the row.
            this.reposNvBlocks.SelectedValueChanged += reposNvBlocks_SelectedValueChanged;
        }

        /// <summary>
        /// Returns the NvM block entries that no current RAM allocation uses. A leading
        /// NvMBlockReferenceWrapper built only from the module manager is placed first.
        /// </summary>
        public List<ReferenceWrapper> GetUnmappedNvBlocks()
        {
            // Refreshes allNvBlockContainers from nvmModule before the comparison.
            this.GetAllNvBlockContainers();
            List<ReferenceWrapper> nvBlockList = new List<ReferenceWrapper>();
            nvBlockList.Add(new NvMBlockReferenceWrapper(((Module)this.module).GetModuleManager()));
            // Set per container by the inner loop.
            bool blockMapped;

            // Determine all NvM_BlockReference containers which are not
            // already mapped
            foreach (var nvMBlockRef in allNvBlockContainers)
            {
                // Reset for each container.
                blockMapped = false;

                // Compares by Value against every allocation without stopping early; any match
                // marks the block as mapped.
                foreach (var nVRamAllocationWrapper in nVRamAllocationList)
                {
                    if (nVRamAllocationWrapper.NvMBlock.Value.Equals(nvMBlockRef.Value))
                    {
                        blockMapped = true;
                    }
                }

                // Contains also skips containers equal to one already added. For example, with
                // containers A, B and C and one allocation using B, the result is the leading
                // entry, then A, then C.
                if (!blockMapped && !nvBlockList.Contains(nvMBlockRef))
                {
                    nvBlockList.Add(nvMBlockRef);
                }
            }

            return nvBlockList;
        }

        /// <summary>
        /// Rebuilds the block list from the NvM module's block descriptors. The list stays empty
        /// when the constructor found no NvM module.
        /// </summary>
        private void GetAllNvBlockContainers()
        {
            this.allNvBlockContainers = new List<NvMBlockReferenceWrapper>();
            if (this.nvmModule != null)
            {
                foreach (INvmBlockDescriptor nvmAppBlockDescriptor in this.nvmModule.NvmBlockDescriptor)
                {
                    this.allNvBlockContainers.Add(new NvMBlockReferenceWrapper(nvmAppBlockDescriptor));
                }
            }
        }

        #endregion
    }
}
