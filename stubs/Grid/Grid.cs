// Stand-in for the commercial grid library (not the project's code): a grid over a Windows Forms
// DataGridView that shows the rows of its data source, one cell per column's FieldName, and edits them
// through the column's repository editor (combo box or check box).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Center
    }

    public class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles
    {
        DisableTextEditor
    }

    public enum ButtonPredefines
    {
        Ellipsis
    }

    public class EditorButton
    {
        public bool Visible { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>The editor of a combo cell: the sender of SelectedValueChanged.</summary>
    public class ComboBoxEdit
    {
        public object EditValue { get; set; }

        public int SelectedIndex { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    public class RepositoryItem
    {
        public bool Enabled { get; set; } = true;

        public event EventHandler EditValueChanged;

        internal void OnEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(ICollection items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public TextEditStyles TextEditStyle { get; set; }

        public int DropDownRows { get; set; }

        public List<EditorButton> Buttons { get; } = new List<EditorButton> { new EditorButton() };

        public event EventHandler SelectedValueChanged;

        internal void OnSelectedValueChanged(ComboBoxEdit editor) => SelectedValueChanged?.Invoke(editor, EventArgs.Empty);
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        /// <summary>Creates and adds an editor of the named kind ("ComboBoxEdit" or "CheckEdit").</summary>
        public RepositoryItem Add(string editorKind)
        {
            RepositoryItem item = editorKind == "CheckEdit" ? new RepositoryItemCheckEdit() : (RepositoryItem)new RepositoryItemComboBox();
            Add(item);
            return item;
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class LookAndFeel
    {
        public bool UseDefaultLookAndFeel { get; set; }

        public bool UseWindowsXPTheme { get; set; }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private object dataSource;

        public GridControl()
        {
            Table = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.CellSelect,
                Name = "table"
            };
            Controls.Add(Table);
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public LookAndFeel LookAndFeel { get; } = new LookAndFeel();

        public bool ShowOnlyPredefinedDetails { get; set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old)
                {
                    old.ListChanged -= OnListChanged;
                }

                dataSource = value;
                if (value is IBindingList list)
                {
                    list.ListChanged += OnListChanged;
                }

                View?.Reload();
            }
        }

        internal DataGridView Table { get; }

        internal GridView View { get; set; }

        internal IList Rows => dataSource as IList ?? new object[0];

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // Here a change to one item's properties redraws nothing; only SetRowCellValue redraws
            // a row. The library's grid refreshes that row on ItemChanged.
            if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                View?.Reload();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.Utils;

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool ReadOnly { get; set; }
    }

    public class GridColumn
    {
        public string Caption { get; set; }

        public string FieldName { get; set; }

        public string Name { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Here Visible and VisibleIndex are independent: a column shows only when Visible is true,
        /// and VisibleIndex only orders the shown columns. In the library, setting VisibleIndex to
        /// zero or more also makes the column visible.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; } = 100;

        public RepositoryItem ColumnEdit { get; set; }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>
        /// These arguments carry only the new handle, while the library's arguments also carry the
        /// previous focused row handle.
        /// </summary>
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class OptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class OptionsCustomization
    {
        public bool AllowFilter { get; set; }
    }

    public class OptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
    }

    public class OptionsNavigation
    {
        public bool UseTabKey { get; set; }
    }

    public class OptionsView
    {
        public bool ShowGroupPanel { get; set; }

        public bool ShowIndicator { get; set; }
    }

    /// <summary>The rows of the grid's data source, a cell per visible column; edits go into the row objects.</summary>
    public class GridView : Component, ISupportInitialize
    {
        private GridControl grid;
        private List<GridColumn> shown = new List<GridColumn>();
        private ComboBox dropDown;

        public string Name { get; set; }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();

        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();

        public OptionsMenu OptionsMenu { get; } = new OptionsMenu();

        public OptionsNavigation OptionsNavigation { get; } = new OptionsNavigation();

        public OptionsView OptionsView { get; } = new OptionsView();

        public int FocusedRowHandle { get; private set; } = -1;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public GridControl GridControl
        {
            get => grid;
            set
            {
                if (grid == value)
                {
                    return;
                }

                grid = value;
                grid.View = this;
                grid.Table.CurrentCellChanged += (s, e) => { if (grid.Table.CurrentCell != null) { FocusRow(grid.Table.CurrentCell.RowIndex); } };
                grid.Table.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) { Edit(e.RowIndex, shown[e.ColumnIndex]); } };
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit() => Reload();

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var property = Property(rowHandle, column);
            return property?.GetValue(grid.Rows[rowHandle]);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            Property(rowHandle, column)?.SetValue(grid.Rows[rowHandle], value);
            ShowRow(rowHandle);
        }

        /// <summary>Whether the cell's editor may change it now.</summary>
        public bool CanEdit(GridColumn column) =>
            OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly &&
            (column.ColumnEdit == null || column.ColumnEdit.Enabled) &&
            (!(column.ColumnEdit is RepositoryItemComboBox combo) || combo.Buttons[0].Visible);

        /// <summary>What a user's choice of item <paramref name="index"/> in a combo cell does.</summary>
        public void ChooseCellValue(int rowHandle, GridColumn column, int index)
        {
            var combo = (RepositoryItemComboBox)column.ColumnEdit;
            var editor = new ComboBoxEdit { EditValue = combo.Items[index], SelectedIndex = index };
            FocusRow(rowHandle);
            combo.OnSelectedValueChanged(editor);
            SetRowCellValue(rowHandle, column, editor.EditValue);
            combo.OnEditValueChanged(editor);
        }

        /// <summary>What a user's click on a check cell does.</summary>
        public void ToggleCellValue(int rowHandle, GridColumn column)
        {
            FocusRow(rowHandle);
            SetRowCellValue(rowHandle, column, !(bool)GetRowCellValue(rowHandle, column));
            column.ColumnEdit?.OnEditValueChanged(this);
        }

        internal void Reload()
        {
            if (grid == null)
            {
                return;
            }

            var table = grid.Table;
            table.Rows.Clear();
            table.Columns.Clear();
            shown = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            foreach (var column in shown)
            {
                var check = column.ColumnEdit is RepositoryItemCheckEdit || (column.ColumnEdit == null && PropertyType(column) == typeof(bool));
                DataGridViewColumn view = check ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                view.HeaderText = column.Caption;
                view.Name = column.FieldName;
                view.Width = column.Width;
                table.Columns.Add(view);
            }

            for (var row = 0; row < grid.Rows.Count; row++)
            {
                table.Rows.Add();
                ShowRow(row);
            }

            // Reload moves the focus to the first row without raising FocusedRowChanged, unlike
            // the library, which raises it when the grid is bound to data.
            FocusedRowHandle = grid.Rows.Count > 0 ? 0 : -1;
        }

        private void FocusRow(int rowHandle)
        {
            if (rowHandle != FocusedRowHandle && rowHandle >= 0)
            {
                FocusedRowHandle = rowHandle;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(rowHandle));
            }
        }

        private void ShowRow(int rowHandle)
        {
            for (var i = 0; i < shown.Count; i++)
            {
                var value = GetRowCellValue(rowHandle, shown[i]);
                grid.Table.Rows[rowHandle].Cells[i].Value = value is bool ? value : value?.ToString() ?? string.Empty;
            }
        }

        private PropertyDescriptor Property(int rowHandle, GridColumn column) =>
            rowHandle >= 0 && rowHandle < grid.Rows.Count ? TypeDescriptor.GetProperties(grid.Rows[rowHandle]).Find(column.FieldName, false) : null;

        private Type PropertyType(GridColumn column) => grid.Rows.Count > 0 ? Property(0, column)?.PropertyType : null;

        private void Edit(int rowHandle, GridColumn column)
        {
            FocusRow(rowHandle);
            if (!CanEdit(column))
            {
                return;
            }

            if (column.ColumnEdit is RepositoryItemComboBox combo)
            {
                ShowDropDown(rowHandle, column, combo);
            }
            else if (GetRowCellValue(rowHandle, column) is bool)
            {
                ToggleCellValue(rowHandle, column);
            }
        }

        private void ShowDropDown(int rowHandle, GridColumn column, RepositoryItemComboBox combo)
        {
            dropDown?.Dispose();
            var cell = grid.Table.GetCellDisplayRectangle(shown.IndexOf(column), rowHandle, false);
            dropDown = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = cell, Name = "dropDown" };
            dropDown.Items.AddRange(combo.Items.ToArray());
            var current = GetRowCellValue(rowHandle, column)?.ToString();
            dropDown.SelectedIndex = combo.Items.ToList().FindIndex(i => i?.ToString() == current);
            dropDown.SelectionChangeCommitted += (s, e) =>
            {
                var index = dropDown.SelectedIndex;
                grid.BeginInvoke((Action)(() => { dropDown.Dispose(); dropDown = null; }));
                ChooseCellValue(rowHandle, column, index);
            };
            grid.Table.Controls.Add(dropDown);
            dropDown.Focus();
            dropDown.DroppedDown = true;
        }
    }
}
