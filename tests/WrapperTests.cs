using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation;
using Xunit;

namespace Tests
{
    public class WrapperTests
    {
        [Fact]
        public void ExclusiveAreaProtectionStandsForMechanismOrBlockingMethod()
        {
            var ecu = Sample.Load();
            var instance = Sample.Rte(ecu).SwComponentInstance.First();
            var areas = instance.ExclusiveAreaImplementation.ToList();
            var withResource = new ExclusiveAreaImplementationWrapper(areas[0], ecu.Module("Rte"));
            // In the sample, the second area is protected by the RTE, and its Protection reports
            // the blocking method, not the mechanism.
            var rte = new ExclusiveAreaImplementationWrapper(areas[1], ecu.Module("Rte"));

            Assert.Equal(EnumExclusiveAreaImplMechanism.OsResource, withResource.Protection.ENUM);
            Assert.Equal("ResA", withResource.ResourceName.Name);
            Assert.Equal(EnumRteOsInterruptBlockingMethod.OsInterruptBlocking, rte.Protection.ENUM);
            Assert.Equal("EaA2", rte.Name);

            // Choosing a blocking method writes two fields, mechanism RTE plus the method.
            rte.Protection = new EnumWrapper(EnumRteOsInterruptBlockingMethod.AllInterruptBlocking);
            Assert.Equal(EnumExclusiveAreaImplMechanism.RTE, areas[1].ExclusiveAreaImplMechanism);
            Assert.Equal(EnumRteOsInterruptBlockingMethod.AllInterruptBlocking, areas[1].RteOsInterruptBlockingMethod);

            // Choosing a mechanism writes only the mechanism field.
            rte.Protection = new EnumWrapper(EnumExclusiveAreaImplMechanism.OsResource);
            Assert.Equal(EnumExclusiveAreaImplMechanism.OsResource, areas[1].ExclusiveAreaImplMechanism);
        }

        [Fact]
        public void IrvProtectionStandsForMechanismOrBlockingMethod()
        {
            var ecu = Sample.Load();
            var instances = Sample.Rte(ecu).SwComponentInstance.ToList();
            var irvA = instances[0].RteInterrunableVariable.Single();
            var irvB = instances[1].RteInterrunableVariable.Single();
            var resource = new InterRunnableVariableWrapper(irvA, ecu.Module("Rte"));
            var blocking = new InterRunnableVariableWrapper(irvB, ecu.Module("Rte"));

            Assert.Equal(EnumIrvImplMechanism.ExclusiveAreaResource, resource.Protection.ENUM);
            Assert.Equal("ResB", resource.ResourceName.Name);
            Assert.Equal("IrvA", resource.Name);
            Assert.Equal(EnumRteOsInterruptBlockingMethod.OsInterruptBlocking, blocking.Protection.ENUM);

            // For inter-runnable variables a blocking method maps to BlockInterrupts plus the
            // method.
            resource.Protection = new EnumWrapper(EnumRteOsInterruptBlockingMethod.AllInterruptBlocking);
            Assert.Equal(EnumIrvImplMechanism.BlockInterrupts, irvA.RteIrvImplMechanism);
            Assert.Equal(EnumRteOsInterruptBlockingMethod.AllInterruptBlocking, irvA.RteOsInterruptBlockingMethod);

            blocking.Protection = new EnumWrapper(EnumIrvImplMechanism.None);
            Assert.Equal(EnumIrvImplMechanism.None, irvB.RteIrvImplMechanism);

            // The Os module's second container is ResB; the reference is stored as its full path.
            blocking.ResourceName = new ReferenceWrapper(ecu.Module("Os").Container[1]);
            Assert.Equal("/Pkg/Ecu/Os/ResB", irvB.RteIrvOsResourceRef);
        }

        [Fact]
        public void AttributesChangeTheModuleOnlyOnApply()
        {
            var ecu = Sample.Load();
            var rte = (Module)Sample.Rte(ecu);
            var wrapper = new RteNameDescriptionWrapper(rte, ecu.Module("Rte"));

            var text = wrapper.PropetiesOfCustomStringAttribute(0);
            text.CustomStringAttributeValue = "2.0";
            // Cancel restores the value the module holds, "1.0".
            text.Cancel();
            Assert.Equal("1.0", text.CustomStringAttributeValue);
            text.CustomStringAttributeValue = "2.0";
            text.Apply();
            Assert.Equal("2.0", rte.CustomStringAttributes[0].AttributeValue);

            var file = wrapper.AddNewCustomFileAttribute();
            file.CustomFileAttributeName = "Doc";
            file.CustomFileAttributeValue = "doc.txt";
            // The new file attribute sits at index 1 in the module but stays empty until Apply.
            Assert.Null(rte.CustomFileAttributes[1].AttributeName);
            file.Apply();
            Assert.Equal("doc.txt", rte.CustomFileAttributes[1].AttributeValue);
            file.CustomFileAttributeValue = "other.txt";
            // Cancel after Apply returns to the last applied value.
            file.Cancel();
            Assert.Equal("doc.txt", file.CustomFileAttributeValue);

            // Removal changes the module and the wrapper's list at once, with no Apply.
            wrapper.RemoveCustomFileAttribute(0);
            Assert.Equal("Doc", rte.CustomFileAttributes.Single().AttributeName);
            Assert.Equal("Doc", wrapper.FileAttributeDataList.Single().CustomFileAttributeName);
        }

        [Fact]
        public void ReferenceNameIsTheLastPathSegmentOrNone()
        {
            var ecu = Sample.Load();
            var manager = ((Module)Sample.Rte(ecu)).GetModuleManager();

            // The manager's first module is taken to be Os, whose first container is ResA.
            var resource = new ReferenceWrapper(manager.GetAllModules().First().Containers[0]);
            Assert.Equal("/Pkg/Ecu/Os/ResA", resource.Value);
            Assert.Equal("ResA", resource.ToString());
            Assert.Equal("Resource A", resource.TargetDescription);

            var empty = new ReferenceWrapper(string.Empty, manager);
            Assert.Equal("<none>", empty.ToString());
            empty.Value = "NoSlash";
            // A value without a slash is its own name.
            Assert.Equal("NoSlash", empty.Name);
        }
    }
}
