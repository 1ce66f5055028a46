/*
 * Holds a server reply's result code, message and first result table. It is built either from a
 * code and message directly, or from a DataSet whose "result" table's first row supplies code and
 * message and whose second table, if any, becomes DtFirstResult.
 */
using System.Data;

namespace Taldavia.Fx.CORE
{
    /// <summary>
    /// 어플리케이션 서버 응답 : result 테이블(code, message)과 첫번째 결과 테이블
    /// </summary>
    public class DsResponse
    {
        public string strResultCode;
        public string strMessage;
        public DataTable DtFirstResult;

        public int dtRowCount
        {
            get { return DtFirstResult == null ? 0 : DtFirstResult.Rows.Count; }
        }

        public DsResponse(string resultCode, string message)
        {
            strResultCode = resultCode;
            strMessage = message;
        }

        public DsResponse(DataSet ds) : this(ds.Tables["result"].Rows[0]["code"].ToString(), ds.Tables["result"].Rows[0]["message"].ToString())
        {
            if (ds.Tables.Count > 1) DtFirstResult = ds.Tables[1];
        }
    }
}
