// The start: does the host's part and no more. It loads a model file through the stand-in host, opens
// the dialog that the arguments name the way the host does, and after the dialog closes prints what the
// opened element holds now.
using System;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport;

internal static class Program
{
    /// <summary>
    /// Windows Forms dialogs need a single-threaded apartment on the thread that shows them.
    /// </summary>
    [STAThread]
    private static int Main(string[] args)
    {
        // Only exactly three arguments with one of the five dialog kinds second are accepted; any
        // other call prints the usage and returns 2, while a finished run returns 0.
        if (args.Length != 3 || !new[] { "ecu", "container", "module", "generic", "rte" }.Contains(args[1]))
        {
            Console.WriteLine("usage: Example.exe <model file> ecu|container|module|generic|rte <element path>");
            return 2;
        }

        ModelFile.Load(args[0]);
        // Find runs only after Load; an unknown path gives null, which becomes an
        // ArgumentException before any dialog opens.
        var element = ModelFile.Find(args[2]) ?? throw new ArgumentException("No element " + args[2]);
        // The manager searches only the assembly holding EcuConfigurationPropertyDialog for a
        // dialog marked for the element's exact type, and otherwise falls back to a plain
        // name-and-description dialog.
        var dialogManager = new DialogManager(typeof(EcuConfigurationPropertyDialog).Assembly);
        if (args[1] == "generic")
        {
            // The generic and rte kinds cast the element, so a path to anything but a module
            // configuration throws InvalidCastException here.
            GenericEditorDialog.ShowDialog(new ModuleManager(), (ModuleConfiguration)element, dialogManager);
        }
        else if (args[1] == "rte")
        {
            var rte = CreateRte((ModuleConfiguration)element);
            // A null result from the RTE dialog counts as cancelled, anything else as accepted.
            Console.WriteLine(RteConfigurationPropertyDialog.ShowDialog(rte, (ModuleConfiguration)element) == null ? "RTE dialog: cancelled" : "RTE dialog: accepted");
        }
        else
        {
            Console.WriteLine("Dialog result: " + dialogManager.ShowDialog(element));
        }

        // The same element object that was handed to the dialog is printed, so changes made
        // through the dialog show up here.
        Print(element, string.Empty);
        return 0;
    }

    /// <summary>A module manager with a module of each module configuration of the ECU configuration; the typed RTE module.</summary>
    private static IRte CreateRte(ModuleConfiguration rteConfiguration)
    {
        var manager = new ModuleManager();
        IRte rte = null;
        // Each module configuration of the owning ECU configuration gets a module in the manager;
        // an owner that is not an EcuConfiguration makes the cast throw.
        foreach (var configuration in ((EcuConfiguration)rteConfiguration.Owner).Modules)
        {
            // Only the configuration passed in is generated with the IRte type; its siblings get
            // null and so get no typed module.
            var type = configuration == rteConfiguration ? typeof(IRte) : null;
            var module = WrapperGenerator.CreateNewModuleClass(configuration.DefinitionFilename, configuration.DefinitionReference, type, manager, out _);
            EntityImport.Import(configuration, module, true);
            manager.AddModule(module);
            // rte keeps the one typed module; if the passed configuration is not among the owner's
            // modules, CreateRte returns null.
            rte = type != null ? (IRte)module : rte;
        }

        return rte;
    }

    private static void Print(NamedEntity element, string indent)
    {
        Console.WriteLine($"{indent}{element.GetType().Name} {element.QualifiedName}: name '{element.Name}', description '{element.Description}'");
        indent += "  ";
        // Only ECU configurations, module configurations and containers print details below their
        // header; any other NamedEntity prints its header alone. Each level adds two spaces: a
        // module printed with no indent shows its details and its containers' headers at two
        // spaces, and those containers' details and subcontainers at four.
        switch (element)
        {
            case EcuConfiguration ecu:
                Console.WriteLine($"{indent}dependency file '{ecu.DependencyDescriptionFile}', modules {string.Join(", ", ecu.Modules.Select(m => m.Name))}");
                break;
            case ModuleConfiguration module:
                // A missing module description prints as empty quotes, through the
                // null-conditional access.
                Console.WriteLine($"{indent}definition {module.DefinitionReference} in {module.DefinitionFilename}, base module '{module.RefinedModuleDef}', implementation '{module.ModuleDescription?.Name}'");
                // The u format prints the time in the universal sortable pattern, which ends in Z.
                Console.WriteLine($"{indent}last modification {module.LastModifiedUtcTime:u}, author '{module.Author}'");
                module.StringAttributes.ForEach(a => Console.WriteLine($"{indent}string attribute '{a.AttributeName}' = '{a.AttributeValue}'"));
                module.FileAttributes.ForEach(a => Console.WriteLine($"{indent}file attribute '{a.AttributeName}' = '{a.AttributeValue}'"));
                module.Container.ForEach(c => Print(c, indent));
                break;
            case EcuConfigurationContainer container:
                Console.WriteLine($"{indent}definition {container.DefinitionReference}; " + string.Join(", ", container.Values.Select(v => $"{v.Key} = '{v.Value}'")));
                container.SubContainers.ForEach(c => Print(c, indent));
                break;
        }
    }
}
