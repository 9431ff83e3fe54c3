// Stand-in for the host application's dialog framework (not the project's code): the simple controls
// and the data interfaces that its dialogs bind to.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace torneTec.SystemDesk.DialogFoundation.Controls
{
    public class LabelBaseControl : Label
    {
        public LabelBaseControl() { AutoSize = true; }
    }

    public class TextControl : TextBox
    {
        public Color ReadOnlyBackColor { get; set; }

        public string ToolTip { get; set; }

        public string ToolTipTitle { get; set; }
    }

    /// <summary>A text box with an ellipsis and a delete button.</summary>
    public class TextButtonControl : UserControl
    {
        private readonly TextBox box = new TextBox { Dock = DockStyle.Fill };
        private readonly Button ellipsis = new Button { Text = "...", Dock = DockStyle.Right, Width = 30, Name = "ellipsis" };
        private readonly Button delete = new Button { Text = "X", Dock = DockStyle.Right, Width = 30, Name = "delete", Visible = false };

        public TextButtonControl()
        {
            Controls.Add(box);
            Controls.Add(ellipsis);
            Controls.Add(delete);
            ellipsis.Click += (s, e) => ButtonEllipsisClick?.Invoke();
            delete.Click += (s, e) => ButtonDeleteClick?.Invoke();
        }

        public delegate void ButtonClickHandler();

        public event ButtonClickHandler ButtonEllipsisClick;

        public event ButtonClickHandler ButtonDeleteClick;

        [Browsable(true)]
        public override string Text { get => box.Text; set => box.Text = value; }

        public bool ReadOnly { get => box.ReadOnly; set => box.ReadOnly = value; }

        public bool ShowDeleteButton { get => delete.Visible; set => delete.Visible = value; }

        public bool ShowLocalElementButton { get; set; }

        public string ButtonCaption { get; set; }

        public ButtonPredefines ButtonKind { get; set; }

        public string ButtonLocalElementCaption { get; set; }

        public string ToolTip { get; set; }

        public string ToolTipForButtonDelete { get; set; }

        public string ToolTipForButtonEllipsis { get; set; }

        public string ToolTipForButtonLocalElement { get; set; }
    }
}

namespace torneTec.SystemDesk.DialogFoundation.ComplexControls
{
    public interface INameDescriptionData
    {
        string EntityName { get; set; }

        string Description { get; set; }

        bool IsNameWriteable { get; }

        bool IsDescriptionWriteable { get; }
    }

    public interface IAuthorData
    {
        string Author { get; set; }

        bool IsAuthorWriteable { get; }
    }

    public interface IStringAttributeData
    {
        string CustomStringAttributeName { get; set; }

        string CustomStringAttributeValue { get; set; }

        void Apply();

        void Cancel();
    }

    public interface IFileAttributeData
    {
        string CustomFileAttributeName { get; set; }

        string CustomFileAttributeValue { get; set; }

        void Apply();

        void Cancel();
    }

    public interface IStringAttributeDataContainer
    {
        IList<IStringAttributeData> StringAttributeDataList { get; set; }

        IStringAttributeData AddNewCustomStringAttribute();

        IStringAttributeData PropetiesOfCustomStringAttribute(int selectedIndex);

        bool RemoveCustomStringAttribute(int selectedIndex);
    }

    public interface IFileAttributeDataContainer
    {
        IList<IFileAttributeData> FileAttributeDataList { get; set; }

        IFileAttributeData AddNewCustomFileAttribute();

        IFileAttributeData PropetiesOfCustomFileAttribute(int selectedIndex);

        bool RemoveCustomFileAttribute(int selectedIndex);

        void OpenFile(Uri file);
    }

    public enum ButtonContentState
    {
        Standard
    }

    /// <summary>A grid with its main view.</summary>
    public class GridButtonControl : UserControl
    {
        public GridButtonControl()
        {
            Grid = new GridControl { Dock = DockStyle.Fill };
            View = new GridView { GridControl = Grid };
            Controls.Add(Grid);
        }

        public GridControl Grid { get; }

        public GridView View { get; }

        public ButtonContentState ButtonContent { get; set; }

        public bool EnableGridMenu { get; set; }

        public bool ShowButtonContent { get; set; }

        public bool ShowMenuItemDelete { get; set; }

        public bool ShowMenuItemNew { get; set; }

        public bool ShowMenuItemNew2 { get; set; }

        public bool ShowMenuItemProperties { get; set; }

        public bool ShowMenuItemTypeProperties { get; set; }
    }

    /// <summary>Edits a name and a value; OK applies them, Cancel cancels.</summary>
    public abstract class AttributeDialog : Form
    {
        protected readonly TextBox NameBox = new TextBox { Name = "name", Width = 300 };
        protected readonly TextBox ValueBox = new TextBox { Name = "value", Width = 300 };
        protected Action Accept;
        protected Action Reject;

        protected AttributeDialog(string caption)
        {
            Text = caption;
            ClientSize = new Size(320, 200);
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel" };
            ok.Click += (s, e) => { Accept(); DialogResult = DialogResult.OK; };
            cancel.Click += (s, e) => { Reject(); DialogResult = DialogResult.Cancel; };
            layout.Controls.AddRange(new Control[] { new Label { Text = "Name:" }, NameBox, new Label { Text = "Value:" }, ValueBox, ok, cancel });
            Controls.Add(layout);
            CancelButton = cancel;
        }
    }

    public class CustomStringAttributeDialog : AttributeDialog
    {
        public CustomStringAttributeDialog() : base("Custom string attribute") { }

        public object DataObject
        {
            set
            {
                var data = (IStringAttributeData)value;
                NameBox.Text = data.CustomStringAttributeName;
                ValueBox.Text = data.CustomStringAttributeValue;
                Accept = () => { data.CustomStringAttributeName = NameBox.Text; data.CustomStringAttributeValue = ValueBox.Text; data.Apply(); };
                Reject = data.Cancel;
            }
        }
    }

    public class CustomFileAttributeDialog : AttributeDialog
    {
        public CustomFileAttributeDialog() : base("Custom file attribute") { }

        public object DataObject
        {
            set
            {
                var data = (IFileAttributeData)value;
                NameBox.Text = data.CustomFileAttributeName;
                ValueBox.Text = data.CustomFileAttributeValue;
                Accept = () => { data.CustomFileAttributeName = NameBox.Text; data.CustomFileAttributeValue = ValueBox.Text; data.Apply(); };
                Reject = data.Cancel;
            }
        }
    }
}

namespace torneTec.SystemDesk.DialogFoundation.DialogUtilities
{
    public class CommonBindingSource : BindingSource
    {
        public CommonBindingSource(IContainer container) : base(container) { }
    }

    public class CommonErrorProvider : ErrorProvider
    {
        public CommonErrorProvider(IContainer container) : base(container) { }
    }
}

namespace torneTec.Common.EcuConfigBaseServices.Presentation
{
    using System.Linq;

    /// <summary>A property grid that shows the properties of the selected object's interfaces, only those of the added categories.</summary>
    public class PropertyGrid : System.Windows.Forms.PropertyGrid
    {
        private readonly List<string> categories = new List<string>();

        public void AddFilter(string category) => categories.Add(category);

        public new object SelectedObject
        {
            get => base.SelectedObject;
            set
            {
                TypeDescriptor.AddProvider(new FilteredProvider(categories), value);
                base.SelectedObject = value;
            }
        }

        private class FilteredProvider : TypeDescriptionProvider
        {
            private readonly List<string> categories;

            public FilteredProvider(List<string> categories) : base(TypeDescriptor.GetProvider(typeof(object))) { this.categories = categories; }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) => new FilteredView(instance, categories);
        }

        private class FilteredView : CustomTypeDescriptor
        {
            private readonly object target;
            private readonly PropertyDescriptorCollection properties;

            public FilteredView(object target, List<string> categories)
            {
                this.target = target;
                properties = new PropertyDescriptorCollection(target.GetType().GetInterfaces()
                    .SelectMany(i => TypeDescriptor.GetProperties(i).Cast<PropertyDescriptor>())
                    .Where(p => categories.Count == 0 || categories.Contains(p.Category)).ToArray());
            }

            public override PropertyDescriptorCollection GetProperties() => properties;

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) => properties;

            public override object GetPropertyOwner(PropertyDescriptor pd) => target;
        }
    }
}
