/*
 * Adapts an exclusive-area implementation entity for editing. The constructor resolves the
 * entity's OS resource reference, relative to the given element, into a ReferenceWrapper. It also
 * folds two entity fields, the implementation mechanism and the RTE interrupt-blocking method,
 * into one Protection value. The setters write each change straight back into the entity, so the
 * wrapper and the entity stay in step.
 */
using System.IO;

using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour;
using torneTec.SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport.ImportExport;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    public class ExclusiveAreaImplementationWrapper
    {
        private readonly IExclusiveAreaImplementation entity;
        private ReferenceWrapper osResource;
        /// <summary>
        /// Holds either an EnumExclusiveAreaImplMechanism or an EnumRteOsInterruptBlockingMethod
        /// value. The Protection setter tells the two apart by the wrapped enum type.
        /// </summary>
        private EnumWrapper protection;

        public ExclusiveAreaImplementationWrapper(IExclusiveAreaImplementation entity, BaseElement element)
        {
            this.entity = entity;
            if (!string.IsNullOrEmpty(this.entity.RteExclusiveAreaOsResourceRef))
            {
                var referencedObj = EntityImportExportBase.ResolveReference(element, this.entity.RteExclusiveAreaOsResourceRef);

                // osResource stays null when the reference is empty or does not resolve to an
                // EcuConfigurationContainer.
                if (referencedObj is EcuConfigurationContainer)
                {
                    this.osResource = new ReferenceWrapper(referencedObj as EcuConfigurationContainer);
                }
            }

            // When the mechanism is RTE, the blocking method is the more specific choice, so it is
            // shown in place of the mechanism.
            if (this.entity.ExclusiveAreaImplMechanism == EnumExclusiveAreaImplMechanism.RTE)
            {
                this.protection = new EnumWrapper(this.entity.RteOsInterruptBlockingMethod);
            }
            else
            {
                this.protection = new EnumWrapper(this.entity.ExclusiveAreaImplMechanism);
            }
        }

        public string Name
        {
            // For example, a reference "/Pkg/Swc/Ea1" gives "Ea1". GetFileNameWithoutExtension
            // also drops any text after the last dot in that final segment.
            get { return Path.GetFileNameWithoutExtension(entity.ExclusiveAreaRef); }
        }

        public EnumWrapper Protection
        {
            get
            {
                return protection;
            }

            set
            {
                this.protection = value;
                // This mirrors the constructor. A mechanism value is stored directly. Any other
                // enum is taken as a blocking method, and the mechanism is then forced to RTE.
                if (this.protection.EnumType.Equals(this.entity.ExclusiveAreaImplMechanism.GetType()))
                {
                    this.entity.ExclusiveAreaImplMechanism = (EnumExclusiveAreaImplMechanism)this.protection.ENUM;
                }
                else
                {
                    this.entity.ExclusiveAreaImplMechanism = EnumExclusiveAreaImplMechanism.RTE;
                    this.entity.RteOsInterruptBlockingMethod = (EnumRteOsInterruptBlockingMethod)this.protection.ENUM;
                }
            }
        }

        public bool CanBeOmitted
        {
            get { return entity.RteCanBeOmitted; }
            set { this.entity.RteCanBeOmitted = value; }
        }
        
        public ReferenceWrapper ResourceName
        {
            get { return this.osResource; }
            set
            {
                this.osResource = value;
                // The reference string comes from the wrapper's Value; null clears the reference.
                this.entity.RteExclusiveAreaOsResourceRef = this.osResource == null ? string.Empty : this.osResource.Value;
            }
        }
    }
}
