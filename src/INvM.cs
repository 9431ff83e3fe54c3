using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    /// <summary>
    /// The NVRAM manager module; the blocks it manages are reached through its block descriptor
    /// containers.
    /// </summary>
    public interface INvM : IModule
    {
        ///<summary>
        ///Container for a management structure to configure the composition of a given NVRAM Block Management Type. Its multiplicity describes thenumber of configured NVRAM blocks, one block is required to be configured. The NVRAM block descriptors are condensed in the NVRAM block descriptor table.
        ///</summary>
        [System.ComponentModel.Description("Container for a management structure to configure the composition of a given NVRAM Block Management Type. Its multiplicity describes thenumber of configured NVRAM blocks, one block is required to be configured. The NVRAM block descriptors are condensed in the NVRAM block descriptor table.")]
        IContainers<INvmBlockDescriptor> NvmBlockDescriptor { get; }

    }
}
