/*
 * Drives the generic parameter editor as a modal dialog. WhileModal starts a UI timer before the
 * blocking open call, and each tick, running inside the dialog's own message loop, looks for the
 * dialog and hands it to the test code. EditFirstValue changes one value through the editor's tree
 * and grid. The first test checks that only applied edits reach the module's containers; the
 * second feeds faulty definition files and checks the message printed instead of a dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using torneTec.CmnEcuConfigBaseServices;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation;
using Xunit;

namespace Tests
{
    public class GenericEditorTests
    {
        /// <summary>Runs <paramref name="user"/> on the modal dialog that <paramref name="open"/> shows, as its user.</summary>
        internal static void WhileModal(Action open, Action<Form> user)
        {
            // A Windows Forms timer ticks on this thread's message loop, which the modal dialog
            // keeps running while open blocks, so every 100 ms the tick can look for the dialog.
            var timer = new Timer { Interval = 100 };
            Exception failure = null;
            timer.Tick += (s, e) =>
            {
                // Takes the most recently opened modal form; before the dialog appears this is
                // null and the timer just ticks again.
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    // Stopping before the user runs makes the user run once, even if it pumps
                    // messages itself.
                    timer.Stop();
                    try
                    {
                        user(dialog);
                    }
                    catch (Exception ex)
                    {
                        // Closing the dialog ends its message loop so open returns and the kept
                        // failure is thrown on the test's own stack.
                        failure = ex;
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            open();
            if (failure != null)
            {
                throw new Exception("The user's part failed", failure);
            }
        }

        private static void EditFirstValue(Form dialog, string container, string value)
        {
            var tree = (TreeView)PropertyDialogTests.Find(dialog, "tree");
            // Single fails unless exactly one node under the first root has the container's name.
            // The new text goes into the first row's second cell; for DioGeneral that row is
            // DioDevErrorDetect, turned from true to false below.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == container);
            ((DataGridView)PropertyDialogTests.Find(dialog, "values")).Rows[0].Cells[1].Value = value;
        }

        [Fact]
        public void ParametersEditedInTheGenericEditorAreAppliedToTheConfiguration()
        {
            var ecu = Sample.Load();
            var dio = ecu.Module("Dio");
            var applyEnabled = false;
            WhileModal(() => GenericEditorDialog.ShowDialog(new ModuleManager(), dio, new DialogManager()), form =>
            {
                var dialog = (GenericEditorDialog)form;
                Assert.Equal("Configure Dio", dialog.Text);
                EditFirstValue(dialog, "DioGeneral", "false");
                applyEnabled = dialog.ButtonApply.Enabled;
                // Before Apply the edit lives only in the dialog, so the configuration still holds
                // true.
                Assert.Equal("true", dio.Container[0].Values["DioDevErrorDetect"]);
                dialog.OnButtonApplyClicked(dialog, EventArgs.Empty);
                // This PortA edit comes after Apply, so Cancel must drop it while the applied
                // DioGeneral change stays.
                EditFirstValue(dialog, "PortA", "7");
                dialog.OnButtonCancelClicked(dialog, EventArgs.Empty);
            });

            Assert.True(applyEnabled);
            Assert.Equal("false", dio.Container[0].Values["DioDevErrorDetect"]);
            // PortA's DioPortId keeps 1, and its first channel's DioChannelId keeps 3.
            Assert.Equal("1", dio.Container[1].Values["DioPortId"]);
            Assert.Equal("3", dio.Container[1].SubContainers[0].Values["DioChannelId"]);

            WhileModal(() => GenericEditorDialog.ShowDialog(new ModuleManager(), dio, new DialogManager()), form =>
            {
                var dialog = (GenericEditorDialog)form;
                EditFirstValue(dialog, "PortA", "7");
                dialog.OnButtonApplyClicked(dialog, EventArgs.Empty);
                Assert.True(dialog.OnButtonAcceptClicked(dialog, EventArgs.Empty));
                // Close ends the modal loop so WhileModal returns.
                dialog.Close();
            });

            Assert.Equal("7", dio.Container[1].Values["DioPortId"]);
        }

        [Fact]
        public void DefinitionFileMistakesShowTheirMessageAndOpenNoDialog()
        {
            var ecu = Sample.Load();
            var dio = ecu.Module("Dio");
            // Runs the editor without WhileModal, so each case relies on it printing its message
            // and returning without a dialog.
            string Shown() => Sample.Printed(() => GenericEditorDialog.ShowDialog(new ModuleManager(), dio, new DialogManager()));

            var file = dio.DefinitionFilename;
            dio.DefinitionFilename = string.Empty;
            Assert.Contains("DefinitionFilenameErrorMessage", Shown());
            dio.DefinitionFilename = Path.Combine(Sample.Folder, "Missing.arxml");
            Assert.Contains("DefinitionFilenameErrorMessage", Shown());

            dio.DefinitionFilename = file;
            // A reference missing from the file prints its two parameters, the reference and the
            // module name: /AUTOSAR/EcucDefs/Can | Dio.
            dio.DefinitionReference = "/AUTOSAR/EcucDefs/Can";
            Assert.Contains("DefinitionNotFoundErrorMessage): /AUTOSAR/EcucDefs/Can | Dio", Shown());
            Assert.Null(GenericEditorDialog.TryCreateModule(dio, file));

            var broken = Path.Combine(Path.GetTempPath(), "BrokenDio.arxml");
            // A copy of the definition with the DioPortId short name cut out, written to the temp
            // folder.
            File.WriteAllText(broken, File.ReadAllText(file).Replace("<SHORT-NAME>DioPortId</SHORT-NAME>", string.Empty));
            // The reference goes back to Dio, so the broken definition is the only fault left.
            dio.DefinitionReference = "/AUTOSAR/EcucDefs/Dio";
            dio.DefinitionFilename = broken;
            Assert.Contains("WrapperGeneratorErrorMessage", Shown());
            Module module = null;
            Assert.Contains("WrapperGeneratorErrorMessage", Sample.Printed(() => module = GenericEditorDialog.TryCreateModule(dio, broken)));
            Assert.Null(module);

            module = GenericEditorDialog.TryCreateModule(dio, file);
            Assert.Equal(new[] { "DioGeneral", "DioPort" }, module.Definition.Containers.Select(c => c.Name));
        }
    }
}
