// Stand-in for the host application's dialog framework (not the project's code): the base dialogs
// that the project's dialogs derive from, and the dialog manager that opens a property dialog for an
// element, found by its [EntityType].
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Components.Pool;
using torneTec.SystemDesk.DialogFoundation.ComplexControls;
using torneTec.SystemDesk.Entities.EntityFoundation;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.EntityWrappers;

namespace torneTec.SystemDesk.DialogFoundation.DialogBase
{
    public interface IPropertiesDialog
    {
        IDialogManager DialogManager { get; set; }

        IValidationManager ValidationManager { get; set; }

        object DataObject { set; }
    }

    /// <summary>Name and description of an <see cref="INameDescriptionData"/>.</summary>
    public class NameDescriptionControl : UserControl
    {
        private readonly TextBox name = new TextBox { Name = "name", Location = new Point(100, 6), Width = 420, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
        private readonly TextBox description = new TextBox { Name = "description", Location = new Point(100, 34), Size = new Size(420, 60), Multiline = true, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
        private INameDescriptionData data;

        public NameDescriptionControl()
        {
            Size = new Size(528, 100);
            Controls.Add(new Label { Text = "Name:", Location = new Point(3, 9), AutoSize = true });
            Controls.Add(new Label { Text = "Description:", Location = new Point(3, 37), AutoSize = true });
            Controls.Add(name);
            Controls.Add(description);
            name.TextChanged += (s, e) => Changed?.Invoke(s, e);
            description.TextChanged += (s, e) => Changed?.Invoke(s, e);
            name.Leave += (s, e) => CommitName();
            description.Leave += (s, e) => data.Description = description.Text;
        }

        public event EventHandler Changed;

        public INameDescriptionData Data
        {
            set
            {
                data = value;
                name.Text = value.EntityName;
                description.Text = value.Description;
                name.ReadOnly = !value.IsNameWriteable;
                description.ReadOnly = !value.IsDescriptionWriteable;
            }
        }

        private void CommitName()
        {
            try
            {
                data.EntityName = name.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
                name.Text = data.EntityName;
            }
        }
    }

    /// <summary>A dialog with a General tab (name, description), an Advanced tab and OK, Cancel, Apply and Help.</summary>
    public class GeneralAdvancedTabDialog : Form
    {
        protected TabControl tabControlInternal;
        protected TabPage tabPageGeneral;
        protected Panel panelMain;
        protected Panel panelContents;
        protected NameDescriptionControl nameDescriptionControl;
        private readonly TabPage tabPageAdvanced = new TabPage("Advanced") { Name = "tabPageAdvanced" };
        private readonly Label libraryLabel = new Label { Text = "Library element", AutoSize = true, Visible = false };

        public GeneralAdvancedTabDialog()
        {
            nameDescriptionControl = new NameDescriptionControl { Location = new Point(3, 3), Size = new Size(528, 100), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            tabPageGeneral = new TabPage("General") { Name = "tabPageGeneral", Size = new Size(534, 355) };
            tabPageGeneral.Controls.Add(nameDescriptionControl);
            tabControlInternal = new TabControl { Dock = DockStyle.Fill, Size = new Size(542, 381) };
            tabControlInternal.TabPages.Add(tabPageGeneral);
            tabControlInternal.TabPages.Add(tabPageAdvanced);
            panelContents = new Panel { Dock = DockStyle.Fill };
            panelContents.Controls.Add(tabControlInternal);
            panelMain = new Panel { Dock = DockStyle.Fill };
            panelMain.Controls.Add(panelContents);

            var ok = new Button { Text = "OK", Name = "buttonOk" };
            var cancel = new Button { Text = "Cancel", Name = "buttonCancel" };
            var help = new Button { Text = "Help", Name = "buttonHelp" };
            ButtonApply = new Button { Text = "Apply", Name = "buttonApply", Enabled = false };
            ok.Click += (s, e) => { if (OnButtonAcceptClicked(s, e)) { DialogResult = DialogResult.OK; } };
            cancel.Click += (s, e) => OnButtonCancelClicked(s, e);
            ButtonApply.Click += (s, e) => OnButtonApplyClicked(s, e);
            help.Click += (s, e) => OnButtonHelpClicked(s, e);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { help, ButtonApply, cancel, ok, libraryLabel });
            Controls.Add(panelMain);
            Controls.Add(buttons);
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(542, 416);
            nameDescriptionControl.Changed += ActivateApply;
        }

        public Button ButtonApply { get; }

        public bool ShowLibraryIcon { get => libraryLabel.Visible; set => libraryLabel.Visible = value; }

        public virtual bool IsValid => true;

        /// <summary>Binds the General tab to an INameDescriptionData and the Advanced tab to the author and custom attribute interfaces.</summary>
        public virtual object DataObject
        {
            set
            {
                if (value is INameDescriptionData data)
                {
                    nameDescriptionControl.Data = data;
                }

                BindAdvanced(value);
                ButtonApply.Enabled = false;
            }
        }

        public virtual DialogResult ShowSubDialog(object entity) => DialogResult.Cancel;

        /// <summary>Applies, then tells whether the dialog may close.</summary>
        public virtual bool OnButtonAcceptClicked(object sender, EventArgs e)
        {
            OnButtonApplyClicked(sender, e);
            return IsValid;
        }

        public virtual void OnButtonCancelClicked(object sender, EventArgs e) => DialogResult = DialogResult.Cancel;

        public virtual void OnButtonApplyClicked(object sender, EventArgs e)
        {
            if (!IsValid)
            {
                Console.WriteLine("Not applied: the dialog holds an invalid entry.");
            }
        }

        public virtual void OnButtonHelpClicked(object sender, EventArgs e)
        {
        }

        protected void ActivateApply(object sender, EventArgs e) => ButtonApply.Enabled = true;

        private void BindAdvanced(object data)
        {
            tabPageAdvanced.Controls.Clear();
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            if (data is IAuthorData author)
            {
                var box = new TextBox { Name = "author", Width = 300, Text = author.Author, ReadOnly = !author.IsAuthorWriteable };
                box.TextChanged += (s, e) => { author.Author = box.Text; ActivateApply(s, e); };
                layout.Controls.Add(new Label { Text = "Author:", AutoSize = true });
                layout.Controls.Add(box);
            }

            if (data is IStringAttributeDataContainer strings)
            {
                layout.Controls.Add(AttributeList("String attributes:", () => strings.StringAttributeDataList.Select(a => a.CustomStringAttributeName + " = " + a.CustomStringAttributeValue),
                    () => strings.AddNewCustomStringAttribute(), i => strings.PropetiesOfCustomStringAttribute(i), i => strings.RemoveCustomStringAttribute(i), null));
            }

            if (data is IFileAttributeDataContainer files)
            {
                layout.Controls.Add(AttributeList("File attributes:", () => files.FileAttributeDataList.Select(a => a.CustomFileAttributeName + " = " + a.CustomFileAttributeValue),
                    () => files.AddNewCustomFileAttribute(), i => files.PropetiesOfCustomFileAttribute(i), i => files.RemoveCustomFileAttribute(i),
                    i => files.OpenFile(new Uri(files.FileAttributeDataList[i].CustomFileAttributeValue, UriKind.RelativeOrAbsolute))));
            }

            tabPageAdvanced.Controls.Add(layout);
        }

        private Control AttributeList(string caption, Func<IEnumerable<string>> texts, Func<object> add, Func<int, object> properties, Func<int, bool> remove, Action<int> open)
        {
            var list = new ListBox { Width = 400, Height = 80 };
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            var buttons = new FlowLayoutPanel { AutoSize = true };
            void Refresh() { list.Items.Clear(); list.Items.AddRange(texts().Cast<object>().ToArray()); }
            void AddButton(string text, Action<int> action, bool selected)
            {
                var button = new Button { Text = text };
                button.Click += (s, e) =>
                {
                    if (!selected || list.SelectedIndex >= 0)
                    {
                        action(list.SelectedIndex);
                        Refresh();
                        ActivateApply(s, e);
                    }
                };
                buttons.Controls.Add(button);
            }

            AddButton("New", i => ShowSubDialog(add()), false);
            AddButton("Properties", i => ShowSubDialog(properties(i)), true);
            AddButton("Delete", i => remove(i), true);
            if (open != null)
            {
                AddButton("Open", open, true);
            }

            Refresh();
            panel.Controls.AddRange(new Control[] { new Label { Text = caption, AutoSize = true }, list, buttons });
            return panel;
        }
    }

    /// <summary>A tree view that still tells its selected node after its dialog closed, as on .NET (Mono drops it with the window handle).</summary>
    public class SelectionTreeView : TreeView
    {
        private TreeNode selected;

        public new TreeNode SelectedNode
        {
            get => IsHandleCreated ? base.SelectedNode : selected;
            set => base.SelectedNode = selected = value;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            selected = e.Node;
            base.OnAfterSelect(e);
        }
    }

    /// <summary>A tree to select an element from, with OK, Cancel, Help and a "Properties" context menu.</summary>
    public class SelectionDialog : Form
    {
        protected Panel panelMain;

        public SelectionDialog()
        {
            TreeView = new SelectionTreeView { Dock = DockStyle.Fill, HideSelection = false, Name = "tree" };
            TreeView.ContextMenu = new ContextMenu(new[] { new MenuItem("Properties", (s, e) => OnContextMenuPropertiesClicked()) });
            TreeView.MouseDown += (s, e) => TreeView.SelectedNode = TreeView.GetNodeAt(e.Location) ?? TreeView.SelectedNode;
            panelMain = new Panel { Dock = DockStyle.Fill };
            panelMain.Controls.Add(TreeView);
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var help = new Button { Text = "Help" };
            ok.Click += (s, e) => OnButtonApplyClicked(s, e);
            help.Click += (s, e) => OnButtonHelpClicked(s, e);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { help, cancel, ok });
            Controls.Add(panelMain);
            Controls.Add(buttons);
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
        }

        public SelectionTreeView TreeView { get; }

        public TreeNodeCollection Nodes => TreeView.Nodes;

        public virtual void OnButtonApplyClicked(object sender, EventArgs e) => DialogResult = DialogResult.OK;

        public virtual void OnButtonHelpClicked(object sender, EventArgs e)
        {
        }

        public virtual void OnContextMenuPropertiesClicked()
        {
        }
    }
}

namespace torneTec.SystemDesk.Components
{
    using torneTec.SystemDesk.DialogFoundation.DialogBase;

    public class ValidationManager : IValidationManager
    {
    }

    /// <summary>Opens the property dialog of the plug-ins that is marked [EntityType] for the element's type.</summary>
    public class DialogManager : IDialogManager
    {
        private readonly Assembly[] plugIns;
        private readonly IValidationManager validationManager = new ValidationManager();

        public DialogManager(params Assembly[] plugIns) { this.plugIns = plugIns; }

        public DialogResult ShowDialog(object entity) => ShowDialog(entity, null);

        public DialogResult ShowDialog(object entity, IWin32Window owner)
        {
            var dialogType = plugIns.SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => typeof(IPropertiesDialog).IsAssignableFrom(t) && t.GetCustomAttributes<EntityTypeAttribute>().Any(a => a.EntityType == entity.GetType()));
            using (var dialog = dialogType != null ? (Form)Activator.CreateInstance(dialogType) : new PlainPropertiesDialog())
            {
                var properties = (IPropertiesDialog)dialog;
                properties.DialogManager = this;
                properties.ValidationManager = validationManager;
                properties.DataObject = entity;
                return dialog.ShowDialog(owner);
            }
        }

        /// <summary>Name and description of an element that has no dialog of its own, edited on a working copy.</summary>
        private class PlainPropertiesDialog : GeneralAdvancedTabDialog, IPropertiesDialog
        {
            private BaseEntityWrapper<NamedEntity> wrapper;

            public IDialogManager DialogManager { get; set; }

            public IValidationManager ValidationManager { get; set; }

            public override object DataObject
            {
                set
                {
                    wrapper = new BaseEntityWrapper<NamedEntity>((NamedEntity)BaseElement.Pool.OpenDialog((IEntityId)value, this));
                    base.DataObject = wrapper;
                    Text = wrapper.DialogCaption;
                }
            }

            public override bool IsValid => wrapper.IsValid;

            public override void OnButtonApplyClicked(object sender, EventArgs e)
            {
                base.OnButtonApplyClicked(sender, e);
                if (IsValid)
                {
                    BaseElement.Pool.ApplyDialog();
                    ButtonApply.Enabled = false;
                }
            }

            public override bool OnButtonAcceptClicked(object sender, EventArgs e)
            {
                var accepted = base.OnButtonAcceptClicked(sender, e);
                if (accepted)
                {
                    BaseElement.Pool.CancelDialog();
                }

                return accepted;
            }

            public override void OnButtonCancelClicked(object sender, EventArgs e)
            {
                BaseElement.Pool.CancelDialog();
                base.OnButtonCancelClicked(sender, e);
            }
        }
    }
}
