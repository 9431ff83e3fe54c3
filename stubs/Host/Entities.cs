// Stand-in for the host application (not the project's code): the ECU-configuration and
// software-component elements that the dialogs read, and their entity wrappers.
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.EntityWrappers;
using torneTec.SystemDesk.Entities.SoftwareSystems;
using torneTec.SystemDesk.Entities.SoftwareSystems.Implementation;

namespace torneTec.SystemDesk.Entities.EcuConfigurations
{
    public class EcuConfiguration : NamedEntity
    {
        public List<ModuleConfiguration> Modules { get; } = new List<ModuleConfiguration>();

        public EcuSoftwareCompositionValue EcuSWComposition { get; set; }

        public string DependencyDescriptionFile { get; set; }
    }

    public class ModuleConfiguration : NamedEntity
    {
        public string DefinitionFilename { get; set; }

        public string DefinitionReference { get; set; }

        public string RefinedModuleDef { get; set; }

        public ImplementationEntityValue ModuleDescription { get; set; }

        public DateTime LastModifiedUtcTime { get; set; }

        public string Author { get; set; }

        public List<CustomStringAttribute> StringAttributes { get; set; } = new List<CustomStringAttribute>();

        public List<CustomFileAttribute> FileAttributes { get; set; } = new List<CustomFileAttribute>();

        public List<EcuConfigurationContainer> Container { get; private set; } = new List<EcuConfigurationContainer>();

        /// <summary>True when no other module configuration of the ECU configuration has that name.</summary>
        public bool CheckSetName(string name) =>
            !string.IsNullOrEmpty(name) && !((EcuConfiguration)Owner).Modules.Any(m => m != this && m.Name == name);

        protected override void CopyChildrenFrom(BaseElement source)
        {
            var module = (ModuleConfiguration)source;
            Container = module.Container.Select(c => c.CopyFor(this)).ToList();
            StringAttributes = module.StringAttributes.Select(a => a.Copy()).ToList();
            FileAttributes = module.FileAttributes.Select(a => a.Copy()).ToList();
        }
    }
}

namespace torneTec.SystemDesk.Entities.EcuConfigurations.Core
{
    public class EcuConfigurationContainer : NamedEntity
    {
        public string DefinitionReference { get; set; }

        /// <summary>Parameter and reference values by their definition's short name.</summary>
        public Dictionary<string, string> Values { get; private set; } = new Dictionary<string, string>();

        public List<EcuConfigurationContainer> SubContainers { get; private set; } = new List<EcuConfigurationContainer>();

        public EcuConfigurationContainer CopyFor(NamedEntity owner)
        {
            var copy = (EcuConfigurationContainer)Copy();
            copy.Owner = owner;
            return copy;
        }

        public static IEnumerable<EcuConfigurationContainer> All(IEnumerable<EcuConfigurationContainer> containers) =>
            containers.SelectMany(c => new[] { c }.Concat(All(c.SubContainers)));

        protected override void CopyChildrenFrom(BaseElement source)
        {
            var container = (EcuConfigurationContainer)source;
            Values = new Dictionary<string, string>(container.Values);
            SubContainers = container.SubContainers.Select(c => c.CopyFor(this)).ToList();
        }
    }
}

namespace torneTec.SystemDesk.Entities.EcuConfigurations.EntityWrappers
{
    public class EcuConfigurationWrapper : IdentifiableEntityWrapper<EcuConfiguration>
    {
        public EcuConfigurationWrapper(EcuConfiguration entity) : base(entity) { }

        public string DependencyDescriptionFileName
        {
            get => entity.DependencyDescriptionFile;
            set => entity.DependencyDescriptionFile = value;
        }
    }

    public class EcuConfigurationContainerWrapper : BaseEntityWrapper<EcuConfigurationContainer>
    {
        public EcuConfigurationContainerWrapper(EcuConfigurationContainer entity) : base(entity) { }
    }

    public class ModuleConfigurationWrapper : BaseEntityWrapper<ModuleConfiguration>
    {
        public ModuleConfigurationWrapper(ModuleConfiguration entity) : base(entity) { }

        public ModuleConfiguration ModuleConfiguration => entity;

        public string ImplementationName => entity.ModuleDescription?.Name ?? string.Empty;
    }
}

namespace torneTec.SystemDesk.Entities.SoftwareSystems
{
    public class EcuSoftwareCompositionValue : NamedEntity
    {
        public List<SoftwareComponent.AtomicSoftwareComponentValue> AtomicSoftwareComponentValues { get; } = new List<SoftwareComponent.AtomicSoftwareComponentValue>();
    }
}

namespace torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent
{
    public class AtomicSoftwareComponentValue : NamedEntity
    {
        public List<InternalBehaviour.InternalBehaviourEntityValue> InternalBehaviours { get; } = new List<InternalBehaviour.InternalBehaviourEntityValue>();
    }
}

namespace torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour
{
    public class InternalBehaviourEntityValue : NamedEntity
    {
        public List<ImplementationEntityValue> Implementations { get; } = new List<ImplementationEntityValue>();
    }

    public class RunnableValue : NamedEntity
    {
    }

    /// <summary>Owned by the internal behaviour, whose owner is the component.</summary>
    public class RteEventValue : NamedEntity
    {
        public RunnableValue RunnableValue { get; set; }
    }

    /// <summary>Owned by its runnable.</summary>
    public class WaitPointValue : NamedEntity
    {
    }

    public class SwcNvBlockNeedValue : NamedEntity
    {
    }
}

namespace torneTec.SystemDesk.Entities.SoftwareSystems.Implementation
{
    public class ImplementationEntityValue : NamedEntity
    {
    }
}
