/*
 * Sets grid display options, empties a grid while keeping its columns, and turns changed DataRows
 * into hashtables for a save request. Both GetChangedRowData variants map a row's change marker
 * through htQryInfo to a query id stored under "queryid". The first variant reads RowState and the
 * second reads the status column. htParamadd entries are added last, so they override row columns
 * of the same name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Taldavia.Fx.Enum;

namespace Taldavia.Fx.CORE.LIB
{
    /// <summary>그리드 도우미</summary>
    public static class UltraGridHelper
    {
        /// <summary>그리드 형식 : 스크롤바와 행 선택기 표시</summary>
        public static void SetGridFormat(UltraGrid grid, UltraGridType gridType, Scrollbars scrollbars, bool bRowSelectors)
        {
            grid.DisplayLayout.Scrollbars = scrollbars;
            grid.DisplayLayout.Override.RowSelectors = bRowSelectors ? DefaultableBoolean.True : DefaultableBoolean.False;
        }

        /// <summary>그리드를 비운다 : 같은 구조의 빈 데이터, 바인딩 전이면 밴드 컬럼으로 만든 빈 테이블</summary>
        public static void InitGridControl(UltraGrid grid)
        {
            if (grid.DataSource is DataSet ds)
            {
                // A bound DataSet is replaced by a copy of its schema with no rows.
                grid.DataSource = ds.Clone();
                return;
            }
            DataTable dt = (grid.DataSource as DataTable)?.Clone();
            // If no DataSet or DataTable is bound, a string-typed table is built from the first
            // band's column keys.
            if (dt == null)
            {
                dt = new DataTable();
                foreach (UltraGridColumn col in grid.DisplayLayout.Bands[0].Columns) dt.Columns.Add(col.Key);
            }
            grid.DataSource = dt;
        }

        /// <summary>변경된 행(RowState가 htQryInfo의 키인 행), 모든 테이블에서</summary>
        public static List<Hashtable> GetChangedRowData(DataSet ds, Hashtable htQryInfo, Hashtable htParamadd)
        {
            List<Hashtable> list = new List<Hashtable>();
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string state = dr.RowState.ToString();
                    // Rows whose state is not a key are skipped; for example, with keys "Added"
                    // and "Modified", deleted and unchanged rows are not sent.
                    if (htQryInfo.ContainsKey(state)) list.Add(RowToHashtable(dr, htQryInfo[state], htParamadd, null));
                }
            }
            return list;
        }

        /// <summary>상태 컬럼(status)이 htQryInfo의 키인 행, 추가 파라메터를 더하고 일자 컬럼은 형식대로</summary>
        public static List<Hashtable> GetChangedRowData2(DataTable dt, Hashtable htQryInfo, Hashtable htParamadd, Hashtable htDateFormat)
        {
            List<Hashtable> list = new List<Hashtable>();
            foreach (DataRow dr in dt.Rows)
            {
                // A deleted row can only be read through its original version, so status is read
                // from there; the table must have a status column.
                string status = dr["status", Version(dr)].ToString();
                if (htQryInfo.ContainsKey(status)) list.Add(RowToHashtable(dr, htQryInfo[status], htParamadd, htDateFormat));
            }
            return list;
        }

        private static DataRowVersion Version(DataRow dr)
        {
            return dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
        }

        private static Hashtable RowToHashtable(DataRow dr, object queryId, Hashtable htParamadd, Hashtable htDateFormat)
        {
            Hashtable ht = new Hashtable();
            foreach (DataColumn col in dr.Table.Columns) ht[col.ColumnName] = dr[col, Version(dr)];
            if (htDateFormat != null)
            {
                foreach (DictionaryEntry de in htDateFormat)
                {
                    object value = ht[de.Key];
                    string format = de.Value.ToString();
                    // A DateTime is formatted, and a string already in the format is left as it
                    // is. Any other string that parses is reformatted, so with yyyyMMdd
                    // "2021-03-01" becomes "20210301"; text that does not parse stays unchanged.
                    if (value is DateTime date || (value is string s && !DateTime.TryParseExact(s, format, null, System.Globalization.DateTimeStyles.None, out date) && DateTime.TryParse(s, out date)))
                        ht[de.Key] = date.ToString(format);
                }
            }
            // This is set after the row columns, so it replaces any column named queryid.
            ht["queryid"] = queryId;
            if (htParamadd != null) foreach (DictionaryEntry de in htParamadd) ht[de.Key] = de.Value;
            return ht;
        }
    }
}
