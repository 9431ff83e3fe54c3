// Stand-in for the host application's ECU-configuration services (not the project's code): modules
// and containers built from ECUC module definition files, typed through an interface where one is
// given, the module manager, and import/export between a module configuration and its module.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Castle.DynamicProxy;
using torneTec.CmnEcuConfigBaseServices.Messages;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport;

namespace torneTec.CmnEcuConfigBaseServices.Messages
{
    public interface IMessage
    {
    }
}

namespace torneTec.CmnEcuConfigBaseServices
{
    public interface IModule
    {
        string Description { get; set; }

        string GetName();
    }

    public interface IModuleContainer : IContainerHome
    {
        string Description { get; set; }

        string GetName();
    }

    public interface IContainerHome
    {
        Module Root { get; }
    }

    public interface IContainers<T> : IEnumerable<T>
    {
    }

    public class CustomStringAttribute
    {
        public string AttributeName { get; set; }

        public string AttributeValue { get; set; }

        public CustomStringAttribute Copy() => (CustomStringAttribute)MemberwiseClone();
    }

    public class CustomFileAttribute
    {
        public string AttributeName { get; set; }

        public string AttributeValue { get; set; }

        public CustomFileAttribute Copy() => (CustomFileAttribute)MemberwiseClone();
    }

    /// <summary>A parameter or reference of a container definition.</summary>
    public class ParameterDef
    {
        public string Name { get; set; }

        public string DefaultValue { get; set; }
    }

    public class ContainerDef
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public List<ParameterDef> Parameters { get; } = new List<ParameterDef>();

        public List<ContainerDef> SubContainers { get; } = new List<ContainerDef>();
    }

    public class ModuleDef
    {
        public string Name { get; set; }

        public List<ContainerDef> Containers { get; } = new List<ContainerDef>();
    }

    public class ContainerBase : IContainerHome, IModuleContainer
    {
        public ContainerBase(ContainerDef definition, Module root, ContainerBase parent)
        {
            Definition = definition;
            Root = root;
            Parent = parent;
            foreach (var parameter in definition.Parameters)
            {
                Values[parameter.Name] = parameter.DefaultValue;
            }
        }

        public ContainerDef Definition { get; }

        public Module Root { get; }

        public ContainerBase Parent { get; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>Parameter and reference values by the definition's short names.</summary>
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

        public List<ContainerBase> SubContainers { get; } = new List<ContainerBase>();

        public string GetName() => Name;

        public string GetValue(string name) => Values.FirstOrDefault(v => string.Equals(v.Key, name, StringComparison.OrdinalIgnoreCase)).Value;

        public void SetValue(string name, string value) =>
            Values[Values.Keys.FirstOrDefault(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)) ?? name] = value;

        /// <summary>The container's reference path, e.g. /Pkg/Ecu/Os/Res1.</summary>
        public override string ToString() => (Parent != null ? Parent.ToString() : Root.Path) + "/" + Name;
    }

    public class Module : IModule
    {
        private readonly ModuleManager manager;

        public Module(ModuleDef definition, ModuleManager manager)
        {
            Definition = definition;
            this.manager = manager;
            Name = definition.Name;
            Path = "/" + definition.Name;
        }

        public ModuleDef Definition { get; }

        /// <summary>The reference path of the module configuration it was imported from.</summary>
        public string Path { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Author { get; set; }

        public List<CustomStringAttribute> CustomStringAttributes { get; } = new List<CustomStringAttribute>();

        public List<CustomFileAttribute> CustomFileAttributes { get; } = new List<CustomFileAttribute>();

        public List<ContainerBase> Containers { get; } = new List<ContainerBase>();

        public ModuleConfiguration ImportedFrom { get; set; }

        /// <summary>The interface that a container of a definition path implements.</summary>
        internal Dictionary<string, Type> ContainerTypes { get; } = new Dictionary<string, Type>();

        public string GetName() => Name;

        public void SetName(string name) => Name = name;

        public ModuleManager GetModuleManager() => manager;

        public object GetReferenceTarget(string path) => manager.GetRefTargetObject(path);

        /// <summary>Writes the module back into the configuration it was imported from.</summary>
        public void Apply() => EntityExport.Export(ImportedFrom, this);

        public IEnumerable<ContainerBase> AllContainers() => All(Containers);

        public ContainerBase CreateContainer(ContainerDef definition, ContainerBase parent) =>
            ContainerTypes.TryGetValue(definition.Path, out var type)
                ? (ContainerBase)TypedAccess.Proxies.CreateClassProxy(typeof(ContainerBase), new[] { type }, ProxyGenerationOptions.Default, new object[] { definition, this, parent }, new TypedAccess())
                : new ContainerBase(definition, this, parent);

        private static IEnumerable<ContainerBase> All(IEnumerable<ContainerBase> containers) => containers.SelectMany(c => new[] { c }.Concat(All(c.SubContainers)));
    }

    public class ModuleManager
    {
        private readonly List<Module> modules = new List<Module>();

        public Module[] GetAllModules() => modules.ToArray();

        public void AddModule(Module module) => modules.Add(module);

        /// <summary>A container of a module held here, else a model element, by its path.</summary>
        public object GetRefTargetObject(string path) =>
            (object)modules.SelectMany(m => m.AllContainers()).FirstOrDefault(c => c.ToString() == path) ?? ModelFile.Find(path);
    }

    public static class WrapperGenerator
    {
        /// <summary>The ECUC module definitions of an AUTOSAR XML file by their paths; null for a file that is no XML.</summary>
        public static Dictionary<string, XmlNode> GetModules(string file)
        {
            var document = new XmlDocument();
            try
            {
                document.Load(FileHelper.ConvertToAbsolutePath(EnvironmentManager.ApplicationRoot, file));
            }
            catch (XmlException)
            {
                return null;
            }

            var modules = new Dictionary<string, XmlNode>();
            foreach (XmlNode node in document.GetElementsByTagName("ECUC-MODULE-DEF"))
            {
                var path = string.Empty;
                for (var n = node; n != null; n = n.ParentNode)
                {
                    if (n == node || n.LocalName == "AR-PACKAGE")
                    {
                        path = "/" + ShortName(n) + path;
                    }
                }

                modules[path] = node;
            }

            return modules;
        }

        public static Module CreateNewModuleClass(string file, string reference, ModuleManager manager, out List<IMessage> messages) =>
            CreateNewModuleClass(file, reference, null, manager, out messages);

        /// <summary>A module of the definition; with an interface type, a module that implements it, its containers too.</summary>
        public static Module CreateNewModuleClass(string file, string reference, Type interfaceType, ModuleManager manager, out List<IMessage> messages)
        {
            var node = GetModules(file)[reference];
            var definition = new ModuleDef { Name = ShortName(node) };
            definition.Containers.AddRange(ReadContainers(node, "CONTAINERS", reference));
            var module = interfaceType == null
                ? new Module(definition, manager)
                : (Module)TypedAccess.Proxies.CreateClassProxy(typeof(Module), new[] { interfaceType }, ProxyGenerationOptions.Default, new object[] { definition, manager }, new TypedAccess());
            if (interfaceType != null)
            {
                MapTypes(interfaceType, definition.Containers, module.ContainerTypes);
            }

            messages = new List<IMessage>();
            return module;
        }

        private static string ShortName(XmlNode node) =>
            node.ChildNodes.Cast<XmlNode>().FirstOrDefault(c => c.LocalName == "SHORT-NAME")?.InnerText
            ?? throw new InvalidDataException("A definition element without SHORT-NAME: " + node.LocalName);

        private static IEnumerable<XmlNode> Children(XmlNode node, string list) =>
            node.ChildNodes.Cast<XmlNode>().Where(c => c.LocalName == list).SelectMany(c => c.ChildNodes.Cast<XmlNode>()).Where(c => c.NodeType == XmlNodeType.Element);

        private static IEnumerable<ContainerDef> ReadContainers(XmlNode node, string list, string path)
        {
            foreach (var child in Children(node, list))
            {
                var container = new ContainerDef { Name = ShortName(child) };
                container.Path = path + "/" + container.Name;
                container.Parameters.AddRange(Children(child, "PARAMETERS").Concat(Children(child, "REFERENCES")).Select(p => new ParameterDef
                {
                    Name = ShortName(p),
                    DefaultValue = p.ChildNodes.Cast<XmlNode>().FirstOrDefault(c => c.LocalName == "DEFAULT-VALUE")?.InnerText
                }));
                container.SubContainers.AddRange(ReadContainers(child, "SUB-CONTAINERS", container.Path));
                yield return container;
            }
        }

        private static void MapTypes(Type type, List<ContainerDef> definitions, Dictionary<string, Type> map)
        {
            foreach (var property in type.GetProperties())
            {
                var itemType = TypedAccess.ContainerType(property.PropertyType);
                var definition = definitions.FirstOrDefault(d => string.Equals(d.Name, property.Name, StringComparison.OrdinalIgnoreCase));
                if (itemType != null && definition != null)
                {
                    map[definition.Path] = itemType;
                    MapTypes(itemType, definition.SubContainers, map);
                }
            }
        }
    }

    /// <summary>Answers the typed interface's properties: parameters by name, sub-containers as IContainers or single containers.</summary>
    internal class TypedAccess : IInterceptor
    {
        internal static readonly ProxyGenerator Proxies = new ProxyGenerator();

        internal static Type ContainerType(Type type) =>
            type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IContainers<>) ? type.GetGenericArguments()[0]
            : typeof(IModuleContainer).IsAssignableFrom(type) ? type : null;

        public void Intercept(IInvocation invocation)
        {
            var method = invocation.Method;
            var owner = invocation.Proxy;
            if (!method.DeclaringType.IsInterface || method.DeclaringType.IsAssignableFrom(owner.GetType().BaseType))
            {
                invocation.Proceed();
                return;
            }

            var name = method.Name.Substring(4);
            if (method.Name.StartsWith("set_"))
            {
                var value = invocation.Arguments[0];
                ((ContainerBase)owner).SetValue(name, value is bool flag ? (flag ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture));
                return;
            }

            var type = method.ReturnType;
            var children = (owner as Module)?.Containers ?? ((ContainerBase)owner).SubContainers;
            var mine = children.Where(c => string.Equals(c.Definition.Name, name, StringComparison.OrdinalIgnoreCase));
            var itemType = ContainerType(type);
            if (itemType == type)
            {
                invocation.ReturnValue = mine.FirstOrDefault();
            }
            else if (itemType != null)
            {
                invocation.ReturnValue = Activator.CreateInstance(typeof(ContainerList<>).MakeGenericType(itemType), mine);
            }
            else
            {
                invocation.ReturnValue = Parse(((ContainerBase)owner).GetValue(name), type);
            }
        }

        private static object Parse(string text, Type type)
        {
            if (type == typeof(string))
            {
                return text;
            }

            if (string.IsNullOrEmpty(text))
            {
                return Activator.CreateInstance(type);
            }

            if (type == typeof(bool))
            {
                return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            }

            return type.IsEnum ? Enum.Parse(type, text, true) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }

    internal class ContainerList<T> : IContainers<T>
    {
        private readonly IEnumerable<ContainerBase> containers;

        public ContainerList(IEnumerable<ContainerBase> containers) { this.containers = containers; }

        public IEnumerator<T> GetEnumerator() => containers.Cast<T>().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace torneTec.SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport
{
    using torneTec.CmnEcuConfigBaseServices;

    public static class EntityImport
    {
        /// <summary>Fills the module from the configuration; <paramref name="replace"/> drops the containers it held.</summary>
        public static void Import(ModuleConfiguration configuration, IModule module, bool replace)
        {
            var target = (Module)module;
            if (replace)
            {
                target.Containers.Clear();
            }

            target.ImportedFrom = configuration;
            target.Path = configuration.QualifiedName;
            target.SetName(configuration.Name);
            target.Description = configuration.Description;
            target.Author = configuration.Author;
            target.CustomStringAttributes.Clear();
            target.CustomStringAttributes.AddRange(configuration.StringAttributes.Select(a => a.Copy()));
            target.CustomFileAttributes.Clear();
            target.CustomFileAttributes.AddRange(configuration.FileAttributes.Select(a => a.Copy()));
            target.Containers.AddRange(configuration.Container.Select(c => Import(c, target, null, target.Definition.Containers)));
        }

        private static ContainerBase Import(EcuConfigurationContainer source, Module module, ContainerBase parent, List<ContainerDef> definitions)
        {
            var definition = definitions.FirstOrDefault(d => d.Path == source.DefinitionReference)
                ?? throw new InvalidDataException("The definition has no container " + source.DefinitionReference);
            var container = module.CreateContainer(definition, parent);
            container.Name = source.Name;
            container.Description = source.Description;
            foreach (var value in source.Values)
            {
                container.Values[value.Key] = value.Value;
            }

            container.SubContainers.AddRange(source.SubContainers.Select(c => Import(c, module, container, definition.SubContainers)));
            return container;
        }
    }

    public static class EntityExport
    {
        /// <summary>Writes the module's name, description, author, attributes and containers into the configuration.</summary>
        public static void Export(ModuleConfiguration configuration, IModule module)
        {
            var source = (Module)module;
            configuration.Name = source.GetName();
            configuration.Description = source.Description;
            configuration.Author = source.Author;
            configuration.StringAttributes = source.CustomStringAttributes.Select(a => a.Copy()).ToList();
            configuration.FileAttributes = source.CustomFileAttributes.Select(a => a.Copy()).ToList();
            configuration.Container.Clear();
            configuration.Container.AddRange(source.Containers.Select(c => Export(c, configuration)));
        }

        private static EcuConfigurationContainer Export(ContainerBase source, NamedEntity owner)
        {
            var container = new EcuConfigurationContainer { Owner = owner, Name = source.Name, Description = source.Description, DefinitionReference = source.Definition.Path };
            foreach (var value in source.Values)
            {
                container.Values[value.Key] = value.Value;
            }

            container.SubContainers.AddRange(source.SubContainers.Select(c => Export(c, container)));
            return container;
        }
    }
}

namespace torneTec.SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport.ImportExport
{
    public class EntityImportExportBase
    {
        /// <summary>The container of the element's ECU configuration that has that path.</summary>
        public static object ResolveReference(BaseElement element, string path)
        {
            while (!(element is EcuConfiguration))
            {
                element = element.Owner;
            }

            return EcuConfigurationContainer.All(((EcuConfiguration)element).Modules.SelectMany(m => m.Container)).FirstOrDefault(c => c.QualifiedName == path);
        }
    }
}
