/*
 * Drives the RTE configuration property dialog the way a user would: it picks combo items, toggles
 * checkboxes, focuses rows and presses Apply, Help, Accept or Cancel. It then checks both what the
 * grids allow and what ends up in the module configuration's containers. Each test loads a fresh
 * model through Sample.Load and builds the typed RTE module with Sample.Rte, so edits made by one
 * test never reach another. Results are read back through Value by qualified container path and
 * parameter name. Modal runs go through GenericEditorTests.WhileModal, which hands the open form
 * to a callback.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using torneTec.SystemDesk.Components.RteGenerationController.ExportedTypes;
using torneTec.SystemDesk.DialogFoundation.ComplexControls;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation;
using Xunit;

namespace Tests
{
    public class RteDialogTests
    {
        /// <summary>
        /// Looks the control up by name with PropertyDialogTests.Find; the cast throws if that name
        /// belongs to a control of another type.
        /// </summary>
        private static GridButtonControl Grid(Form dialog, string name) => (GridButtonControl)PropertyDialogTests.Find(dialog, name);

        /// <summary>Chooses the item with that text in a combo cell, as a user does.</summary>
        private static void Choose(GridButtonControl grid, int row, string field, string text)
        {
            var column = grid.View.Columns[field];
            var items = ((RepositoryItemComboBox)column.ColumnEdit).Items;
            // First throws when no item has that text, so a misspelt choice fails the test instead
            // of silently choosing nothing.
            grid.View.ChooseCellValue(row, column, items.IndexOf(items.First(i => i.ToString() == text)));
        }

        /// <summary>Focuses a row, as a user's click on its first cell does.</summary>
        private static void Focus(GridButtonControl grid, int row)
        {
            // Single throws unless the grid control hosts exactly one DataGridView.
            var table = grid.Grid.Controls.OfType<DataGridView>().Single();
            // Moving CurrentCell changes the current row as a click would, so checks that depend
            // on the focused row see this row.
            table.CurrentCell = table.Rows[row].Cells[0];
        }

        /// <summary>
        /// Exactly one container must carry the path. A parameter that was never written returns
        /// null, which keeps it apart from a reference written back as an empty string.
        /// </summary>
        private static string Value(ModuleConfiguration rte, string path, string parameter) =>
            torneTec.SystemDesk.Entities.EcuConfigurations.Core.EcuConfigurationContainer.All(rte.Container).Single(c => c.QualifiedName == path).Values.TryGetValue(parameter, out var value) ? value : null;

        [Fact]
        public void RteConfigurationEditedInEveryGridIsWrittenBackOnApply()
        {
            var ecu = Sample.Load();
            var configuration = ecu.Module("Rte");
            var rte = Sample.Rte(ecu);
            IRte accepted = null;
            // One modal session edits every grid before Apply, so a single Apply must write back
            // all six tables.
            GenericEditorTests.WhileModal(() => accepted = RteConfigurationPropertyDialog.ShowDialog(rte, configuration), form =>
            {
                var dialog = (RteConfigurationPropertyDialog)form;
                // Protection is set before ResourceName because the resource cell is only editable
                // under a resource-based protection.
                Choose(Grid(dialog, "exclAreaGridControl"), 1, "Protection", "OsResource");
                Choose(Grid(dialog, "exclAreaGridControl"), 1, "ResourceName", "ResB");
                Grid(dialog, "exclAreaGridControl").View.ToggleCellValue(1, Grid(dialog, "exclAreaGridControl").View.Columns["CanBeOmitted"]);
                Choose(Grid(dialog, "irvAccessGridControl"), 1, "Protection", "ExclusiveAreaResource");
                Choose(Grid(dialog, "irvAccessGridControl"), 1, "ResourceName", "ResA");
                Choose(Grid(dialog, "nvmMappingsGridControl"), 1, "NvMBlock", "BlockC");
                Choose(Grid(dialog, "eventMappingGridControl"), 3, "OsEventName", "EvB");
                Choose(Grid(dialog, "generationModeGridControl"), 0, "GenerationMode", "OBJECT_CODE");
                Grid(dialog, "measurementGridControl").View.ToggleCellValue(1, Grid(dialog, "measurementGridControl").View.Columns["CalibrationSupported"]);
                // Any grid edit enables Apply.
                Assert.True(dialog.ButtonApply.Enabled);
                // Until Apply, edits stay in the dialog's wrappers and the configuration still
                // lacks the parameter.
                Assert.Null(Value(configuration, "/Pkg/Ecu/Rte/SwcA_Inst/EaA2", "ExclusiveAreaImplMechanism"));

                dialog.OnButtonApplyClicked(dialog, EventArgs.Empty);
                Assert.Equal("OsResource", Value(configuration, "/Pkg/Ecu/Rte/SwcA_Inst/EaA2", "ExclusiveAreaImplMechanism"));
                ((TabControl)PropertyDialogTests.Find(dialog, "tabIrv").Parent).SelectedIndex = 3;
                Assert.Equal("Help: 101/1030/102", Sample.Printed(() => dialog.OnButtonHelpClicked(dialog, EventArgs.Empty)).Trim());
                // Accept must report success before the dialog may close.
                Assert.True(dialog.OnButtonAcceptClicked(dialog, EventArgs.Empty));
                // Setting DialogResult ends the modal loop, so ShowDialog returns the accepted
                // module.
                dialog.DialogResult = DialogResult.OK;
            });

            // ShowDialog hands back the same module instance it was given, not a copy.
            Assert.Same(rte, accepted);
            // The chosen "ResB" is stored as its full container path, not as the displayed name.
            Assert.Equal("/Pkg/Ecu/Os/ResB", Value(configuration, "/Pkg/Ecu/Rte/SwcA_Inst/EaA2", "RteExclusiveAreaOsResourceRef"));
            Assert.Equal("true", Value(configuration, "/Pkg/Ecu/Rte/SwcA_Inst/EaA2", "RteCanBeOmitted"));
            Assert.Equal("ExclusiveAreaResource", Value(configuration, "/Pkg/Ecu/Rte/SwcB_Inst/IrvB", "RteIrvImplMechanism"));
            Assert.Equal("/Pkg/Ecu/Os/ResA", Value(configuration, "/Pkg/Ecu/Rte/SwcB_Inst/IrvB", "RteIrvOsResourceRef"));
            Assert.Equal("/Pkg/Ecu/NvM/BlockC", Value(configuration, "/Pkg/Ecu/Rte/SwcB_Inst/NvB", "NvmBlockRef"));
            // Choosing BlockC also wrote that block's RAM and ROM location symbols.
            Assert.Equal("RamC", Value(configuration, "/Pkg/Ecu/Rte/SwcB_Inst/NvB", "RamBlockLocationSymbol"));
            Assert.Equal("RomC", Value(configuration, "/Pkg/Ecu/Rte/SwcB_Inst/NvB", "RomBlockLocationSymbol"));
            Assert.Equal("/Pkg/Ecu/Os/EvB", Value(configuration, "/Pkg/Ecu/Rte/SwcB_Inst/MapB1", "UsedOsEventRef"));
            Assert.Equal("OBJECT_CODE", Value(configuration, "/Pkg/Ecu/Rte/SwcA_Inst", "RteSwGenerationMode"));
            Assert.Equal("true", Value(configuration, "/Pkg/Ecu/Rte/CalB", "RteCalibrationSupportEnabled"));

            // A second session that is cancelled makes ShowDialog return null.
            GenericEditorTests.WhileModal(() => accepted = RteConfigurationPropertyDialog.ShowDialog(rte, configuration), form =>
                ((RteConfigurationPropertyDialog)form).OnButtonCancelClicked(form, EventArgs.Empty));
            Assert.Null(accepted);
        }

        [Fact]
        public void OnlyUnmappedNvmBlocksAreOfferedAndTheChosenBlocksAddressesFilledIn()
        {
            var ecu = Sample.Load();
            // Built without being shown; the NvM list and cell values are readable without a
            // window.
            using (var dialog = new RteConfigurationPropertyDialog(Sample.Rte(ecu), ecu.Module("Rte")))
            {
                Assert.Equal(new[] { "<none>", "BlockB", "BlockC" }, dialog.GetUnmappedNvBlocks().Select(b => b.ToString()));
                var grid = Grid(dialog, "nvmMappingsGridControl");
                // Choosing a block fills the RAM and ROM columns from that block.
                Choose(grid, 1, "NvMBlock", "BlockB");
                Assert.Equal("RamB", grid.View.GetRowCellValue(1, grid.View.Columns["RAMBlock"]));
                Assert.Equal("RomB", grid.View.GetRowCellValue(1, grid.View.Columns["ROMBlock"]));
                // A block in use by a row drops out of the offered list at once.
                Assert.Equal(new[] { "<none>", "BlockC" }, dialog.GetUnmappedNvBlocks().Select(b => b.ToString()));
                Choose(grid, 1, "NvMBlock", "<none>");
                Assert.Equal(string.Empty, grid.View.GetRowCellValue(1, grid.View.Columns["RAMBlock"]));
            }
        }

        [Fact]
        public void EventMappingListsWaitPointsAndMappingsToTasksInTheRteOnly()
        {
            var ecu = Sample.Load();
            // References that do not resolve leave the wait point and runnable, or the OS event, empty;
            // an activation without a task matches no mapping.
            var containers = torneTec.SystemDesk.Entities.EcuConfigurations.Core.EcuConfigurationContainer.All(ecu.Module("Rte").Container).ToList();
            // ActOther loses its task reference; WpMapB and MapA1 get paths that resolve to
            // nothing.
            containers.Single(c => c.Name == "ActOther").Values.Remove("RteActivationOsTaskRef");
            containers.Single(c => c.Name == "WpMapB").Values["RteWaitPointRef"] = "/Pkg/SwcB/IbB/RunB/WpGone";
            containers.Single(c => c.Name == "MapA1").Values["UsedOsEventRef"] = "/Pkg/Ecu/Os/EvGone";
            using (var dialog = new RteConfigurationPropertyDialog(Sample.Rte(ecu), ecu.Module("Rte")))
            {
                var rows = ((BindingSource)Grid(dialog, "eventMappingGridControl").Grid.DataSource).Cast<RunnableEntityMappingWrapper>();
                // Row order and blank fields are both expected. For example, MapA1's OS event no
                // longer resolves, so its row ends in two spaces; OsEventName?.Name turns the
                // missing event into an empty field.
                Assert.Equal(new[] { "SwcA EvA2 RunA WpA EvA", "SwcA EvA1 RunA  ", "SwcB EvB1   ", "SwcB EvB1 RunB  " },
                    rows.Select(r => $"{r.SwcName} {r.RteEventName} {r.RunnableName} {r.WaitPointName} {r.OsEventName?.Name}"));
            }
        }

        [Fact]
        public void ResourceIsEditableOnlyForResourceProtectionAndResetOtherwise()
        {
            var ecu = Sample.Load();
            using (var dialog = new RteConfigurationPropertyDialog(Sample.Rte(ecu), ecu.Module("Rte")))
            {
                // Shown so that the grids have a focused row, which CanEdit is checked against.
                dialog.Show();
                var areas = Grid(dialog, "exclAreaGridControl").View;
                var resource = areas.Columns["ResourceName"];
                // Row 0 starts with a resource; switching it to a blocking method locks the
                // resource cell and resets its reference to an empty value.
                Choose(Grid(dialog, "exclAreaGridControl"), 0, "Protection", "AllInterruptBlocking");
                Assert.False(areas.CanEdit(resource));
                Assert.Equal(string.Empty, ((ReferenceWrapper)areas.GetRowCellValue(0, resource)).Value);
                // Row 1 does not start with a resource-based protection, so focusing it alone
                // leaves the cell locked.
                Focus(Grid(dialog, "exclAreaGridControl"), 1);
                Assert.False(areas.CanEdit(resource));
                Choose(Grid(dialog, "exclAreaGridControl"), 1, "Protection", "OsResource");
                Assert.True(areas.CanEdit(resource));
                Choose(Grid(dialog, "exclAreaGridControl"), 1, "ResourceName", "ResB");
                // Leaving OsResource after picking ResB clears the pick again.
                Choose(Grid(dialog, "exclAreaGridControl"), 1, "Protection", "OsInterruptBlocking");
                Assert.False(areas.CanEdit(resource));
                Assert.Equal(string.Empty, ((ReferenceWrapper)areas.GetRowCellValue(1, resource)).Value);
                // RTE protection also carries no resource.
                Choose(Grid(dialog, "exclAreaGridControl"), 2, "Protection", "RTE");
                Assert.False(areas.CanEdit(resource));

                // Inter-runnable variables follow the same rule, with ExclusiveAreaResource as the
                // one protection that takes a resource.
                var irvs = Grid(dialog, "irvAccessGridControl").View;
                Focus(Grid(dialog, "irvAccessGridControl"), 1);
                Assert.False(irvs.CanEdit(irvs.Columns["ResourceName"]));
                Choose(Grid(dialog, "irvAccessGridControl"), 1, "Protection", "ExclusiveAreaResource");
                Assert.True(irvs.CanEdit(irvs.Columns["ResourceName"]));
                Choose(Grid(dialog, "irvAccessGridControl"), 1, "ResourceName", "ResA");
                Choose(Grid(dialog, "irvAccessGridControl"), 0, "Protection", "None");
                Assert.False(irvs.CanEdit(irvs.Columns["ResourceName"]));
                // Choosing "None" in the grid stores EnumIrvImplMechanism.None in the row's
                // wrapper.
                Assert.Equal(EnumIrvImplMechanism.None, ((InterRunnableVariableWrapper)((BindingSource)Grid(dialog, "irvAccessGridControl").Grid.DataSource)[0]).Protection.ENUM);
                Choose(Grid(dialog, "irvAccessGridControl"), 1, "Protection", "OsInterruptBlocking");
                Assert.False(irvs.CanEdit(irvs.Columns["ResourceName"]));
                Assert.Equal(string.Empty, ((ReferenceWrapper)irvs.GetRowCellValue(1, irvs.Columns["ResourceName"])).Value);
            }
        }

        [Fact]
        public void ResourceIsClearedWhenTheOsHasNoResources()
        {
            var ecu = Sample.Load();
            var configuration = ecu.Module("Rte");
            // Removes every OS container whose definition ends in OsResource, so no resource can
            // be offered or resolved.
            ecu.Module("Os").Container.RemoveAll(c => c.DefinitionReference.EndsWith("OsResource"));
            using (var dialog = new RteConfigurationPropertyDialog(Sample.Rte(ecu), configuration))
            {
                dialog.Show();
                Choose(Grid(dialog, "exclAreaGridControl"), 0, "Protection", "OsInterruptBlocking");
                // Focus moves off row 0 and back again before its protection is changed.
                Focus(Grid(dialog, "irvAccessGridControl"), 1);
                Focus(Grid(dialog, "irvAccessGridControl"), 0);
                Choose(Grid(dialog, "irvAccessGridControl"), 0, "Protection", "None");
                // Apply runs before the dialog is disposed; the assertions below read the
                // configuration afterwards.
                dialog.OnButtonApplyClicked(dialog, EventArgs.Empty);
            }

            // The cleared reference is written as an empty string; Value would return null only if
            // the parameter were missing.
            Assert.Equal(string.Empty, Value(configuration, "/Pkg/Ecu/Rte/SwcA_Inst/EaA1", "RteExclusiveAreaOsResourceRef"));
            Assert.Equal(string.Empty, Value(configuration, "/Pkg/Ecu/Rte/SwcA_Inst/IrvA", "RteIrvOsResourceRef"));
        }

        [Fact]
        public void NameOfAnotherModuleIsRefused()
        {
            var ecu = Sample.Load();
            var wrapper = new RteNameDescriptionWrapper(Sample.Rte(ecu), ecu.Module("Rte"));
            // Taking another module's name throws a plain Exception with this exact message, marks
            // the wrapper invalid and keeps the old name.
            var error = Assert.Throws<Exception>(() => wrapper.EntityName = "NvM");
            Assert.Equal("Module Already Exists Please Select other Name.", error.Message);
            Assert.False(wrapper.IsValid);
            Assert.Equal("Rte", wrapper.EntityName);
            // A name no other module uses is accepted and makes the wrapper valid again.
            wrapper.EntityName = "RteMain";
            Assert.True(wrapper.IsValid);
            Assert.Equal("RteMain", wrapper.EntityName);
        }

        [Fact]
        public void CalibrationIsLockedWhileEmulationIsChosen()
        {
            var ecu = Sample.Load();
            var rte = Sample.Rte(ecu);
            // Set before the dialog is built, so the dialog starts with calibration in emulation.
            rte.RteGeneration.RteCalibrationSupport = EnumRteCalibrationSupport.EMULATION;
            using (var dialog = new RteConfigurationPropertyDialog(rte, ecu.Module("Rte")))
            {
                dialog.Show();
                var calibration = Grid(dialog, "measurementGridControl").View;
                Assert.False(calibration.CanEdit(calibration.Columns["CalibrationSupported"]));

                var options = (PropertyGrid)PropertyDialogTests.Find(dialog, "iRtePropertyGrid");
                var items = options.SelectedGridItem.Parent.GridItems.Cast<GridItem>().ToList();
                // The selected item's siblings are exactly these two options, in this order;
                // items[0] and items[1] below depend on it.
                Assert.Equal(new[] { "RteCalibrationSupport", "RteMeasurementSupport" }, items.Select(i => i.Label));
                // Calls PropertyGrid's non-public OnPropertyValueChanged through reflection, which
                // raises PropertyValueChanged as an edit in the grid would. The property itself is
                // set on the module beforehand.
                void Changed(GridItem item, object oldValue) => typeof(PropertyGrid).GetMethod("OnPropertyValueChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(options, new object[] { new PropertyValueChangedEventArgs(item, oldValue) });
                rte.RteGeneration.RteMeasurementSupport = true;
                Changed(items[1], false);
                // A change to measurement support alone leaves calibration locked.
                Assert.False(calibration.CanEdit(calibration.Columns["CalibrationSupported"]));
                rte.RteGeneration.RteCalibrationSupport = EnumRteCalibrationSupport.SINGLE_POINTED;
                Changed(items[0], EnumRteCalibrationSupport.EMULATION);
                // Leaving EMULATION unlocks the calibration column.
                Assert.True(calibration.CanEdit(calibration.Columns["CalibrationSupported"]));
            }
        }
    }
}
