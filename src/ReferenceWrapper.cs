/*
 * Wraps a reference to a configuration container. The reference path string is kept together with
 * the resolved target object where one can be found. PropertyChanged is raised for Value, Name and
 * TargetDescription whenever the string changes. There are three constructors. One takes a string
 * and a module manager and resolves the target from them. One takes the target itself, derives the
 * string from it and takes the manager from the target's root. One takes an
 * EcuConfigurationContainer and uses its qualified name, with no manager and no target.
 */
using System.ComponentModel;

using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation.Properties;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    public class ReferenceWrapper : INotifyPropertyChanged
    {
        /// <summary>
        /// The reference path. It can be null when the string constructor receives null.
        /// </summary>
        private string value;
        private readonly ModuleManager moduleManager;
        protected IContainerHome target;
        private readonly EcuConfigurationContainer ecuConfigurationContainer;

        public ReferenceWrapper(string referenceValue, ModuleManager moduleManager)
        {
            this.value = referenceValue;
            this.moduleManager = moduleManager;
            // Null is replaced only for the lookup. The value field keeps null, so Name then
            // returns an empty string.
            if (referenceValue == null)
            {
                referenceValue = string.Empty;
            }

            this.target = (IContainerHome)this.moduleManager.GetRefTargetObject(referenceValue);
        }

        public ReferenceWrapper(IContainerHome referenceTarget)
        {
            this.target = referenceTarget;
            this.moduleManager = referenceTarget.Root.GetModuleManager();
            ContainerBase container = (ContainerBase)referenceTarget;
            this.value = container.ToString();
        }
        
        /// <summary>
        /// No module manager is set here. Later Value changes therefore clear the target, and
        /// TargetDescription falls back to this container's description.
        /// </summary>
        public ReferenceWrapper(EcuConfigurationContainer ecuConfigurationContainer)
        {
            this.ecuConfigurationContainer = ecuConfigurationContainer;
            this.value = this.ecuConfigurationContainer.QualifiedName;
        }

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // Assigning an equal string raises no events and keeps the current target.
                if (this.value != value)
                {
                    this.value = value;
                    // The target is resolved again where a module manager is known.
                    this.target = this.moduleManager == null ? null : (IContainerHome)this.moduleManager.GetRefTargetObject(value ?? string.Empty);
                    this.NotifyPropertyChanged("Value");
                    this.NotifyPropertyChanged("Name");
                    this.NotifyPropertyChanged("TargetDescription");
                }
            }
        }

        public string Name
        {
            get
            {
                if (this.value != null)
                {
                    // For example, "/A/B/C" gives "C". A string with no slash gives the whole
                    // string, because -1 + 1 is 0. A trailing slash gives an empty name.
                    return this.value.Substring(this.value.LastIndexOf('/') + 1);
                }

                return string.Empty;
            }
        }

        public string TargetDescription
        {
            get
            {
                // The lookup order is: the target's module-container description if it is
                // non-empty, then the EcuConfigurationContainer's description, and otherwise null.
                var moduleContainer = this.target as IModuleContainer;
                if (moduleContainer != null)
                {
                    if (!string.IsNullOrEmpty(moduleContainer.Description))
                    {
                        return moduleContainer.Description;
                    }
                }

                if (this.ecuConfigurationContainer != null)
                {
                    if (!string.IsNullOrEmpty(this.ecuConfigurationContainer.Description))
                    {
                        return this.ecuConfigurationContainer.Description;
                    }

                    return null;
                }

                return null;
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public override string ToString()
        {
            // An empty or null reference is shown as the resource's "none" list item.
            if (!string.IsNullOrEmpty(this.Name))
            {
                return this.Name;
            }

            return EntitiesEcuConfigurationsPresentationResources.NoneListItem;
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
