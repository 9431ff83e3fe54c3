// Stand-in for the host application's RTE generation controller types (not the project's code): the
// typed view of an Rte module. Each property maps by name to a parameter, reference or sub-container
// of the Rte definition file (example/BswPlugins/Rte.arxml).
using System.ComponentModel;
using torneTec.CmnEcuConfigBaseServices;

namespace torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes
{
    public enum EnumExclusiveAreaImplMechanism
    {
        RTE,
        OsResource,
        CooperativeRunnablePlacement,
        ExclusiveAreaEmpty
    }

    public enum EnumRteOsInterruptBlockingMethod
    {
        AllInterruptBlocking,
        OsInterruptBlocking
    }

    public enum EnumIrvImplMechanism
    {
        None,
        ExclusiveAreaResource,
        BlockInterrupts
    }

    public enum EnumRteCalibrationSupport
    {
        NONE,
        EMULATION,
        SINGLE_POINTED,
        DOUBLE_POINTED
    }

    public enum EnumRteSwGenerationMode
    {
        SOURCE_CODE,
        OBJECT_CODE
    }

    public enum EnumRteExpectedTaskType
    {
        TASK_IN_RTE,
        TASK_OUTSIDE_RTE
    }

    public interface IRte : IModule
    {
        IContainers<ISwComponentInstance> SwComponentInstance { get; }

        IContainers<IComponentTypeCalibration> ComponentTypeCalibration { get; }

        IRteOsInteraction RteOsInteraction { get; }

        IRteGeneration RteGeneration { get; }
    }

    public interface IRteGeneration : IModuleContainer
    {
        [Category(" Advanced")]
        EnumRteCalibrationSupport RteCalibrationSupport { get; set; }

        [Category(" Advanced")]
        bool RteMeasurementSupport { get; set; }

        [Category("Basic")]
        string RteCodeVendorId { get; set; }
    }

    public interface IRteOsInteraction : IModuleContainer
    {
        IContainers<IRteUsedOsActivation> RteUsedOsActivation { get; }
    }

    public interface IRteUsedOsActivation : IModuleContainer
    {
        string RteActivationOsTaskRef { get; set; }

        EnumRteExpectedTaskType RteExpectedTaskType { get; set; }
    }

    public interface IComponentTypeCalibration : IModuleContainer
    {
        string RteComponentTypeRef { get; set; }

        bool RteCalibrationSupportEnabled { get; set; }
    }

    public interface ISwComponentInstance : IModuleContainer
    {
        EnumRteSwGenerationMode RteSwGenerationMode { get; set; }

        IContainers<INVRamAllocation> NVRamAllocation { get; }

        IContainers<IExclusiveAreaImplementation> ExclusiveAreaImplementation { get; }

        IContainers<IRteWaitPoint> RteWaitPoint { get; }

        IContainers<IRunnableEntityMapping> RunnableEntityMapping { get; }

        IContainers<IRteInterrunableVariable> RteInterrunableVariable { get; }
    }

    public interface INVRamAllocation : IModuleContainer
    {
        string NvmBlockRef { get; set; }

        string RamBlockLocationSymbol { get; set; }

        string RomBlockLocationSymbol { get; set; }

        string SwNvRamMappingReference { get; set; }
    }

    public interface IExclusiveAreaImplementation : IModuleContainer
    {
        string ExclusiveAreaRef { get; set; }

        EnumExclusiveAreaImplMechanism ExclusiveAreaImplMechanism { get; set; }

        EnumRteOsInterruptBlockingMethod RteOsInterruptBlockingMethod { get; set; }

        bool RteCanBeOmitted { get; set; }

        string RteExclusiveAreaOsResourceRef { get; set; }
    }

    public interface IRteInterrunableVariable : IModuleContainer
    {
        string RteIrvRef { get; set; }

        EnumIrvImplMechanism RteIrvImplMechanism { get; set; }

        EnumRteOsInterruptBlockingMethod RteOsInterruptBlockingMethod { get; set; }

        bool RteCanBeOmitted { get; set; }

        string RteIrvOsResourceRef { get; set; }
    }

    public interface IRunnableEntityMapping : IModuleContainer
    {
        string RTEEventRef { get; set; }

        string MappedToTaskRef { get; set; }

        string UsedOsEventRef { get; set; }
    }

    public interface IRteWaitPoint : IModuleContainer
    {
        string RteEventRef { get; set; }

        string RteWaitPointRef { get; set; }

        string RteOsEventRef { get; set; }
    }
}
