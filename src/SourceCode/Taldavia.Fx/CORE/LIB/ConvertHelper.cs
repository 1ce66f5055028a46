/*
 * Parses yyyyMMdd text into dates and splits one DataTable into a master table and a detail table,
 * joined by a named relation in a new DataSet.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;

namespace Taldavia.Fx.CORE.LIB
{
    /// <summary>변환 도우미</summary>
    public static class ConvertHelper
    {
        /// <summary>"yyyyMMdd" 문자열을 일자로</summary>
        public static DateTime ConvertStringToDateTime(string strDate)
        {
            // Throws FormatException unless the text matches exactly, so "20230601" gives 1 June
            // 2023 but "2023-06-01" fails.
            return DateTime.ParseExact(strDate, "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 테이블을 Master/Detail 조건과 정렬로 나눠 두 테이블로 만들고, 관계(Master컬럼 → Detail컬럼)로 잇는다.
        /// </summary>
        public static DataSet ConvertDataTableToHierarchyDataSet(string strRelName, DataTable dt, Hashtable htFilter, Hashtable htSort, Hashtable htColumn)
        {
            DataSet ds = new DataSet();
            // Any of the hashtable keys may be missing; a null filter keeps every current row, and
            // a null sort keeps table order.
            DataTable dtMaster = SelectTable(dt, htFilter["MasterFilterExpression"], htSort["MasterOrderByExpression"], "Master");
            DataTable dtDetail = SelectTable(dt, htFilter["DetailFilterExpression"], htSort["DetailOrderByExpression"], "Detail");
            ds.Tables.Add(dtMaster);
            ds.Tables.Add(dtDetail);
            // The relation is created without constraints, so detail rows whose key has no master
            // row are allowed; both column names must exist in the copied tables.
            ds.Relations.Add(strRelName, dtMaster.Columns[htColumn["MasterColumnName"].ToString()], dtDetail.Columns[htColumn["DetailColumnName"].ToString()], false);
            return ds;
        }

        private static DataTable SelectTable(DataTable dt, object filter, object sort, string name)
        {
            DataTable dtRet = new DataView(dt, filter as string, sort as string, DataViewRowState.CurrentRows).ToTable(name);
            dtRet.AcceptChanges();
            return dtRet;
        }
    }
}
