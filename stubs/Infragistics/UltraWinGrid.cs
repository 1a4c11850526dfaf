// Stands in for the Infragistics control library (Infragistics.Win.UltraWinGrid): a grid and a
// drop-down list bound to a DataTable or DataView, built on DataGridView and ComboBox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum UpdateMode { OnUpdate }
    public enum AllowAddNew { Default, TemplateOnBottom }
    public enum GridRowType { DataRow }
    public enum PerformAutoSizeType { VisibleRows, DisplayedRows }
    public enum AutoFitStyle { None, ResizeAllColumns }
    public enum Activation { AllowEdit, NoEdit }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) => Layout = layout;

        public UltraGridLayout Layout { get; }
    }

    public class RowSelectedEventArgs : EventArgs
    {
    }

    public class UltraGrid : DataGridView
    {
        internal readonly HashSet<DataRow> m_hiddenRows = new HashSet<DataRow>();
        internal readonly Dictionary<DataRow, DataGridViewCellStyle> m_rowStyles = new Dictionary<DataRow, DataGridViewCellStyle>();
        private bool m_binding;
        private bool m_showingRowState;
        private int m_activeRowIndex = -1;

        public UltraGrid()
        {
            AllowUserToAddRows = false;
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
        }

        public event InitializeLayoutEventHandler InitializeLayout;

        /// <summary>Raised when another row becomes the current one, not while binding.</summary>
        public event EventHandler AfterRowActivate;

        public UltraGridLayout DisplayLayout { get; }

        /// <summary>Edits reach the bound row when the user leaves the row or the grid.</summary>
        public UpdateMode UpdateMode { get; set; }

        /// <summary>The bound list's rows, read from the list: filtered as the DataView is, shown or not.</summary>
        public new RowsCollection Rows { get; }

        public UltraGridRow ActiveRow => CurrentCellAddress.Y < 0 ? null : new UltraGridRow(this, CurrentCellAddress.Y);

        /// <summary>Binds at once, with no row active, hidden or colored.</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                m_hiddenRows.Clear();
                m_rowStyles.Clear();
                m_binding = true;
                base.DataSource = value;
                CurrentCell = null;
                m_binding = false;
            }
        }

        /// <summary>
        /// None while a line is hidden or shown: Mono's DataGridView refuses to hide the line at
        /// its binding position.
        /// </summary>
        public override BindingContext BindingContext
        {
            get { return m_showingRowState ? null : base.BindingContext; }
            set { base.BindingContext = value; }
        }

        internal IList List => base.DataSource is IListSource source ? source.GetList() : base.DataSource as IList;

        public void DataBind() => InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));

        internal DataGridViewColumn ShownColumn(string key) =>
            Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == key);

        /// <summary>Gives the line shown for the list's row at index that row's color and visibility.</summary>
        internal void ShowRowState(int index)
        {
            DataGridViewRow shown = index < base.Rows.Count ? base.Rows[index] : null;
            DataRow row = (shown?.DataBoundItem as DataRowView)?.Row;
            DataGridViewCellStyle style;
            if (row != null && m_rowStyles.TryGetValue(row, out style) && shown.DefaultCellStyle != style)
            {
                shown.DefaultCellStyle = style;
            }
            if (row != null && shown.Visible == m_hiddenRows.Contains(row))
            {
                m_showingRowState = true;
                shown.Visible = !shown.Visible;
                m_showingRowState = false;
            }
        }

        /// <summary>
        /// Mono's DataGridView makes its lines again (when first shown, or when the list is reset)
        /// without telling; before each paint they get their rows' state back.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            for (int i = 0; i < base.Rows.Count; i++)
            {
                ShowRowState(i);
            }
            base.OnPaint(e);
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            DisplayLayout.Bands[0].Columns.Apply(e.Column);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            int previous = m_activeRowIndex;
            m_activeRowIndex = CurrentCellAddress.Y;
            if (!m_binding && m_activeRowIndex >= 0 && m_activeRowIndex != previous)
            {
                AfterRowActivate?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Entering the new-row line adds a row to the bound table and moves onto it for the user
        /// to fill in (Mono's DataGridView fails to commit a row typed into that line).
        /// </summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            int column = CurrentCellAddress.X;
            DataRowView added = ((DataView)List).AddNew();
            added.EndEdit();
            ((CurrencyManager)BindingContext[base.DataSource]).Refresh();
            CurrentCell = base.Rows[List.IndexOf(added)].Cells[column];
        }

        /// <summary>Commits the cell being edited and the current row to the bound table.</summary>
        protected override void OnLeave(EventArgs e)
        {
            EndEdit();
            if (base.DataSource != null)
            {
                BindingContext[base.DataSource].EndCurrentEdit();
            }
            base.OnLeave(e);
        }
    }

    public class UltraGridLayout
    {
        private readonly UltraGrid m_grid;

        internal UltraGridLayout(UltraGrid grid)
        {
            m_grid = grid;
            Bands = new[] { new UltraGridBand(grid) };
            Override = new UltraGridOverride(grid);
        }

        public IList<UltraGridBand> Bands { get; }
        public UltraGridOverride Override { get; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();

        /// <summary>ResizeAllColumns fills the grid's width with the columns.</summary>
        public AutoFitStyle AutoFitStyle
        {
            get { return m_grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? AutoFitStyle.ResizeAllColumns : AutoFitStyle.None; }
            set { m_grid.AutoSizeColumnsMode = value == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }
    }

    public class UltraGridOverride
    {
        private readonly UltraGrid m_grid;

        internal UltraGridOverride(UltraGrid grid) => m_grid = grid;

        /// <summary>TemplateOnBottom gives a new-row line that adds to the bound table.</summary>
        public AllowAddNew AllowAddNew
        {
            get { return m_grid.AllowUserToAddRows ? AllowAddNew.TemplateOnBottom : AllowAddNew.Default; }
            set { m_grid.AllowUserToAddRows = value == AllowAddNew.TemplateOnBottom; }
        }

        /// <summary>Kept only: the grid has no filter row.</summary>
        public DefaultableBoolean AllowRowFiltering { get; set; }
    }

    /// <summary>Kept only: the grid has no group-by box.</summary>
    public class GroupByBox
    {
        public bool Hidden { get; set; }
    }

    public class UltraGridBand
    {
        private readonly UltraGrid m_grid;

        internal UltraGridBand(UltraGrid grid)
        {
            m_grid = grid;
            Columns = new ColumnsCollection(grid);
        }

        public ColumnsCollection Columns { get; }

        /// <summary>Kept only: the rows show as lines.</summary>
        public bool CardView { get; set; }

        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType type) =>
            m_grid.AutoResizeColumns(type == PerformAutoSizeType.DisplayedRows ? DataGridViewAutoSizeColumnsMode.DisplayedCells : DataGridViewAutoSizeColumnsMode.AllCells);
    }

    /// <summary>
    /// The bound table's columns. Their settings are kept and given to the shown column whenever
    /// the grid makes it.
    /// </summary>
    public class ColumnsCollection
    {
        private readonly UltraGrid m_grid;
        private readonly Dictionary<string, UltraGridColumn> m_columns = new Dictionary<string, UltraGridColumn>();

        internal ColumnsCollection(UltraGrid grid) => m_grid = grid;

        public int Count => Table == null ? 0 : Table.Columns.Count;
        public UltraGridColumn this[int index] => this[Table.Columns[index].ColumnName];

        /// <summary>Keys match as the table's do; a missing one throws.</summary>
        public UltraGridColumn this[string key]
        {
            get
            {
                string name = (Table?.Columns[key] ?? throw new KeyNotFoundException(key)).ColumnName;
                UltraGridColumn column;
                if (!m_columns.TryGetValue(name, out column))
                {
                    column = new UltraGridColumn(m_grid, name);
                    m_columns.Add(name, column);
                }
                return column;
            }
        }

        private DataTable Table => (m_grid.List as DataView)?.Table;

        internal void Apply(DataGridViewColumn shown)
        {
            UltraGridColumn column;
            if (m_columns.TryGetValue(shown.DataPropertyName, out column))
            {
                column.Apply(shown);
            }
        }
    }

    public class UltraGridColumn
    {
        private readonly UltraGrid m_grid;
        private DataGridViewCellStyle m_style = new DataGridViewCellStyle();
        private bool? m_hidden;
        private int? m_width;
        private Activation? m_activation;

        internal UltraGridColumn(UltraGrid grid, string key)
        {
            m_grid = grid;
            Key = key;
        }

        public string Key { get; }
        public bool Hidden { get { return m_hidden ?? false; } set { m_hidden = value; Apply(); } }
        public int Width { get { return m_width ?? 0; } set { m_width = value; Apply(); } }
        public string Format { get { return m_style.Format; } set { m_style.Format = value; m_grid.Invalidate(); } }

        /// <summary>NoEdit makes the column read-only.</summary>
        public Activation CellActivation
        {
            get { return m_activation ?? Activation.AllowEdit; }
            set { m_activation = value; Apply(); }
        }

        public Appearance CellAppearance => new Appearance(m_style, m_grid);

        private void Apply()
        {
            DataGridViewColumn shown = m_grid.ShownColumn(Key);
            if (shown != null)
            {
                Apply(shown);
            }
        }

        /// <summary>Gives the settings to the shown column, whose style then takes later changes itself.</summary>
        internal void Apply(DataGridViewColumn shown)
        {
            shown.DefaultCellStyle.ApplyStyle(m_style);
            m_style = shown.DefaultCellStyle;
            shown.Visible = m_hidden.HasValue ? !m_hidden.Value : shown.Visible;
            shown.Width = m_width ?? shown.Width;
            shown.ReadOnly = m_activation.HasValue ? m_activation == Activation.NoEdit : shown.ReadOnly;
        }
    }

    public class RowsCollection
    {
        private readonly UltraGrid m_grid;

        internal RowsCollection(UltraGrid grid) => m_grid = grid;

        public int Count => m_grid.List == null ? 0 : m_grid.List.Count;
        public UltraGridRow this[int index] => new UltraGridRow(m_grid, index);

        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType type, UltraGridBand band = null, UltraGridBand lowestBand = null)
        {
            for (int i = 0; i < Count; i++)
            {
                yield return this[i];
            }
        }
    }

    /// <summary>
    /// A row of the bound list. Its hidden state and color are kept for its row and given to the
    /// line the grid shows for it.
    /// </summary>
    public class UltraGridRow
    {
        private readonly UltraGrid m_grid;
        private readonly int m_index;

        internal UltraGridRow(UltraGrid grid, int index)
        {
            m_grid = grid;
            m_index = index;
        }

        public object ListObject => m_grid.List[m_index];
        public CellsCollection Cells => new CellsCollection((DataRowView)ListObject);

        /// <summary>False for the new-row line, which is not in the list.</summary>
        public bool IsDataRow => m_index < m_grid.Rows.Count;

        public bool Hidden
        {
            get { return m_grid.m_hiddenRows.Contains(Row); }
            set
            {
                m_grid.m_hiddenRows.Remove(Row);
                if (value)
                {
                    m_grid.m_hiddenRows.Add(Row);
                }
                m_grid.ShowRowState(m_index);
            }
        }

        public Appearance Appearance
        {
            get
            {
                DataGridViewCellStyle style;
                if (!m_grid.m_rowStyles.TryGetValue(Row, out style))
                {
                    m_grid.m_rowStyles.Add(Row, style = new DataGridViewCellStyle());
                    m_grid.ShowRowState(m_index);
                }
                return new Appearance(style, m_grid);
            }
        }

        private DataRow Row => ((DataRowView)ListObject).Row;
    }

    public class CellsCollection
    {
        private readonly DataRowView m_row;

        internal CellsCollection(DataRowView row) => m_row = row;

        public UltraGridCell this[string key] => new UltraGridCell(m_row, key);
    }

    /// <summary>A column of the bound row: keys match as the table's do, and null is stored as DBNull.</summary>
    public class UltraGridCell
    {
        private readonly DataRowView m_row;
        private readonly string m_key;

        internal UltraGridCell(DataRowView row, string key)
        {
            m_row = row;
            m_key = key;
        }

        public object Value { get { return m_row[m_key]; } set { m_row[m_key] = value ?? DBNull.Value; } }
    }

    public class UltraCombo : ComboBox
    {
        private bool m_binding;

        public event InitializeLayoutEventHandler InitializeLayout;

        /// <summary>Raised when a row is picked, not while binding fills the list.</summary>
        public event RowSelectedEventHandler RowSelected;

        /// <summary>Bound by DataBind, once DisplayMember and ValueMember are set.</summary>
        public new object DataSource { get; set; }

        /// <summary>Fills the list with no row picked, then raises InitializeLayout (with no grid layout).</summary>
        public void DataBind()
        {
            m_binding = true;
            base.DataSource = DataSource;
            SelectedIndex = -1;
            m_binding = false;
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(null));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!m_binding && SelectedIndex >= 0)
            {
                RowSelected?.Invoke(this, new RowSelectedEventArgs());
            }
        }
    }
}
