/*
 * Opens a generic parameter editor for a module configuration whose definition file describes its
 * module type. The static ShowDialog checks and resolves the definition file, generates a Module
 * from the referenced definition, registers it with the ModuleManager, imports the configuration's
 * values into every module and then shows the dialog. The dialog edits an element obtained from
 * the entity pool: Apply exports the first module's values into it and applies the pool dialog,
 * while Cancel, and an Accept that the base handler reports as successful, end the pool dialog
 * with CancelDialog. Changes in the parameter control re-enable Apply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using torneTec.CmnEcuConfigBaseServices;
using torneTec.CmnEcuConfigBaseServices.Messages;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Components.Pool;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.DialogFoundation.DialogBase;
using torneTec.SystemDesk.Entities.EcuConfigurations.EntityWrappers;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Messages;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.EntityWrappers;
using torneTec.SystemDesk.Entities.SoftwareSystems.Implementation;
using torneTec.SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
	/// <summary>
	/// The dialog to edit generic ModuleConfigurations.
	/// </summary>
	public partial class GenericEditorDialog : GeneralAdvancedTabDialog
    {
        #region members

        /// <summary>
        /// Element returned by the pool's OpenDialog for the configuration; it is wrapped by
        /// editableEntity and becomes the data the base dialog binds to.
        /// </summary>
        private BaseElement entityCopy;
        /// <summary>
        /// Static, so it is shared by all instances; ShowDialog overwrites it with the resolved
        /// path on each call that gets past the empty-name check.
        /// </summary>
        private static string absoluteDefinitionFilename = string.Empty;
        /// <summary>
        /// Pool that opened the dialog session in the DataObject setter; Apply, Accept and Cancel
        /// call back into it, so the setter must have run before any button is handled.
        /// </summary>
        private IPoolDialogHelper iPool;
        private ModuleConfigurationWrapper editableEntity;
        protected ModuleManager moduleManager;
        private IHelpContext helpContext;
        private readonly IDialogManager dialogManager;

        #endregion members

        #region initialization
        /// <summary>
        /// InitializeComponent must run first because the tab removal and event wiring use the
        /// designer-created controls. DataObject is assigned last, which opens the pool session and
        /// binds the wrapper.
        /// </summary>
        public GenericEditorDialog(
        ModuleManager moduleManager,
        ModuleConfiguration moduleConfiguration,
        IDialogManager dialogManager
        )
		{
            InitializeComponent();

			// remove General tab
			if (tabControlInternal.TabPages.Contains(tabPageGeneral))
			{
                tabControlInternal.TabPages.Remove(tabPageGeneral);
			}

            this.StartPosition = FormStartPosition.CenterParent;

            Text = string.Format(Properties.Resources.GenericEditorDialogCaption, moduleConfiguration.Name);


            this.genericParameterEditControl.AfterModuleChanged += new EventHandler(OnModuleChanged);
            if (moduleManager != null)
            {
                // Without a module manager the parameter tree is not initialized, but the dialog
                // is still built.
                this.genericParameterEditControl.InitTreeView(moduleManager.GetAllModules());
            }

            this.moduleManager = moduleManager;
   
            this.dialogManager = dialogManager;
            this.DataObject = moduleConfiguration; 
		}

        #endregion initialization

        #region properties

        public override object DataObject
        {
            // Values that are not ModuleConfiguration instances are ignored, leaving entityCopy,
            // iPool and base.DataObject unchanged. Only the setter is overridden, so the getter is
            // the inherited one.
            set
            {
                if (value is ModuleConfiguration)
                {

                    iPool = BaseElement.Pool as IPoolDialogHelper;

                    this.entityCopy = iPool.OpenDialog(value as BaseElement, null) as BaseElement;

                    InitDialog();
                }
            }
        }

        private void InitDialog()
        {
            // The base dialog receives the wrapper rather than the pool element, so the inherited
            // tabs bind to ModuleConfigurationWrapper.
            editableEntity = new ModuleConfigurationWrapper(this.entityCopy as ModuleConfiguration);

            base.DataObject = editableEntity;
        }


        /// <summary>
        /// Sub-dialogs are delegated to the dialog manager with this dialog as owner; without a
        /// manager no dialog is shown and Cancel is returned.
        /// </summary>
        public override DialogResult ShowSubDialog(object entity)
        {
            if (this.dialogManager != null)
            {
                return this.dialogManager.ShowDialog(entity, this);
            }
            
            return DialogResult.Cancel;
        }

        #endregion properties
        
        #region private helper Methods


        /// <summary>
        /// Writes the editor's state back: the first module from GetAllModules is exported into the
        /// wrapped configuration, and only after that is the pool session applied. An exception
        /// from either call is reported as an export error and not rethrown; with no manager or no
        /// modules the method does nothing.
        /// </summary>
        private void SynchronizeGenericEntity()
        {
            if (this.moduleManager != null)
            {
                Module[] allModules = this.moduleManager.GetAllModules();
                if (allModules != null && allModules.Length > 0)
                {
                    try
                    {
                        EntityExport.Export(this.editableEntity.ModuleConfiguration, allModules[0]);

                        this.iPool.ApplyDialog();
                    }
                    catch
                    {
                        new ExportEntityErrorMessage().Submit().Display();
                    }
                }
            }
        }

        #region helper methods to prevent duplicated code

        private void OnModuleChanged(object sender, EventArgs e)
        {
            // Any change in the parameter control marks the dialog as having unapplied changes.
            this.ButtonApply.Enabled = true;
        }

       #endregion helper methods to prevent duplicated code

        #endregion private helper Methods

        #region Public dialog event handlers

        public override void OnButtonCancelClicked(object sender, EventArgs e)
        {
            // The pool session is cancelled before the base handler closes the dialog.
            this.iPool.CancelDialog();
            
            base.OnButtonCancelClicked(sender, e);
        }

        
        public override bool OnButtonAcceptClicked(object sender, EventArgs e)
        {
            // The pool session is cancelled only when the base accept handler returns true; on
            // false the session stays open and the dialog can still be edited.
            bool result = base.OnButtonAcceptClicked(sender, e);

            if (result == true)
            {
                this.iPool.CancelDialog();
            }

            return result;
        }


        public override void OnButtonApplyClicked(object sender, EventArgs e)
        {
            // Apply is disabled once SynchronizeGenericEntity returns, also after a failed export,
            // because that method reports its own errors instead of throwing; the finally block
            // restores the cursor in every case.
            try
            {
                // set application into waiting state
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();

                //Save current entities
                SynchronizeGenericEntity();

                // applying is done now
                this.ButtonApply.Enabled = false;
            }
            finally
            {
                // restore application state
                Cursor.Current = Cursors.Default;
            }
        }

        public override void OnButtonHelpClicked(object sender, EventArgs e)
        {
            int helpFormId = 101;
            int helpProcessId = 1030;
            int helpTopicId = 121;
            // Selected tab index 1 switches to a different process and topic id while the form id
            // stays the same; the context is kept in a field and shown only when the help manager
            // returned one.
            if (tabControlInternal.SelectedIndex == 1)
            {
                helpProcessId = 130;
                helpTopicId = 361;
            }

            this.helpContext = HelpManager.CreateHelpContext(helpFormId, helpProcessId, helpTopicId);

            if (this.helpContext != null)
            {
                helpContext.Show();
            }
        }


        #endregion  Public dialog event handlers

        #region static methods
        /// <summary>
        /// Each failed check shows its own message and returns without opening the dialog. Example:
        /// an empty DefinitionFilename stops at the first check, while a relative name is converted
        /// against the application root, normalized and must then exist as a file.
        /// </summary>
        public static void ShowDialog(ModuleManager moduleManager, ModuleConfiguration moduleConfiguration, IDialogManager dialogManager)
        {
            if (string.IsNullOrEmpty(moduleConfiguration.DefinitionFilename))
            {
                string encodedImportErrorMessageLink = MessageForwarder.EncodeParameterLinkInfo("url", moduleConfiguration.DefinitionFilename);
                new DefinitionFilenameErrorMessage(moduleConfiguration.DefinitionFilename, encodedImportErrorMessageLink).Submit().Display();
                return;
            }

            // The resolved path is stored in the static field before the existence check, so it
            // holds the path even when the file is missing.
            absoluteDefinitionFilename = Path.GetFullPath(FileHelper.ConvertToAbsolutePath(EnvironmentManager.ApplicationRoot, moduleConfiguration.DefinitionFilename));
            if (!File.Exists(absoluteDefinitionFilename))
            {
                string encodedImportErrorMessageLink = MessageForwarder.EncodeParameterLinkInfo("url", moduleConfiguration.DefinitionFilename);
                new DefinitionFilenameErrorMessage(moduleConfiguration.DefinitionFilename, encodedImportErrorMessageLink).Submit().Display();
                return;
            }

            if (TryCreateModule(moduleManager, moduleConfiguration, absoluteDefinitionFilename) == true)
            {
                // FillModule runs only after TryCreateModule has generated the module and added it
                // to the manager.
                FillModule(moduleManager, moduleConfiguration);

                if (moduleManager != null)
                {
                    // The dialog is created in a using block, so it is disposed as soon as the
                    // modal ShowDialog returns.
                    using (GenericEditorDialog oDialog = new GenericEditorDialog(moduleManager, moduleConfiguration, dialogManager))
                    {
                        oDialog.ShowDialog();
                    }
                }
            }
        }


        /// <summary>
        /// Imports the configuration into every module the manager returns; a failure for one
        /// module shows an import error and the loop carries on with the next. Null arguments make
        /// it a no-op.
        /// </summary>
        private static void FillModule(ModuleManager moduleManager, ModuleConfiguration moduleConfiguration)
        {
            if (moduleManager == null || moduleConfiguration == null)
            {
                return;
            }
            Module[] allModules = moduleManager.GetAllModules();
            foreach (Module module in allModules)
            {
                try
                {
                    EntityImport.Import(moduleConfiguration, module, true);
                }
                catch
                {
                    new ImportEntityErrorMessage().Submit().Display();
                }
            }
        }


        /// <summary>
        /// Reads the module definitions from the file, keyed by name, and generates a module class
        /// only when the configuration's DefinitionReference is one of the keys. Example: a null
        /// dictionary, a null reference or a missing key shows DefinitionNotFoundErrorMessage and
        /// returns false; an exception while generating or adding shows
        /// WrapperGeneratorErrorMessage and returns false. GetModules runs outside the try, so its
        /// exceptions reach the caller.
        /// </summary>
        public static bool TryCreateModule(ModuleManager moduleManager, ModuleConfiguration moduleConfiguration, string absoluteDefinitionFilename)
        {
            if (moduleManager == null || moduleConfiguration == null)
            {
                return false;
            }

            Dictionary<string, XmlNode> modules = WrapperGenerator.GetModules(absoluteDefinitionFilename);
            try
            {
                string typeReference = moduleConfiguration.DefinitionReference;

                if (modules != null && typeReference != null && modules.ContainsKey(typeReference))
                {
                    List<IMessage> messages;
                    Module module = WrapperGenerator.CreateNewModuleClass(absoluteDefinitionFilename, typeReference, moduleManager, out messages) as Module;
                    // The generated module is added to the manager that the dialog and FillModule
                    // later read modules from.
                    moduleManager.AddModule(module); 
                }
                else
                {
                    string encodedImportErrorMessageLink =
                        MessageForwarder.EncodeParameterLinkInfo("url", moduleConfiguration.DefinitionFilename);

                    new DefinitionNotFoundErrorMessage(moduleConfiguration.DefinitionReference,
                        moduleConfiguration.Name, absoluteDefinitionFilename, encodedImportErrorMessageLink).Submit().Display();
                    return false;
                }
            }
            catch
            {
                new WrapperGeneratorErrorMessage().Submit().Display();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same lookup as the overload above, but the module is generated without a manager and is
        /// not registered. The result is null when the configuration is null, the reference is not
        /// found or generation throws, and the latter two also show an error message.
        /// </summary>
        public static Module TryCreateModule(ModuleConfiguration moduleConfiguration, string absoluteDefinitionFilename)
        {
            Module module = null;

            if (moduleConfiguration != null)
            {
                Dictionary<string, XmlNode> modules = WrapperGenerator.GetModules(absoluteDefinitionFilename);

                try
                {
                    string typeReference = moduleConfiguration.DefinitionReference;

                    if (modules != null && typeReference != null && modules.ContainsKey(typeReference))
                    {
                        List<IMessage> messages;
                        module =  WrapperGenerator.CreateNewModuleClass(absoluteDefinitionFilename, typeReference, null, out messages) as Module;
                    }
                    else
                    {
                        string encodedImportErrorMessageLink = 
                            MessageForwarder.EncodeParameterLinkInfo("url", moduleConfiguration.DefinitionFilename);

                        new DefinitionNotFoundErrorMessage(moduleConfiguration.DefinitionReference,
                            moduleConfiguration.Name, absoluteDefinitionFilename, encodedImportErrorMessageLink).Submit().Display();

                        return module;
                    }
                }
                catch
                {
                    new WrapperGeneratorErrorMessage().Submit().Display();

                    return module;
                }
            }
            return module;
        }


        #endregion static methods
    }
}
