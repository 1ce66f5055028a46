// Stand-in for Infragistics.Win.UltraWinGrid (commercial Infragistics NetAdvantage, not served here):
// an UltraGrid on a DataGridView in virtual mode. A DataTable binds one band; a DataSet binds its first
// table as band 0 and the rows of its first relation as the child band, shown under their parent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, NoEdit }
    public enum ColumnStyle { Default, Date }
    public enum GridRowType { DataRow }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Deferred, Immediate }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }

    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; }
    }

    public class UltraGrid : DataGridView
    {
        private const int ButtonWidth = 20;
        private static readonly string[] DateFormats = { "yyyyMMdd", "yyyy-MM-dd", "yyyy.MM.dd", "yyyy/MM/dd" };
        private object dataSource;
        private readonly List<DataTable> boundTables = new List<DataTable>();
        private readonly Dictionary<DataRow, UltraGridRow> rowMap = new Dictionary<DataRow, UltraGridRow>();
        private List<UltraGridRow> flat = new List<UltraGridRow>();
        private UltraGridRow activeRow;
        private bool syncing;
        private readonly ComboBox valueListEditor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
        private UltraGridCell valueListCell;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            MultiSelect = false;
            EditMode = DataGridViewEditMode.EditOnEnter;
            BackgroundColor = SystemColors.Window;
            Controls.Add(valueListEditor);
            valueListEditor.SelectionChangeCommitted += (s, e) =>
            {
                UltraGridCell cell = valueListCell;
                HideValueList();
                CommitUserValue(cell, ((ValueListItem)valueListEditor.SelectedItem).DataValue);
            };
            valueListEditor.Leave += (s, e) => HideValueList();
        }

        public UltraGridLayout DisplayLayout { get; }

        /// <summary>The rows of band 0.</summary>
        public new RowsCollection Rows { get; }

        public event InitializeRowEventHandler InitializeRow;
        public event EventHandler AfterRowActivate;
        public event CellEventHandler AfterCellUpdate;

        internal List<UltraGridRow> AllRows => flat;

        public new object DataSource
        {
            get => dataSource;
            set
            {
                EndEdit();
                foreach (DataTable t in boundTables) { t.RowChanged -= Table_RowChanged; t.RowDeleted -= Table_RowChanged; }
                boundTables.Clear();
                rowMap.Clear();
                activeRow = null;
                dataSource = value;

                UltraGridBand band0 = DisplayLayout.Bands[0];
                DataTable dt = value as DataTable ?? (value as DataSet)?.Tables[0];
                DataRelation rel = dt?.ChildRelations.Count > 0 ? dt.ChildRelations[0] : null;
                DisplayLayout.Bands.Bind(band0, dt, null);
                if (rel != null) DisplayLayout.Bands.Bind(DisplayLayout.Bands.GetOrAdd(rel.RelationName), rel.ChildTable, rel);
                else DisplayLayout.Bands.TrimTo(1);
                foreach (UltraGridBand band in DisplayLayout.Bands)
                {
                    if (band.Table == null) continue;
                    boundTables.Add(band.Table);
                    band.Table.RowChanged += Table_RowChanged;
                    band.Table.RowDeleted += Table_RowChanged;
                }

                BuildColumns();
                BuildRows();
                foreach (UltraGridRow row in flat.ToList()) InitializeRow?.Invoke(this, new InitializeRowEventArgs(row));
                if (flat.Count > 0) ActiveRow = flat[0];
            }
        }

        public UltraGridRow ActiveRow
        {
            get => activeRow;
            set
            {
                if (activeRow == value) return;
                activeRow = value;
                ShowCurrent(value, null);
                if (value != null) AfterRowActivate?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Commits the edit in progress to the data source.</summary>
        public void UpdateData()
        {
            EndEdit();
        }

        internal void ActivateCell(UltraGridCell cell)
        {
            ActiveRow = cell.Row;
            ShowCurrent(cell.Row, cell.Column.Key);
        }

        internal void RefreshRow(UltraGridRow row)
        {
            int i = flat.IndexOf(row);
            if (i >= 0) InvalidateRow(i);
        }

        internal void MoveRow(UltraGridRow row, int index)
        {
            flat.Remove(row);
            flat.Insert(Math.Max(0, Math.Min(index, flat.Count)), row);
            ShowCurrent(activeRow, null);
            Invalidate();
        }

        private void ShowCurrent(UltraGridRow row, string key)
        {
            int r = row == null ? -1 : flat.IndexOf(row);
            DataGridViewColumn col = key == null ? null : Columns[key];
            if (col == null || !col.Visible) col = CurrentCell != null ? Columns[CurrentCell.ColumnIndex] : Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            syncing = true;
            try { CurrentCell = r < 0 || col == null ? null : base.Rows[r].Cells[col.Index]; }
            finally { syncing = false; }
        }

        private void BuildColumns()
        {
            Columns.Clear();
            foreach (UltraGridColumn c in DisplayLayout.Bands[0].Columns)
            {
                DataGridViewColumn col = new DataGridViewTextBoxColumn();
                col.Name = c.Key;
                col.HeaderText = c.Header.Caption ?? c.Key;
                col.Visible = !c.Hidden && c.Width != 0;
                if (c.Width > 0) col.Width = c.Width;
                // Header clicks never sort in this stub. UltraGrid sorts on a header click when
                // its HeaderClickAction is SortSingle or SortMulti.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                Columns.Add(col);
                col.Frozen = c.Header.Fixed;
            }
        }

        private void BuildRows()
        {
            var rows = new List<UltraGridRow>();
            UltraGridBand band0 = DisplayLayout.Bands[0];
            if (band0.Table != null)
            {
                foreach (DataRowView drv in new DataView(band0.Table))
                {
                    UltraGridRow row = Row(drv, band0, null);
                    rows.Add(row);
                    if (DisplayLayout.Bands.Count < 2) continue;
                    UltraGridBand band1 = DisplayLayout.Bands[1];
                    // Child rows are always listed right after their parent, with no expansion
                    // indicator. In UltraGrid, child rows sit under a parent row that the user can
                    // expand or collapse.
                    foreach (DataRowView child in drv.CreateChildView(band1.Relation)) rows.Add(Row(child, band1, row));
                }
            }
            var shown = new HashSet<DataRow>(rows.Select(r => r.DataRow));
            foreach (DataRow gone in rowMap.Keys.Where(k => !shown.Contains(k)).ToList()) rowMap.Remove(gone);

            int oldIndex = flat.IndexOf(activeRow);
            syncing = true;
            try
            {
                EndEdit();
                flat = rows;
                RowCount = rows.Count;
                Invalidate();
            }
            finally { syncing = false; }
            if (activeRow != null && !flat.Contains(activeRow))
            {
                activeRow = null;
                if (flat.Count > 0) ActiveRow = flat[Math.Min(oldIndex, flat.Count - 1)];
            }
            else ShowCurrent(activeRow, null);
        }

        private UltraGridRow Row(DataRowView drv, UltraGridBand band, UltraGridRow parent)
        {
            if (!rowMap.TryGetValue(drv.Row, out UltraGridRow row)) rowMap[drv.Row] = row = new UltraGridRow(this, band);
            row.ListObject = drv;
            row.ParentRow = parent;
            return row;
        }

        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // A changed value only repaints here. UltraGrid raises InitializeRow again for a row
            // whose cell values change, so row-styling handlers do not rerun in this stub.
            if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Commit)
            {
                Invalidate();
                return;
            }
            BuildRows();
            if (e.Action == DataRowAction.Add && rowMap.TryGetValue(e.Row, out UltraGridRow added))
                InitializeRow?.Invoke(this, new InitializeRowEventArgs(added));
        }

        private UltraGridColumn BandColumn(int rowIndex, int columnIndex)
        {
            return flat[rowIndex].Band.Columns[Columns[columnIndex].Name];
        }

        private static string ValueText(UltraGridColumn column, object value)
        {
            return column.Style == ColumnStyle.Date && TryParseDate(value, out DateTime date) ? date.ToString("yyyyMMdd") : Convert.ToString(value);
        }

        private static bool TryParseDate(object value, out DateTime date)
        {
            date = DateTime.MinValue;
            if (value is DateTime d) { date = d; return true; }
            string s = value as string;
            return !string.IsNullOrEmpty(s) && (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) || DateTime.TryParse(s, out date));
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (syncing) return;
            UltraGridRow row = CurrentCell == null || CurrentCell.RowIndex >= flat.Count ? null : flat[CurrentCell.RowIndex];
            if (row != null && row != activeRow)
            {
                activeRow = row;
                AfterRowActivate?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            if (e.RowIndex >= flat.Count) return;
            DataRow dr = flat[e.RowIndex].DataRow;
            string key = Columns[e.ColumnIndex].Name;
            e.Value = dr.RowState != DataRowState.Detached && dr.Table.Columns.Contains(key) ? dr[key] : null;
        }

        protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValuePushed(e);
            CommitUserValue(flat[e.RowIndex].Cells[Columns[e.ColumnIndex].Name], e.Value);
        }

        /// <summary>A user's committed edit that changes the value goes into the cell.</summary>
        private void CommitUserValue(UltraGridCell cell, object value)
        {
            if (ValueText(cell.Column, cell.Value) == ValueText(cell.Column, value)) return;
            try
            {
                cell.Value = value;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>After a cell's value changes, by a user's edit or by code.</summary>
        internal void RaiseAfterCellUpdate(UltraGridCell cell) => AfterCellUpdate?.Invoke(this, new CellEventArgs(cell));

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            UltraGridColumn c = BandColumn(e.RowIndex, e.ColumnIndex);
            e.Cancel = c.CellActivation == Activation.NoEdit || c.ValueList != null || (c.EditorComponent is TextBox editor && editor.ReadOnly);
            base.OnCellBeginEdit(e);
            if (c.CellActivation == Activation.AllowEdit && c.ValueList != null) ShowValueList(flat[e.RowIndex].Cells[c.Key], e.ColumnIndex, e.RowIndex);
        }

        /// <summary>A value list cell is edited in a drop-down list of its texts over the cell.</summary>
        private void ShowValueList(UltraGridCell cell, int columnIndex, int rowIndex)
        {
            valueListCell = cell;
            valueListEditor.Items.Clear();
            valueListEditor.Items.AddRange(cell.Column.ValueList.ValueListItems.ToArray());
            valueListEditor.SelectedItem = cell.Column.ValueList.ValueListItems.FirstOrDefault(i => i.DataValue.ToString() == cell.Value.ToString());
            valueListEditor.Bounds = GetCellDisplayRectangle(columnIndex, rowIndex, false);
            valueListEditor.Visible = true;
            valueListEditor.Focus();
        }

        private void HideValueList()
        {
            valueListCell = null;
            valueListEditor.Visible = false;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.RowIndex >= flat.Count) return;
            UltraGridRow row = flat[e.RowIndex];
            UltraGridColumn c = BandColumn(e.RowIndex, e.ColumnIndex);
            HAlign align = c.CellAppearance.TextHAlign;
            e.CellStyle.Alignment = align == HAlign.Center ? DataGridViewContentAlignment.MiddleCenter
                : align == HAlign.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            // Parent rows get a fixed light blue back color whenever a child band exists.
            // UltraGrid applies no such color on its own.
            if (row.Band.Index == 0 && DisplayLayout.Bands.Count > 1) e.CellStyle.BackColor = Color.FromArgb(232, 240, 250);
            ValueListItem item = c.ValueList?.ValueListItems.FirstOrDefault(i => i.DataValue.ToString() == (e.Value ?? "").ToString());
            if (item != null)
            {
                e.Value = item.DisplayText;
                e.FormattingApplied = true;
            }
            if (c.Style == ColumnStyle.Date && TryParseDate(e.Value, out DateTime date))
            {
                // Date cells always show yyyy-MM-dd in this stub. In UltraGrid, the column's
                // Format property, or else the current culture, decides the shown text.
                e.Value = date.ToString("yyyy-MM-dd");
                e.FormattingApplied = true;
            }
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (IsCurrentCellInEditMode && BandColumn(e.RowIndex, e.ColumnIndex).Style == ColumnStyle.Date)
                e.Cancel = e.FormattedValue.ToString() != "" && !TryParseDate(e.FormattedValue, out _);
        }

        protected override void OnCellParsing(DataGridViewCellParsingEventArgs e)
        {
            base.OnCellParsing(e);
            if (BandColumn(e.RowIndex, e.ColumnIndex).Style != ColumnStyle.Date) return;
            e.Value = TryParseDate(e.Value, out DateTime date) ? (object)date : DBNull.Value;
            e.ParsingApplied = true;
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // Every data error is dropped silently here. UltraGrid reports a failed cell update
            // through its Error event and, when that is not handled, through a message dialog.
            e.ThrowException = false;
        }

        /// <summary>A column edited by a control with buttons shows its first button at the cell's right.</summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            UltraWinEditors.UltraTextEditor editor = e.RowIndex < 0 || e.RowIndex >= flat.Count ? null : ButtonEditor(e.RowIndex, e.ColumnIndex);
            if (editor == null) return;
            // Only the first button in ButtonsRight is drawn, and only it can be clicked. An
            // UltraTextEditor used as a column editor shows every button in that collection.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            Rectangle b = new Rectangle(e.CellBounds.Right - ButtonWidth - 1, e.CellBounds.Top + 1, ButtonWidth, e.CellBounds.Height - 3);
            ControlPaint.DrawButton(e.Graphics, b, ButtonState.Flat);
            TextRenderer.DrawText(e.Graphics, editor.ButtonsRight[0].Text, Font, b, ForeColor);
            e.Handled = true;
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.Button != MouseButtons.Left) return;
            UltraWinEditors.UltraTextEditor editor = ButtonEditor(e.RowIndex, e.ColumnIndex);
            if (editor != null && e.X >= GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Width - ButtonWidth - 1)
                editor.PerformEditorButtonClick(editor.ButtonsRight[0]);
        }

        /// <summary>The editor with buttons that edits the cell's column, or null.</summary>
        private UltraWinEditors.UltraTextEditor ButtonEditor(int rowIndex, int columnIndex)
        {
            return BandColumn(rowIndex, columnIndex).EditorComponent is UltraWinEditors.UltraTextEditor editor && editor.ButtonsRight.Count > 0 ? editor : null;
        }

        internal object CellAt(Point point)
        {
            HitTestInfo hit = HitTest(point.X, point.Y);
            return hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex < flat.Count ? flat[hit.RowIndex].Cells[Columns[hit.ColumnIndex].Name] : null;
        }
    }
}
