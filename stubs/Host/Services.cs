// Stand-in for the host application (not the project's code): help, messages, file and environment
// services and the model file that the host reads. Help and messages print what they are asked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.SoftwareSystems;
using torneTec.SystemDesk.Entities.SoftwareSystems.Implementation;
using torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour;
using torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent;

namespace torneTec.SystemDesk.Components
{
    public interface IDialogManager
    {
        DialogResult ShowDialog(object entity);

        DialogResult ShowDialog(object entity, IWin32Window owner);
    }

    public interface IValidationManager
    {
    }

    public interface IHelpContext
    {
        void Show();
    }

    public static class HelpManager
    {
        public static IHelpContext CreateHelpContext(int moduleNumber, int subModuleNumber, int topicId) =>
            new HelpContext($"{moduleNumber}/{subModuleNumber}/{topicId}");

        private class HelpContext : IHelpContext
        {
            private readonly string topic;

            public HelpContext(string topic) { this.topic = topic; }

            public void Show() => Console.WriteLine("Help: " + topic);
        }
    }

    public static class EnvironmentManager
    {
        /// <summary>The folder of the running program.</summary>
        public static string ApplicationRoot => AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
    }
}

namespace torneTec.SystemDesk.Core
{
    public enum Severity
    {
        Error
    }

    public enum DialogFormat
    {
        StatusAndDialog
    }

    public class RawMessage
    {
        private readonly List<string> parameters = new List<string>();

        public RawMessage(Severity severity) { Severity = severity; }

        public Severity Severity { get; }

        public string ModuleName { get; set; }

        public int MainModuleNumber { get; set; }

        public int SubModuleNumber { get; set; }

        public int MessageCode { get; set; }

        public DialogFormat DialogFormat { get; set; }

        public void AddParameter(string text) => parameters.Add(text);

        public void AddParameter(string text, string link) => parameters.Add(text + " <" + link + ">");

        public RawMessage Submit() => this;

        public void Display() =>
            Console.WriteLine($"Message {ModuleName} {MainModuleNumber}/{SubModuleNumber}/{MessageCode} ({Severity}, {GetType().Name}): {string.Join(" | ", parameters)}");
    }

    public static class MessageForwarder
    {
        public static string EncodeParameterLinkInfo(string kind, string target) => kind + ":" + target;
    }

    public static class FileHelper
    {
        public static string ConvertToAbsolutePath(string root, string path) => Path.IsPathRooted(path) ? path : Path.Combine(root, path);
    }

    /// <summary>
    /// The host's model file in its plainest form: packages with software components and ECU configurations.
    /// References are element paths such as /Pkg/SwcA/IbA/ImplA.
    /// </summary>
    public static class ModelFile
    {
        private static readonly Dictionary<string, NamedEntity> Elements = new Dictionary<string, NamedEntity>();

        public static void Load(string path)
        {
            Elements.Clear();
            var links = new List<Action>();
            foreach (var package in XDocument.Load(path).Root.Elements())
            {
                Read(package, null, links);
            }

            links.ForEach(link => link());
        }

        public static NamedEntity Find(string path) => path != null && Elements.TryGetValue(path, out var element) ? element : null;

        private static void Read(XElement x, NamedEntity owner, List<Action> links)
        {
            NamedEntity element;
            switch (x.Name.LocalName)
            {
                case "Package": element = new NamedEntity(); break;
                case "Component": element = new AtomicSoftwareComponentValue(); break;
                case "InternalBehaviour":
                    var behaviour = new InternalBehaviourEntityValue();
                    ((AtomicSoftwareComponentValue)owner).InternalBehaviours.Add(behaviour);
                    element = behaviour;
                    break;
                case "Implementation":
                    var implementation = new ImplementationEntityValue();
                    ((InternalBehaviourEntityValue)owner).Implementations.Add(implementation);
                    element = implementation;
                    break;
                case "Runnable": element = new RunnableValue(); break;
                case "WaitPoint": element = new WaitPointValue(); break;
                case "NvBlockNeed": element = new SwcNvBlockNeedValue(); break;
                case "RteEvent":
                    var rteEvent = new RteEventValue();
                    links.Add(() => rteEvent.RunnableValue = (RunnableValue)Find((string)x.Attribute("runnable")));
                    element = rteEvent;
                    break;
                case "EcuConfiguration":
                    var ecu = new EcuConfiguration { DependencyDescriptionFile = (string)x.Attribute("dependencyFile") };
                    ecu.EcuSWComposition = new EcuSoftwareCompositionValue { Owner = ecu };
                    links.Add(() => ecu.EcuSWComposition.AtomicSoftwareComponentValues.AddRange(
                        ((string)x.Attribute("components") ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                            .Select(p => (AtomicSoftwareComponentValue)Find(p))));
                    element = ecu;
                    break;
                case "Module":
                    var module = new ModuleConfiguration
                    {
                        DefinitionFilename = (string)x.Attribute("definitionFile"),
                        DefinitionReference = (string)x.Attribute("definition"),
                        RefinedModuleDef = (string)x.Attribute("refinedModule"),
                        Author = (string)x.Attribute("author"),
                        LastModifiedUtcTime = DateTime.Parse((string)x.Attribute("lastModified") ?? "2000-01-01T00:00:00Z", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal)
                    };
                    links.Add(() => module.ModuleDescription = Find((string)x.Attribute("implementation")) as ImplementationEntityValue);
                    module.StringAttributes.AddRange(x.Elements("StringAttribute").Select(a => new CmnEcuConfigBaseServices.CustomStringAttribute { AttributeName = (string)a.Attribute("name"), AttributeValue = (string)a.Attribute("value") }));
                    module.FileAttributes.AddRange(x.Elements("FileAttribute").Select(a => new CmnEcuConfigBaseServices.CustomFileAttribute { AttributeName = (string)a.Attribute("name"), AttributeValue = (string)a.Attribute("value") }));
                    ((EcuConfiguration)owner).Modules.Add(module);
                    element = module;
                    break;
                case "Container":
                    var container = new EcuConfigurationContainer { DefinitionReference = (string)x.Attribute("definition") };
                    foreach (var value in x.Elements("Value"))
                    {
                        container.Values[(string)value.Attribute("name")] = value.Value;
                    }

                    (owner as ModuleConfiguration)?.Container.Add(container);
                    (owner as EcuConfigurationContainer)?.SubContainers.Add(container);
                    element = container;
                    break;
                default:
                    return;
            }

            element.Name = (string)x.Attribute("name");
            element.Description = (string)x.Attribute("description");
            element.IsLibraryElement = (bool?)x.Attribute("library") ?? false;
            element.Owner = owner;
            Elements[element.QualifiedName] = element;
            foreach (var child in x.Elements())
            {
                Read(child, element, links);
            }
        }
    }
}
