// Stand-in for Infragistics.Win.UltraWinGrid (commercial Infragistics NetAdvantage, not served here):
// the layout, bands, columns, rows and cells of the UltraGrid stand-in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private Scrollbars scrollbars = Scrollbars.Both;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            Bands = new BandsCollection(grid);
            Override = new UltraGridOverride(grid);
            UIElement = new UIElement(grid.CellAt, null);
        }

        public BandsCollection Bands { get; }
        public UltraGridOverride Override { get; }
        public UIElement UIElement { get; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public Color DefaultSelectedBackColor { get; set; }
        public Color DefaultSelectedForeColor { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }

        public Scrollbars Scrollbars
        {
            get => scrollbars;
            set
            {
                scrollbars = value;
                grid.ScrollBars = value == Scrollbars.None ? ScrollBars.None : value == Scrollbars.Horizontal ? ScrollBars.Horizontal
                    : value == Scrollbars.Vertical ? ScrollBars.Vertical : ScrollBars.Both;
            }
        }
    }

    public class UltraGridOverride
    {
        private readonly UltraGrid grid;
        internal UltraGridOverride(UltraGrid grid) { this.grid = grid; }

        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }

        public DefaultableBoolean RowSelectors
        {
            // This stub reads the grid's row headers, so it never gives
            // DefaultableBoolean.Default, and setting Default hides them; in Infragistics the
            // override keeps Default until it is set.
            get => grid.RowHeadersVisible ? DefaultableBoolean.True : DefaultableBoolean.False;
            set => grid.RowHeadersVisible = value == DefaultableBoolean.True;
        }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();

        internal BandsCollection(UltraGrid grid)
        {
            this.grid = grid;
            GetOrAdd("");
        }

        public int Count => bands.Count;
        public UltraGridBand this[int index] => bands[index];
        public UltraGridBand this[string key] => bands.First(b => b.Key == key);

        internal UltraGridBand GetOrAdd(string key)
        {
            UltraGridBand band = bands.FirstOrDefault(b => b.Key == key);
            if (band == null) bands.Add(band = new UltraGridBand(grid, key, bands.Count));
            return band;
        }

        /// <summary>Binds a band to a table: its columns follow the table's, keeping their settings by key.</summary>
        internal void Bind(UltraGridBand band, DataTable table, DataRelation relation)
        {
            band.Table = table;
            band.Relation = relation;
            if (band.Index == 0 && table != null) band.Key = table.TableName;
            if (table != null) band.Columns.Order(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        internal void TrimTo(int count)
        {
            bands.RemoveRange(count, bands.Count - count);
        }

        public IEnumerator<UltraGridBand> GetEnumerator() => bands.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridBand
    {
        private readonly UltraGrid grid;

        internal UltraGridBand(UltraGrid grid, string key, int index)
        {
            this.grid = grid;
            Key = key;
            Index = index;
            Columns = new ColumnsCollection(this);
        }

        public string Key { get; internal set; }
        public int Index { get; }
        public ColumnsCollection Columns { get; }
        internal DataTable Table { get; set; }
        internal DataRelation Relation { get; set; }

        /// <summary>Adds a data row to the band's table, under the active parent for a child band, and activates it.</summary>
        public UltraGridRow AddNew()
        {
            grid.UpdateData();
            DataRow dr = Table.NewRow();
            if (Relation != null)
            {
                UltraGridRow parent = grid.ActiveRow?.Band == this ? grid.ActiveRow.ParentRow : grid.ActiveRow;
                if (parent == null) throw new InvalidOperationException("No active parent row to add a child row under.");
                for (int i = 0; i < Relation.ChildColumns.Length; i++) dr[Relation.ChildColumns[i]] = parent.DataRow[Relation.ParentColumns[i]];
            }
            Table.Rows.Add(dr);
            UltraGridRow row = grid.AllRows.First(r => r.DataRow == dr);
            grid.ActiveRow = row;
            return row;
        }

        /// <summary>
        /// The rowType argument is ignored in this stub, which returns every row of the band;
        /// Infragistics returns only the rows of the requested type.
        /// </summary>
        public IEnumerable GetRowEnumerator(GridRowType rowType)
        {
            return grid.AllRows.Where(r => r.Band == this).ToList();
        }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private List<UltraGridColumn> columns = new List<UltraGridColumn>();
        private readonly Dictionary<string, UltraGridColumn> byKey = new Dictionary<string, UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band) { this.band = band; }

        public int Count => columns.Count;
        public UltraGridColumn this[int index] => columns[index];

        /// <summary>The column of that key; one not yet bound is kept and bound by key later.</summary>
        public UltraGridColumn this[string key]
        {
            // An unknown key makes and keeps a new column here, unlike Infragistics, which throws
            // on a key that is not in the collection.
            get
            {
                if (!byKey.TryGetValue(key, out UltraGridColumn column))
                {
                    byKey[key] = column = new UltraGridColumn(band, key);
                    columns.Add(column);
                }
                return column;
            }
        }

        internal void Order(IEnumerable<string> keys)
        {
            columns = keys.Select(k => this[k]).ToList();
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridColumn
    {
        internal UltraGridColumn(UltraGridBand band, string key)
        {
            Band = band;
            Key = key;
        }

        public UltraGridBand Band { get; }
        public string Key { get; }
        public ColumnHeader Header { get; } = new ColumnHeader();
        public int Width { get; set; } = 80;
        public bool Hidden { get; set; }
        public Activation CellActivation { get; set; } = Activation.AllowEdit;
        public Appearance CellAppearance { get; set; } = new Appearance();
        public ValueList ValueList { get; set; }
        public ColumnStyle Style { get; set; }
        public Control EditorComponent { get; set; }

        public override string ToString() => Key;
    }

    public class ColumnHeader
    {
        public string Caption { get; set; }
        public bool Fixed { get; set; }
    }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }

        private List<UltraGridRow> Top => grid.AllRows.Where(r => r.ParentRow == null).ToList();

        public int Count => Top.Count;
        public UltraGridRow this[int index] => Top[index];

        /// <summary>Shows the row at that index among the band 0 rows.</summary>
        public void Move(UltraGridRow row, int index)
        {
            List<UltraGridRow> top = Top;
            grid.MoveRow(row, index < top.Count ? grid.AllRows.IndexOf(top[index]) : grid.AllRows.Count);
        }

        public IEnumerator<UltraGridRow> GetEnumerator() => Top.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal UltraGridRow(UltraGrid grid, UltraGridBand band)
        {
            this.grid = grid;
            Band = band;
            Cells = new CellsCollection(this);
        }

        public UltraGridBand Band { get; }
        public UltraGridRow ParentRow { get; internal set; }
        public object ListObject { get; internal set; }
        public CellsCollection Cells { get; }
        internal UltraGrid Grid => grid;
        internal DataRow DataRow => ((DataRowView)ListObject).Row;

        /// <summary>The row's index among its siblings.</summary>
        public int Index => grid.AllRows.Where(r => r.ParentRow == ParentRow && r.Band == Band).ToList().IndexOf(this);

        /// <summary>Child rows are always shown under their parent.</summary>
        public void ExpandAll() { }

        internal UltraGridCell Cell(UltraGridColumn column)
        {
            if (!cells.TryGetValue(column, out UltraGridCell cell)) cells[column] = cell = new UltraGridCell(this, column);
            return cell;
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[string key] => row.Cell(row.Band.Columns[key]);
        public UltraGridCell this[int index] => row.Cell(row.Band.Columns[index]);
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row;
            Column = column;
        }

        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }

        public object Value
        {
            get => Row.DataRow[Column.Key];
            set
            {
                object old = Row.DataRow[Column.Key];
                Row.DataRow[Column.Key] = value ?? DBNull.Value;
                Row.Grid.RefreshRow(Row);
                if (!Equals(old, Row.DataRow[Column.Key])) Row.Grid.RaiseAfterCellUpdate(this);
            }
        }

        public void Activate()
        {
            Row.Grid.ActivateCell(this);
        }
    }
}
