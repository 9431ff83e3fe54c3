/*
 * Extends ReferenceWrapper for NvM block descriptor targets by adding the target's RAM and ROM
 * block data addresses.
 */
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    public class NvMBlockReferenceWrapper : ReferenceWrapper
    {
        public NvMBlockReferenceWrapper(IContainerHome referenceTarget)
            : base(referenceTarget)
        {
        }

        /// <summary>
        /// Starts with an empty reference, resolved through the module manager, so that a block
        /// with no selection still has a wrapper.
        /// </summary>
        public NvMBlockReferenceWrapper(ModuleManager moduleManager): base(string.Empty, moduleManager)
        {
        }

        public string RamBlock
        {
            get
            {
                // The target may be null or may not be a block descriptor. In either case the
                // address reads as an empty string.
                var nvmBlockAllocation = this.target as INvmBlockDescriptor;

                if (nvmBlockAllocation != null)
                {
                    return nvmBlockAllocation.NvmRamBlockDataAddress;
                }

                return string.Empty;
            }
        }

        public string RomBlock
        {
            get
            {
                var nvmBlockAllocation = this.target as INvmBlockDescriptor;

                if (nvmBlockAllocation != null)
                {
                    return nvmBlockAllocation.NvmRomBlockDataAddress;
                }

                return string.Empty;
            }
        }
    }
}
