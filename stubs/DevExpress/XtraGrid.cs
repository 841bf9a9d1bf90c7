// Stand-in for the DevExpress grid (DevExpress.XtraGrid), with only the types and members the
// project's files use. GridControl hosts a DataGridView for its main view and, when a level node
// names a relation, a second one below that shows the focused row's child rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private object dataSource;
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public BaseView MainView { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public void BeginInit() { }

        public void EndInit()
        {
            Controls.Clear();
            MainView.Attach(this, DockStyle.Fill);
            MainView.Grid.MouseDown += (s, e) => OnMouseDown(e);
            foreach (GridLevelNode node in LevelTree.Nodes)
            {
                node.LevelTemplate.Attach(this, DockStyle.Bottom);
                MainView.Grid.CurrentCellChanged += (s, e) => ShowDetail(node);
                MainView.Grid.RowsRemoved += (s, e) => ShowDetail(node);
            }
        }

        /// <summary>A DataTable or DataView; each level node shows the rows its relation gives for the focused row.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                MainView.Bind(value);
                foreach (GridLevelNode node in LevelTree.Nodes)
                    ShowDetail(node);
            }
        }

        private void ShowDetail(GridLevelNode node)
        {
            ColumnView main = (ColumnView)MainView;
            DataRowView current = main.FocusedRowHandle < 0 ? null : main.Manager.Current as DataRowView;
            // Detail rows come only through CreateChildView on a DataRowView, so a data source of
            // another kind leaves the detail grid empty, which DevExpress does not require.
            node.LevelTemplate.Bind(current == null ? null : current.CreateChildView(node.RelationName));
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        /// <summary>
        /// AllowFocus is only stored; every cell can still take focus, while DevExpress skips the
        /// cells of a column whose AllowFocus is false.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn : Component
    {
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string FieldName { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowForFocusedRow, ShowAlways }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(int rowHandle, GridColumn column, object value, string displayText)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
            DisplayText = displayText;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        internal DataGridView Grid;
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        internal virtual void Attach(GridControl grid, DockStyle dock) { }
        internal virtual void Bind(object list) { }
    }

    public class ColumnView : BaseView
    {
        internal CurrencyManager Manager
        {
            get { return Grid.DataSource == null ? null : (CurrencyManager)Grid.BindingContext[Grid.DataSource]; }
        }
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public int FocusedRowHandle
        {
            // A row handle here is an index into the bound list, and the new item row is an
            // ordinary empty DataRow with such an index, whereas DevExpress gives its new item row
            // a negative handle of its own.
            get { return Manager == null || Manager.Count == 0 ? -1 : Manager.Position; }
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return ((DataRowView)Manager.List[rowHandle])[fieldName];
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return ((DataRowView)Manager.List[rowHandle]).Row;
        }

        protected void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (CustomColumnDisplayText == null || column == null || e.RowIndex < 0) return;
            string text = Convert.ToString(e.Value);
            CustomColumnDisplayTextEventArgs args = new CustomColumnDisplayTextEventArgs(e.RowIndex, column, e.Value, text);
            CustomColumnDisplayText(this, args);
            if (args.DisplayText != text)
            {
                e.Value = args.DisplayText;
                e.FormattingApplied = true;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsView
    {
        public NewItemRowPosition NewItemRowPosition { get; set; }
        /// <summary>
        /// ShowAutoFilterRow is only stored; this stub grid shows no auto filter row, unlike
        /// DevExpress.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridView : ColumnView
    {
        private DataView NewItemView;
        /// <summary>
        /// FocusRectStyle and ShowButtonMode are only stored and change nothing in this stub grid.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public string ViewCaption { get; set; }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            DataGridView.HitTestInfo hit = Grid.HitTest(pt.X, pt.Y);
            return new GridHitInfo(hit.Type == DataGridViewHitTestType.Cell ? hit.RowIndex : -1);
        }

        public void DeleteRow(int rowHandle)
        {
            Grid.EndEdit();
            if (rowHandle >= 0 && rowHandle < Manager.Count) GetDataRow(rowHandle).Delete();
        }

        /// <summary>
        /// Ends the edit of the focused row, so that its values reach the DataRow, and drops the
        /// new rows left empty, so the empty new row at the bottom is never saved.
        /// </summary>
        public void UpdateCurrentRow()
        {
            // Unlike DevExpress's UpdateCurrentRow, which only posts the focused row, this also
            // deletes every untouched added row of the whole table, including rows the view's
            // filter hides.
            Grid.EndEdit();
            Manager.EndCurrentEdit();
            foreach (DataRow row in ((DataView)Manager.List).Table.Select(null, null, DataViewRowState.Added))
            {
                if (IsEmptyNewRow(row))
                    row.Delete();
            }
        }

        private bool HasNewItemRow
        {
            get { return OptionsBehavior.Editable && OptionsView.NewItemRowPosition != NewItemRowPosition.None; }
        }

        private static bool IsEmptyNewRow(DataRow row)
        {
            return row.RowState == DataRowState.Added && row.Table.Columns.Cast<DataColumn>().All(c => Equals(row[c], c.DefaultValue));
        }

        /// <summary>
        /// Mono's grid loses, spoils or hangs on its own new row over a DataView, so the new item row
        /// is an empty DataRow of the table instead, added again once the view has none.
        /// </summary>
        private void KeepNewItemRow(object sender, EventArgs e)
        {
            if (NewItemView.Cast<DataRowView>().Any(r => IsEmptyNewRow(r.Row))) return;
            if (e == null) NewItemView.Table.Rows.Add(NewItemView.Table.NewRow());
            else Grid.BeginInvoke((Action)(() => KeepNewItemRow(this, null)));
        }

        internal override void Attach(GridControl grid, DockStyle dock)
        {
            Grid = new DataGridView { Dock = dock, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            if (dock == DockStyle.Bottom) Grid.Height = grid.Height / 3;
            Grid.CellFormatting += OnCellFormatting;
            Grid.CellContentClick += OnCellContentClick;
            // Mono's grid focuses the row that moves up into a removed row's place, but leaves the position on the row below it.
            Grid.RowsRemoved += (s, e) => { if (Grid.CurrentRow != null) Manager.Position = Grid.CurrentRow.Index; };
            // Mono's grid fails when a row of a sorted view moves while it is edited, so these columns do not sort.
            Grid.ColumnAdded += (s, e) => { if (HasNewItemRow) e.Column.SortMode = DataGridViewColumnSortMode.NotSortable; };
            grid.Controls.Add(Grid);
        }

        /// <summary>Columns come from Columns, or from every column of the data source when there are none.</summary>
        internal override void Bind(object list)
        {
            Grid.AutoGenerateColumns = Columns.Count == 0;
            Grid.Columns.Clear();
            Grid.ReadOnly = !OptionsBehavior.Editable;
            NewItemView = HasNewItemRow ? list as DataView : null;
            if (NewItemView != null)
            {
                KeepNewItemRow(this, null);
                NewItemView.ListChanged += KeepNewItemRow;
                NewItemView.Table.ColumnChanged += KeepNewItemRow;
            }
            foreach (GridColumn c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn column = c.ColumnEdit is RepositoryItemCheckEdit
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.DataPropertyName = c.FieldName;
                column.HeaderText = c.Caption;
                column.Name = c.Name;
                column.ReadOnly = c.OptionsColumn.ReadOnly || !c.OptionsColumn.AllowEdit;
                column.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                column.Tag = c;
                if (c.Width > 0) column.Width = c.Width;
                Grid.Columns.Add(column);
            }
            Grid.DataSource = list;
        }

        /// <summary>A tick is written to the DataRow at once, then the check column's Click is raised.</summary>
        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn column = e.ColumnIndex < 0 ? null : Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            RepositoryItemCheckEdit check = column == null ? null : column.ColumnEdit as RepositoryItemCheckEdit;
            if (check == null || e.RowIndex < 0) return;
            Grid.EndEdit();
            Manager.EndCurrentEdit();
            check.RaiseClick(this);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public GridHitInfo(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
}
