/*
 * Presents one inter-runnable variable of the RTE configuration for editing as a name, a
 * protection, an omission flag and an OS resource, and writes each change straight into the
 * wrapped entity. The constructor resolves the stored OS resource reference against the given
 * element and keeps it only when it resolves to an ECU configuration container. Protection folds
 * two entity enums into one EnumWrapper, and the setter tells them apart by the enum type that the
 * wrapper carries.
 */
using System.IO;

using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport.ImportExport;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    /// <summary>
    /// Wraps an inter-runnable variable for editing; the single Protection value stands for both
    /// the mechanism and, when the mechanism is BlockInterrupts, the interrupt blocking method.
    /// </summary>
    public class InterRunnableVariableWrapper
    {
        /// <summary>
        /// Every setter writes into this entity at once; the wrapper keeps no pending copy that
        /// would need applying later.
        /// </summary>
        private readonly IRteInterrunableVariable entity;
        private ReferenceWrapper osResource;
        private EnumWrapper protection;

        public InterRunnableVariableWrapper(IRteInterrunableVariable entity, BaseElement element)
        {
            this.entity = entity;
            // An empty reference, or one that resolves to something other than a container, leaves
            // osResource null. The entity's reference string stays as it was until ResourceName is
            // set.
            if (!string.IsNullOrEmpty(this.entity.RteIrvOsResourceRef))
            {
                var referencedObj = EntityImportExportBase.ResolveReference(element, this.entity.RteIrvOsResourceRef);

                if (referencedObj is EcuConfigurationContainer)
                {
                    this.osResource = new ReferenceWrapper(referencedObj as EcuConfigurationContainer);
                }
            }

            // With BlockInterrupts the editor shows the blocking method instead, so
            // BlockInterrupts itself never appears as the shown value.
            if (this.entity.RteIrvImplMechanism == EnumIrvImplMechanism.BlockInterrupts)
            {
                this.protection = new EnumWrapper(this.entity.RteOsInterruptBlockingMethod);
            }
            else
            {
                this.protection = new EnumWrapper(this.entity.RteIrvImplMechanism);
            }
        }

        public string Name
        {
            // Only the last path segment is kept, and anything after its last dot is cut off:
            // "/Swc/Speed" gives "Speed", and "/Swc/a.b" gives "a".
            get { return Path.GetFileNameWithoutExtension(entity.RteIrvRef); }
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
                // A mechanism value is stored directly; a blocking method forces the mechanism to
                // BlockInterrupts.
                if (this.protection.EnumType.Equals(this.entity.RteIrvImplMechanism.GetType()))
                {
                    this.entity.RteIrvImplMechanism = (EnumIrvImplMechanism)this.protection.ENUM;
                }
                else
                {
                    this.entity.RteIrvImplMechanism = EnumIrvImplMechanism.BlockInterrupts;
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
                // Setting null clears the stored reference to an empty string.
                this.entity.RteIrvOsResourceRef = this.osResource == null ? string.Empty : this.osResource.Value;
            }
        }
    }
}
