/*
 * Opens the host's property dialogs for an ECU configuration, a container and a module, and the
 * implementation chooser, all non-modally on loaded sample data. The tests then edit them through
 * named controls and buttons. Find reaches controls by name through the control tree, and Type
 * imitates typing into a box and leaving it. The checks are that edits stay in the dialog until
 * Apply or Accept, that Cancel and an empty name leave the model as it was, and which help topic
 * each dialog prints.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.EcuConfigurations.Core;
using torneTec.SystemDesk.Entities.EcuConfigurations.Presentation;
using torneTec.SystemDesk.Entities.SoftwareSystems.Implementation;
using Xunit;

namespace Tests
{
    /// <summary>The property dialogs as the dialog manager opens them, edited through their controls.</summary>
    public class PropertyDialogTests
    {
        /// <summary>
        /// Shown non-modally, so the test drives it directly without a timer; the caller disposes
        /// the form.
        /// </summary>
        private static T Open<T>(object entity) where T : Form, torneTec.SystemDesk.DialogFoundation.DialogBase.IPropertiesDialog, new()
        {
            var dialog = new T { DialogManager = new DialogManager(typeof(T).Assembly), ValidationManager = new ValidationManager() };
            dialog.DataObject = entity;
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Depth-first: the root itself, then each child subtree in order; the first match wins,
        /// and null means no control has the name.
        /// </summary>
        internal static Control Find(Control root, string name) =>
            root.Name == name ? root : root.Controls.Cast<Control>().Select(c => Find(c, name)).FirstOrDefault(c => c != null);

        /// <summary>Types into a text box and leaves it, as a user does.</summary>
        internal static void Type(Form dialog, string name, string text)
        {
            var box = Find(dialog, name);
            box.Focus();
            box.Text = text;
            // Focus moves to description, or to name when description was typed into, so the box
            // is left as a user leaves it. A dialog lacking either box makes Find give null and
            // Focus throw.
            Find(dialog, name == "name" ? "description" : "name").Focus();
        }

        [Fact]
        public void EcuConfigurationDialogAppliesTheWorkingCopy()
        {
            var ecu = Sample.Load();
            ecu.DependencyDescriptionFile = @".\x\dep.xml";
            using (var dialog = Open<EcuConfigurationPropertyDialog>(ecu))
            {
                Type(dialog, "name", "Body");
                Type(dialog, "description", "Doors");
                ((Button)Find(Find(dialog, "txtBtnDependencyFile"), "delete")).PerformClick();
                // The typed edits and Delete in the dependency file box enable Apply, yet the
                // configuration keeps its old name and path until applied.
                Assert.True(dialog.ButtonApply.Enabled);
                Assert.Equal("Ecu", ecu.Name);
                Assert.Equal(@".\x\dep.xml", ecu.DependencyDescriptionFile);

                // Apply copies name, description and the cleared path into the configuration,
                // retitles the dialog from its type and new name, and disables Apply again since
                // nothing is pending.
                dialog.OnButtonApplyClicked(dialog, EventArgs.Empty);
                Assert.Equal("Body", ecu.Name);
                Assert.Equal("Doors", ecu.Description);
                Assert.Null(ecu.DependencyDescriptionFile);
                Assert.Equal("EcuConfiguration: Body", dialog.Text);
                Assert.False(dialog.ButtonApply.Enabled);
                Assert.True(dialog.OnButtonAcceptClicked(dialog, EventArgs.Empty));
                Assert.Equal("", Find(dialog, "txtBtnDependencyFile").Text);

                // Help shows module, sub-module and topic as HelpManager joins them: 101/1030/115
                // on the first tab, and 101/130/361 once the second tab of the control holding the
                // advanced page is selected.
                Assert.Equal("Help: 101/1030/115", Sample.Printed(() => dialog.OnButtonHelpClicked(dialog, EventArgs.Empty)).Trim());
                ((TabControl)Find(dialog, "tabPageAdvanced").Parent).SelectedIndex = 1;
                Assert.Equal("Help: 101/130/361", Sample.Printed(() => dialog.OnButtonHelpClicked(dialog, EventArgs.Empty)).Trim());
            }
        }

        [Fact]
        public void EmptyNameIsRefusedAndCancelDropsTheEdits()
        {
            var ecu = Sample.Load();
            using (var dialog = Open<EcuConfigurationPropertyDialog>(ecu))
            {
                Type(dialog, "description", "Changed");
                Type(dialog, "name", string.Empty);
                // Apply is refused with the name empty, and the dialog reports itself invalid, so
                // Accept fails too.
                Assert.Contains("Not applied", Sample.Printed(() => dialog.OnButtonApplyClicked(dialog, EventArgs.Empty)));
                Assert.False(dialog.IsValid);
                Assert.False(dialog.OnButtonAcceptClicked(dialog, EventArgs.Empty));
                Assert.Equal("Ecu", ecu.Name);

                // After the refused Apply and the Cancel, neither the empty name nor the
                // description edit has reached the configuration.
                dialog.OnButtonCancelClicked(dialog, EventArgs.Empty);
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                Assert.Equal("Ecu", ecu.Name);
                Assert.Equal("Body controller", ecu.Description);
            }
        }

        [Fact]
        public void ContainerDialogAppliesTheWorkingCopy()
        {
            var ecu = Sample.Load();
            var container = (EcuConfigurationContainer)ecu.Module("Os").Container[0];
            using (var dialog = Open<EcuConfigurationContainerPropertyDialog>(container))
            {
                // The container keeps ResA until Accept. Afterwards its qualified path also
                // changes, under package Pkg, configuration Ecu and module Os.
                Type(dialog, "name", "Lock");
                Assert.Equal("ResA", container.Name);
                Assert.True(dialog.OnButtonAcceptClicked(dialog, EventArgs.Empty));
                Assert.Equal("/Pkg/Ecu/Os/Lock", container.QualifiedName);
                Assert.Equal("Help: 101/1030/102", Sample.Printed(() => dialog.OnButtonHelpClicked(dialog, EventArgs.Empty)).Trim());
            }

            // A fresh dialog on the renamed container refuses an empty name, and Cancel leaves
            // Lock.
            using (var dialog = Open<EcuConfigurationContainerPropertyDialog>(container))
            {
                Type(dialog, "name", string.Empty);
                Assert.False(dialog.OnButtonAcceptClicked(dialog, EventArgs.Empty));
                dialog.OnButtonCancelClicked(dialog, EventArgs.Empty);
                Assert.Equal("Lock", container.Name);
            }
        }

        [Fact]
        public void ModuleDialogShowsTheModuleAndClearsTheImplementationOnApply()
        {
            var ecu = Sample.Load();
            var os = ecu.Module("Os");
            using (var dialog = Open<ModuleConfigurationPropertyDialog>(os))
            {
                // The module box shows the definition reference, and the implementation box shows
                // the implementation's name.
                Assert.Equal("/AUTOSAR/EcucDefs/Os", Find(dialog, "txtModule").Text);
                Assert.Equal("ImplA1", Find(dialog, "txtBtnImplementation").Text);
                ((Button)Find(Find(dialog, "txtBtnImplementation"), "delete")).PerformClick();
                // Delete clears only the box; the module keeps ImplA1, and Cancel keeps it as
                // well.
                Assert.Equal(string.Empty, Find(dialog, "txtBtnImplementation").Text);
                Assert.Equal("ImplA1", os.ModuleDescription.Name);
                dialog.OnButtonCancelClicked(dialog, EventArgs.Empty);
                Assert.Equal("ImplA1", os.ModuleDescription.Name);
            }

            using (var dialog = Open<ModuleConfigurationPropertyDialog>(os))
            {
                ((Button)Find(Find(dialog, "txtBtnImplementation"), "delete")).PerformClick();
                // Delete followed by Accept sets the module's implementation to null.
                Assert.True(dialog.OnButtonAcceptClicked(dialog, EventArgs.Empty));
                Assert.Null(os.ModuleDescription);
                Assert.Equal("Help: 101/1030/120", Sample.Printed(() => dialog.OnButtonHelpClicked(dialog, EventArgs.Empty)).Trim());
            }
        }

        /// <summary>Plays the user who renames the element in its property dialog.</summary>
        private class RenamingDialogManager : IDialogManager
        {
            public DialogResult ShowDialog(object entity) => ShowDialog(entity, null);

            /// <summary>
            /// Appends x to the implementation's name and answers OK; the cast throws for any
            /// entity that is not an implementation.
            /// </summary>
            public DialogResult ShowDialog(object entity, IWin32Window owner)
            {
                ((ImplementationEntityValue)entity).Name += "x";
                return DialogResult.OK;
            }
        }

        [Fact]
        public void ImplementationChooserShowsTheCompositionAndReturnsTheChoice()
        {
            var ecu = Sample.Load();
            var preset = ecu.Module("Os").ModuleDescription;
            // The preset is the Os module's implementation, ImplA1; the composition supplies the
            // root nodes, SwcA then SwcB.
            using (var dialog = new ImplementationSelectionDialog(new RenamingDialogManager()) { SelectedImplementation = preset, EcuSWComposition = ecu.EcuSWComposition })
            {
                dialog.Show();
                Assert.Equal(new[] { "SwcA", "SwcB" }, dialog.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Same(preset, dialog.TreeView.SelectedNode.Tag);

                // Third level under SwcB: the node whose text becomes ImplB1x below.
                var other = dialog.Nodes[1].Nodes[0].Nodes[0];
                dialog.TreeView.SelectedNode = other;
                dialog.OnContextMenuPropertiesClicked();
                // The node's text follows the rename done through the given manager, from ImplB1
                // to ImplB1x.
                Assert.Equal("ImplB1x", other.Text);

                dialog.TreeView.SelectedNode = dialog.Nodes[1];
                dialog.OnContextMenuPropertiesClicked();
                // The component node keeps its text SwcB; the manager's cast would throw on a
                // component.
                Assert.Equal("SwcB", dialog.Nodes[1].Text);

                dialog.TreeView.SelectedNode = other;
                // Apply with the other implementation selected sets DialogResult OK and makes that
                // node's Tag the chosen implementation.
                dialog.OnButtonApplyClicked(dialog, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Same(other.Tag, dialog.SelectedImplementation);
            }
        }
    }
}
