/*
 * Fetches common-code rows from the server and turns value/name pairs into Hashtables for combo
 * boxes. The pairs come either from two comma-separated lists or from the fetched rows of one code
 * flag. Either way, one extra "value,name" entry can be added.
 */
using System;
using System.Collections;
using System.Data;
using Taldavia.Fx.CORE;

namespace Taldavia.Common.Biz
{
    /// <summary>공통코드 콤보 : 값과 명칭의 Hashtable</summary>
    public static class CmmnCombo_Biz
    {
        /// <summary>공통코드 한방쿼리조회 : 코드구분(쉼표로 여럿), 사용여부, 정렬</summary>
        public static DataTable GetInitData(string strCodeFlag, string strUseYn, string strSortTab)
        {
            DsRequest dsReq = new DsRequest(typeof(CmmnCombo_Biz).FullName);
            dsReq.ApiId = "cmmn.combo.service.ICmmnComboService:getCommonCode";
            dsReq.commandId = "getCommonCode";
            dsReq.htParam = new Hashtable { { "codeflag", strCodeFlag }, { "useyn", strUseYn }, { "sorttab", strSortTab } };
            DsResponse dsRes = dsReq.SelectCommand();
            // A failed request throws here, so callers get an exception rather than an empty
            // table.
            if (dsRes.strResultCode != "0") throw new InvalidOperationException(dsRes.strMessage);
            return dsRes.DtFirstResult;
        }

        /// <summary>값 목록과 명칭 목록(쉼표 구분)에 추가 항목("값,명칭")을 더한다</summary>
        public static Hashtable GetCommonCombo(string strValues, string strTexts, string strAddItem)
        {
            string[] values = strValues.Split(',');
            string[] texts = strTexts.Split(',');
            Hashtable ht = new Hashtable();
            // Pairs are matched by position, so "1,2" with "A,B" gives 1→A and 2→B. A repeated
            // value keeps its later text, and having fewer texts than values throws
            // IndexOutOfRangeException.
            for (int i = 0; i < values.Length; i++) ht[values[i]] = texts[i];
            return AddItem(ht, strAddItem);
        }

        /// <summary>공통코드 중 해당 코드구분의 행으로 "값컬럼,명칭컬럼"을 만들고 추가 항목을 더한다</summary>
        public static Hashtable GetCommonCombo(DataTable dtCode, string strCodeFlag, string strColumns, string strAddItem)
        {
            string[] cols = strColumns.Split(',');
            Hashtable ht = new Hashtable();
            foreach (DataRow dr in dtCode.Rows)
            {
                // dtCode must have a codeflag column and both named columns, or the indexer
                // throws. strColumns without a comma fails at cols[1].
                if (dr["codeflag"].ToString() == strCodeFlag) ht[dr[cols[0]].ToString()] = dr[cols[1]].ToString();
            }
            return AddItem(ht, strAddItem);
        }

        private static Hashtable AddItem(Hashtable ht, string strAddItem)
        {
            if (string.IsNullOrEmpty(strAddItem)) return ht;
            string[] item = strAddItem.Split(',');
            // An item without a comma uses its text as both value and name, so "ALL" gives
            // ALL→ALL. An existing key is overwritten.
            ht[item[0]] = item.Length > 1 ? item[1] : item[0];
            return ht;
        }
    }
}
