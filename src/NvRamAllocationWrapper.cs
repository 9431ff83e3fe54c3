/*
 * Presents an NV RAM allocation entity for editing. The constructor resolves two references
 * through the module manager of the entity's root: the NvM block reference and the
 * software-component NV block need. The RAM and ROM symbols read and write the entity directly.
 * ServiceNeed and SwcName are read from the resolved block need. The entity must be a
 * ContainerBase, because the constructor casts it to reach its root.
 */
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    public class NvRamAllocationWrapper
    {
        private readonly INVRamAllocation entity;
        private NvMBlockReferenceWrapper nvmblock;
        private readonly SwcNvBlockNeedValue swcNvBlockNeed;

        public NvRamAllocationWrapper(INVRamAllocation entity)
        {
            this.entity = entity;

            // With no block reference, an empty-reference wrapper is still created. A non-empty
            // reference that resolves to no IContainerHome leaves nvmblock null.
            if (string.IsNullOrEmpty(entity.NvmBlockRef))
            {
                this.nvmblock = new NvMBlockReferenceWrapper(((ContainerBase)this.entity).Root.GetModuleManager());
            }
            else
            {
                var refObj = ((ContainerBase)this.entity).Root.GetReferenceTarget(entity.NvmBlockRef) as IContainerHome;

                if (refObj != null)
                {
                    this.nvmblock = new NvMBlockReferenceWrapper(refObj);
                }
            }

            this.swcNvBlockNeed = ((ContainerBase)this.entity).Root.GetModuleManager().GetRefTargetObject(entity.SwNvRamMappingReference) as SwcNvBlockNeedValue;
        }

        public string RAMBlock
        {
            get { return this.entity.RamBlockLocationSymbol; }
            set { this.entity.RamBlockLocationSymbol = value; }
        }

        public string ROMBlock
        {
            get { return this.entity.RomBlockLocationSymbol; }
            set { this.entity.RomBlockLocationSymbol = value; }
        }

        public NvMBlockReferenceWrapper NvMBlock
        {
            get
            {
                return this.nvmblock;
            }

            set
            {
                this.nvmblock = value;
                // Only the wrapper's Value string is stored in the entity, as its block reference.
                this.entity.NvmBlockRef = this.nvmblock.Value;
            }
        }

        public string ServiceNeed
        {
            get
            {
                // Both ServiceNeed and SwcName return an empty string when the mapping reference
                // did not resolve to a SwcNvBlockNeedValue.
                if (this.swcNvBlockNeed != null)
                {
                    return this.swcNvBlockNeed.Name;
                }

                return string.Empty;
            }
        }

        public string SwcName
        {
            get
            {
                if (this.swcNvBlockNeed != null)
                {
                    // The owner of the block need's owner is taken as the software component. An
                    // unnamed owner yields an empty string.
                    var namedObj = this.swcNvBlockNeed.Owner.Owner as INamedEntity;

                    if (namedObj != null)
                    {
                        return namedObj.Name;
                    }
                }

                return string.Empty;
            }
        }
    }
}
