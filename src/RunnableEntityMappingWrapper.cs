/*
 * Provides display names for one RTE event mapping, built either from a runnable entity mapping or
 * from an RTE wait point. The constructor resolves the RTE event, component, runnable and wait
 * point names once, through the root's module manager, and the name properties are read-only after
 * that. The OS event reference is the only editable value. Its setter writes to whichever source
 * object the wrapper was built from.
 */
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour;
using torneTec.SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport.ImportExport;

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Presentation
{
    public class RunnableEntityMappingWrapper
    {
        /// <summary>
        /// Exactly one of rteWaitPoint and entity is set, depending on which constructor was used.
        /// </summary>
        private readonly IRteWaitPoint rteWaitPoint;
        private readonly string rteWaitPointName;
        private readonly IRunnableEntityMapping entity;
        private readonly string rteEventName;
        private readonly string swcName;
        private ReferenceWrapper osEvent;
        private readonly string runnableName;

        public RunnableEntityMappingWrapper(IRunnableEntityMapping entity, BaseElement element)
        {
            this.entity = entity;

            if (!string.IsNullOrEmpty(this.entity.RTEEventRef))
            {
                // The mapping must be a ContainerBase, because its root supplies the module
                // manager.
                var refTarget = ((ContainerBase)entity).Root.GetModuleManager().GetRefTargetObject(this.entity.RTEEventRef);
                var rteEvent = refTarget as RteEventValue;

                if (rteEvent != null)
                {
                    // The owner of the event's owner is taken as the component. All three names
                    // stay null when the event reference is empty or does not resolve to an
                    // RteEventValue.
                    swcName = ((INamedEntity)((BaseElement)rteEvent).Owner.Owner).Name;
                    rteEventName = ((NamedEntity)rteEvent).Name;
                    // The runnable name comes from the runnable that the event refers to.
                    runnableName = ((NamedEntity)rteEvent.RunnableValue).Name;
                }
            }

            // The OS event wrapper stays null when the reference does not resolve to an
            // EcuConfigurationContainer.
            if (!string.IsNullOrEmpty(this.entity.UsedOsEventRef))
            {
                var osEventContainer = EntityImportExportBase.ResolveReference(element, this.entity.UsedOsEventRef) as EcuConfigurationContainer;
                this.osEvent = osEventContainer == null ? null : new ReferenceWrapper(osEventContainer);
            }
        }

        public RunnableEntityMappingWrapper(IRteWaitPoint rteWaitPoint, BaseElement element)
        {
            this.rteWaitPoint = rteWaitPoint;

            // The wait point name is filled only by this constructor. It stays null for mappings
            // built from an IRunnableEntityMapping.
            if (!string.IsNullOrEmpty(this.rteWaitPoint.RteEventRef))
            {
                var refTarget = ((ContainerBase)rteWaitPoint).Root.GetModuleManager().GetRefTargetObject(this.rteWaitPoint.RteEventRef);
                var rteEvent = refTarget as RteEventValue;

                if (rteEvent != null)
                {
                    swcName = ((INamedEntity)((BaseElement)rteEvent).Owner.Owner).Name;
                    rteEventName = ((NamedEntity)rteEvent).Name;

                    // The wait point is resolved only after the RTE event resolved, and its owner
                    // is taken to be the runnable. Both names stay empty when it does not resolve.
                    var waitPoint = ((ContainerBase)rteWaitPoint).Root.GetModuleManager().GetRefTargetObject(this.rteWaitPoint.RteWaitPointRef) as WaitPointValue;

                    if (waitPoint != null)
                    {
                        rteWaitPointName = ((NamedEntity)waitPoint).Name;

                        runnableName = ((NamedEntity)((RunnableValue)((BaseElement)waitPoint).Owner)).Name;
                    }
                }
            }

            if (!string.IsNullOrEmpty(this.rteWaitPoint.RteOsEventRef))
            {
                var osEventContainer = EntityImportExportBase.ResolveReference(element, this.rteWaitPoint.RteOsEventRef) as EcuConfigurationContainer;
                this.osEvent = osEventContainer == null ? null : new ReferenceWrapper(osEventContainer);
            }
        }

        public string RteEventName
        {
            get { return this.rteEventName; }
        }

        public string SwcName
        {
            get { return this.swcName; }
        }

        public string RunnableName
        {
            get { return this.runnableName; }
        }

        /// <summary>
        /// This returns null when no OS event reference resolved to a container.
        /// </summary>
        public ReferenceWrapper OsEventName 
        {
            get
            {
                return this.osEvent;
            }

            set
            {
                this.osEvent = value;
                // A null entity means the wrapper was built from a wait point, so the reference is
                // written to RteOsEventRef instead. In both cases the stored reference is the
                // wrapper's Value string.
                if (this.entity != null)
                {
                    this.entity.UsedOsEventRef = this.osEvent.Value;
                }
                else
                {
                    this.rteWaitPoint.RteOsEventRef = this.osEvent.Value;
                }
            }
        }

        public string WaitPointName
        {
            get { return this.rteWaitPointName; }
        }
    }
}
