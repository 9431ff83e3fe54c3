/*
 * Adapts an RTE module for a name, description, author and custom-attribute dialog. The
 * constructor wraps the module's custom string and file attributes into parallel data lists. The
 * add and remove methods keep the module's lists and the wrapper lists aligned by index. A new
 * name is checked against the module configuration before it is applied. OpenFile launches a file
 * attribute's path and shows a message box for some launch errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.DialogFoundation.ComplexControls;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Properties;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    public class RteNameDescriptionWrapper : INameDescriptionData, IAuthorData, IStringAttributeDataContainer, IFileAttributeDataContainer
    {
        /// <summary>
        /// Taken with "as Module". The constructor reads this field's attribute lists, so the
        /// passed module has to be a Module.
        /// </summary>
        private readonly Module entity;
        private readonly ModuleConfiguration rteModuleConfiguration;
        private IList<IStringAttributeData> stringAttributes;
        private IList<IFileAttributeData> fileAttributes;
        private bool isValid = true;

        public RteNameDescriptionWrapper(IModule entity, ModuleConfiguration rteModuleConfiguration)
        {
            this.entity = entity as Module;
            this.rteModuleConfiguration = rteModuleConfiguration;
            // Each wrapper is built in the same order as the entity list, so index i refers to the
            // same attribute in both lists.
            this.stringAttributes =
                this.entity.CustomStringAttributes.Select(p => new StringAttributeData(p)).Cast<IStringAttributeData>()
                    .ToList();
            this.fileAttributes =
                this.entity.CustomFileAttributes.Select(p => new FileAttributeData(p)).Cast<IFileAttributeData>().ToList();
        }

        public bool IsValid { get { return this.isValid; } }

        public string Description
        {
            get
            {
                // The IModuleContainer view of the description takes precedence when the module
                // implements that interface.
                if (this.entity is IModuleContainer)
                {
                    return ((IModuleContainer)this.entity).Description;
                }

                if (this.entity != null)
                {
                    return ((IModule)this.entity).Description;
                }

                return string.Empty;
            }

            set
            {
                if (this.entity != null)
                {
                    ((IModule)this.entity).Description = value;
                }
            }
        }

        public string EntityName
        {
            get
            {
                if (this.entity != null)
                {
                    return ((IModule)this.entity).GetName();
                }

                return null;
            }

            set
            {
                // When the check fails, IsValid becomes false, the name stays unchanged and an
                // exception carries the rejected name. A later accepted name sets IsValid back to
                // true before the rename.
                var result = this.rteModuleConfiguration.CheckSetName(value);
                if (!result)
                {
                    this.isValid = false;
                    throw new Exception(string.Format(EntitiesEcuConfigurationsPresentationResources.ErrModuleAlreadyExists, value));
                }

                this.isValid = true;
                this.entity.SetName(value);
            }
        }

        public bool IsDescriptionWriteable
        {
            get { return true; }
        }

        public bool IsNameWriteable
        {
            get { return true; }
        }

        public string Author
        {
            get { return this.entity.Author; }
            set { this.entity.Author = value; }
        }

        public bool IsAuthorWriteable
        {
            get { return true; }
        }

        public IStringAttributeData AddNewCustomStringAttribute()
        {
            var customStringAttribute = new CustomStringAttribute();
            // The attribute is appended to the entity first and then to the wrapper list, so both
            // end lists stay index-aligned.
            this.entity.CustomStringAttributes.Add(customStringAttribute);
            var stringAttributeData = new StringAttributeData(customStringAttribute);

            this.stringAttributes.Add(stringAttributeData);
            return stringAttributeData;
        }

        public bool IsStringAttributeDataListWriteable
        {
            get
            {
                return true;
            }
        }

        public IStringAttributeData PropetiesOfCustomStringAttribute(int selectedIndex)
        {
            // An index outside the list throws from the list indexer.
            return this.stringAttributes[selectedIndex];
        }

        public bool RemoveCustomStringAttribute(int selectedIndex)
        {
            // The attribute is removed at the same index from both lists. The method returns true
            // whenever no exception is thrown.
            this.entity.CustomStringAttributes.RemoveAt(selectedIndex);

            this.stringAttributes.RemoveAt(selectedIndex);
            return true;
        }
        
        public IList<IStringAttributeData> StringAttributeDataList
        {
            get { return this.stringAttributes; }
            // Replacing this list does not change the entity's attributes, so index alignment then
            // depends on the caller.
            set { this.stringAttributes = value; }
        }

        public IFileAttributeData AddNewCustomFileAttribute()
        {
            var customFileAttribute = new CustomFileAttribute();
            this.entity.CustomFileAttributes.Add(customFileAttribute);
            var fileAttribute = new FileAttributeData(customFileAttribute);

            this.fileAttributes.Add(fileAttribute);
            return fileAttribute;
        }

        public IList<IFileAttributeData> FileAttributeDataList
        {
            get { return this.fileAttributes; }
            set { this.fileAttributes = value; }
        }

        public bool IsFileAttributeDataListWriteable
        {
            get
            {
                return true;
            }
        }

        public void OpenFile(Uri file)
        {
            if (file == null)
            {
                return;
            }

            // Declared outside the try block so that the error messages can show the path that was
            // attempted.
            string fileNameInfo = string.Empty;

            try
            {
                // get current directory that contains in file path. This situation occurs if user intended to open a relative path.
                string workingDir = Directory.GetCurrentDirectory();

                fileNameInfo = file.ToString();

                if (!file.IsAbsoluteUri)
                {
                    // A relative URI is joined to the current directory. For example, "docs/a.txt"
                    // with the directory C:\work gives "C:\work\docs/a.txt".
                    fileNameInfo = Path.Combine(workingDir, fileNameInfo);
                }

                Process.Start(fileNameInfo);
            }
            catch (System.ComponentModel.Win32Exception win32Exc)
            {
                // Native codes 2 and 3 show a not-found message and code 5 shows an access-denied
                // message. Any other Win32 code shows nothing and is not rethrown. Exceptions of
                // other types leave the method.
                if (win32Exc.NativeErrorCode == 2)
                {
                    MessageBox.Show(win32Exc.Message + ": \n" + fileNameInfo, "File not found error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (win32Exc.NativeErrorCode == 3)
                {
                    MessageBox.Show(win32Exc.Message + ": \n" + fileNameInfo, "File not found error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (win32Exc.NativeErrorCode == 5)
                {
                    MessageBox.Show(win32Exc.Message + ": \n" + fileNameInfo, "Access denied error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        public IFileAttributeData PropetiesOfCustomFileAttribute(int selectedIndex)
        {
            return this.fileAttributes[selectedIndex];
        }

        public bool RemoveCustomFileAttribute(int selectedIndex)
        {
            // This keeps the same index alignment as the string attribute removal.
            this.entity.CustomFileAttributes.RemoveAt(selectedIndex);
            this.fileAttributes.RemoveAt(selectedIndex);
            return true;
        }
    }
}
