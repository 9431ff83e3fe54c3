/*
 * Loads the sample model from the BswPlugins folder next to the test assembly and turns each
 * module configuration into a module registered with one module manager, returning the typed RTE
 * module. Printed captures what an action writes to the console. Load and Printed work on
 * process-wide state, the loaded model file and Console.Out, so the assembly attribute makes tests
 * run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Libraries.EcuConfigurationServices.WrapperEntityImportExport;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The example's sample model, loaded as the example loads it, with absolute definition file paths.</summary>
    internal static class Sample
    {
        /// <summary>
        /// Resolved from the test assembly's location, so the outcome does not depend on the
        /// working directory.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetDirectoryName(typeof(Sample).Assembly.Location), "BswPlugins");

        public static EcuConfiguration Load()
        {
            ModelFile.Load(Path.Combine(Folder, "Sample.model.xml"));
            var ecu = (EcuConfiguration)ModelFile.Find("/Pkg/Ecu");
            // Keeps only each definition file's name and points it into Folder, whatever path the
            // model stores.
            ecu.Modules.ForEach(m => m.DefinitionFilename = Path.Combine(Folder, Path.GetFileName(m.DefinitionFilename)));
            return ecu;
        }

        public static ModuleConfiguration Module(this EcuConfiguration ecu, string name) => ecu.Modules.Single(m => m.Name == name);

        /// <summary>A module manager with a module of each module configuration, as the example builds it; the typed RTE module.</summary>
        public static IRte Rte(EcuConfiguration ecu)
        {
            var manager = new ModuleManager();
            foreach (var configuration in ecu.Modules)
            {
                // Only the module named Rte is built against IRte; the others get no typed
                // interface, and the out value is discarded.
                var module = WrapperGenerator.CreateNewModuleClass(configuration.DefinitionFilename, configuration.DefinitionReference, configuration.Name == "Rte" ? typeof(IRte) : null, manager, out _);
                EntityImport.Import(configuration, module, true);
                manager.AddModule(module);
            }

            // Single throws unless exactly one module is named Rte.
            return (IRte)manager.GetAllModules().Single(m => m.GetName() == "Rte");
        }

        /// <summary>What the action prints (help topics, messages).</summary>
        public static string Printed(Action action)
        {
            var saved = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so an action that throws does not leave the console
                // redirected; the exception still propagates.
                Console.SetOut(saved);
            }

            return output.ToString();
        }
    }
}
