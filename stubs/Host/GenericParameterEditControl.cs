// Stand-in for the host application's generic parameter editor (not the project's code): a tree of
// modules and containers and the selected container's parameter values, editable.
using System;
using System.Linq;
using System.Windows.Forms;

namespace torneTec.CmnEcuConfigBaseServices
{
    public class GenericParameterEditControl : UserControl
    {
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Left, Width = 200, HideSelection = false, Name = "tree" };
        private bool showing;
        private readonly DataGridView values = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, Name = "values" };

        public GenericParameterEditControl()
        {
            values.Columns.Add("parameter", "Parameter");
            values.Columns.Add("value", "Value");
            values.Columns[0].ReadOnly = true;
            values.Columns[0].Width = 200;
            values.Columns[1].Width = 200;
            Controls.Add(values);
            Controls.Add(tree);
            tree.AfterSelect += (s, e) => ShowValues(e.Node.Tag as ContainerBase);
            values.CellValueChanged += (s, e) =>
            {
                if (!showing && e.RowIndex >= 0 && tree.SelectedNode?.Tag is ContainerBase container)
                {
                    container.SetValue((string)values.Rows[e.RowIndex].Cells[0].Value, (string)values.Rows[e.RowIndex].Cells[1].Value);
                    AfterModuleChanged?.Invoke(this, EventArgs.Empty);
                }
            };
        }

        public event EventHandler AfterModuleChanged;

        public void InitTreeView(Module[] modules)
        {
            tree.Nodes.Clear();
            foreach (var module in modules)
            {
                var node = tree.Nodes.Add(module.GetName());
                node.Tag = module;
                AddContainers(node, module.Containers);
            }

            tree.ExpandAll();
        }

        private static void AddContainers(TreeNode parent, System.Collections.Generic.IEnumerable<ContainerBase> containers)
        {
            foreach (var container in containers)
            {
                var node = parent.Nodes.Add(container.GetName());
                node.Tag = container;
                AddContainers(node, container.SubContainers);
            }
        }

        private void ShowValues(ContainerBase container)
        {
            showing = true;
            values.Rows.Clear();
            foreach (var value in container?.Values.ToList() ?? Enumerable.Empty<System.Collections.Generic.KeyValuePair<string, string>>())
            {
                values.Rows.Add(value.Key, value.Value);
            }

            showing = false;
        }
    }
}
