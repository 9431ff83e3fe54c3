using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    /// <summary>
    /// Each descriptor is a module container, so it has a name and lives inside the manager's
    /// container list.
    /// </summary>
    public interface INvmBlockDescriptor : IModuleContainer
    {
        ///<summary>
        ///Defines the start address of the RAM block data.
        ///
        ///If a NULL pointer is configured, no permanent RAM data block is available for the selected block management type.
        ///</summary>
        [System.ComponentModel.Description("Defines the start address of the RAM block data.\r\n\r\nIf a NULL pointer is configured, no permanent RAM data block is available for the selected block management type.")]
        string NvmRamBlockDataAddress { get; set; }
        ///<summary>
        ///Defines the start address of the ROM block data.
        ///
        ///If a NULL pointer is configured, no ROM block is available for the selected block management type.
        ///</summary>
        [System.ComponentModel.Description("Defines the start address of the ROM block data.\r\n\r\nIf a NULL pointer is configured, no ROM block is available for the selected block management type.")]
        string NvmRomBlockDataAddress { get; set; }

    }
}
