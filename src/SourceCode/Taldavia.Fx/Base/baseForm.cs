/*
 * Base for screen forms. It keeps the screen-info row passed to InitHisInfoParameter and reads
 * that row's columns, plus the key=value pairs in its scrparameter column, returning "" for
 * anything missing. The protected fields hold request state for subclasses.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Taldavia.Fx.CORE;

namespace Taldavia.Fx.Base
{
    /// <summary>
    /// 화면 기본 폼 : 화면정보(폼정보 행)와 서버 요청에 쓰는 공통 변수
    /// </summary>
    public class baseForm : Form
    {
        protected string ClassName;
        protected Hashtable htParam;
        protected DsRequest dsReq;
        protected DsResponse dsRes;
        protected DialogResult dig;
        protected string strCodeFlag;
        protected string strUseYn;
        protected string strSortTab;
        protected DataTable dtCodeFlagAll;
        private DataRow drFormInfo;

        public baseForm()
        {
            ClassName = GetType().FullName;
        }

        /// <summary>화면정보 행 보관</summary>
        protected void InitHisInfoParameter(DataRow drInfo)
        {
            drFormInfo = drInfo;
        }

        /// <summary>화면정보 컬럼값, 없으면 ""</summary>
        protected string TFGetFormInfo(string key)
        {
            // The result is "" before InitHisInfoParameter is called or when the column is absent.
            // A DBNull value also gives "" through ToString.
            return drFormInfo != null && drFormInfo.Table.Columns.Contains(key) ? drFormInfo[key].ToString() : "";
        }

        /// <summary>화면 파라메터(scrparameter, "키=값;키=값")의 값, 없으면 ""</summary>
        protected string TFGetScrParameterKey(string key)
        {
            foreach (string pair in TFGetFormInfo("scrparameter").Split(';'))
            {
                // Splitting only at the first '=' keeps any later '=' in the value, so "a=x=y"
                // gives "x=y" for key "a". Pieces without '=' are skipped, and the first matching
                // key wins.
                string[] kv = pair.Split(new[] { '=' }, 2);
                if (kv.Length == 2 && kv[0].Trim() == key) return kv[1].Trim();
            }
            return "";
        }
    }
}
