/*
 * Wraps a software component instance for display. Its name is read-only, and its RTE generation
 * mode passes reads and writes straight through to the instance.
 */
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    public class SwComponentInstanceWrapper
    {
        private ISwComponentInstance entity;

        public SwComponentInstanceWrapper(ISwComponentInstance entity)
        {
            this.entity = entity;
        }

        public string SwcObject
        {
            // The cast throws InvalidCastException unless the instance also implements
            // IModuleContainer.
            get { return ((IModuleContainer)entity).GetName(); }
        }

        public EnumRteSwGenerationMode GenerationMode
        {
            get { return entity.RteSwGenerationMode; }
            set { entity.RteSwGenerationMode = value; }
        }


    }
}
