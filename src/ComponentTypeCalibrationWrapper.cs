using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    /// <summary>
    /// Wraps the calibration setting of one component type as a row of the calibration grid.
    /// </summary>
    public class ComponentTypeCalibrationWrapper
    {
        private readonly IComponentTypeCalibration entity;
        private readonly string swcName;

        public ComponentTypeCalibrationWrapper(IComponentTypeCalibration entity, BaseElement element)
        {
            this.entity = entity;

            // The component type is a model element; one that does not resolve leaves the name empty.
            var componentType = ((ContainerBase)entity).Root.GetModuleManager().GetRefTargetObject(this.entity.RteComponentTypeRef) as INamedEntity;
            this.swcName = componentType != null ? componentType.Name : string.Empty;
        }

        public string SwcObject
        {
            get { return this.swcName; }
        }

        public bool CalibrationSupported
        {
            get { return this.entity.RteCalibrationSupportEnabled; }
            set { this.entity.RteCalibrationSupportEnabled = value; }
        }
    }
}
