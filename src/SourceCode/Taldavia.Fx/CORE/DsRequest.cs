/*
 * Builds a request DataSet named DsRequest, posts it as schema-bearing XML to ServerUrl, and wraps
 * the DataSet it reads back in a DsResponse. The request holds a one-row header table (api id,
 * command id, class name, bulk type, session user id) and a param table with one row per
 * hashtable. SelectCommand sends htParam as the single row, and ModifyCommand sends every
 * hashtable in lhtParam. Set the public fields before calling either one. A WebException or
 * IOException comes back as a DsResponse with code "-1" and the exception message, while any other
 * exception propagates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using Taldavia.Fx.CORE.LIB.Global;
using Taldavia.Fx.Enum;

namespace Taldavia.Fx.CORE
{
    /// <summary>
    /// 어플리케이션 서버 요청 : 헤더(header)와 파라메터(param) 테이블을 DataSet XML로 보낸다.
    /// </summary>
    public class DsRequest
    {
        /// <summary>어플리케이션 서버 주소(App.config의 ServerUrl)</summary>
        public static string ServerUrl = ConfigurationManager.AppSettings["ServerUrl"];

        public string ClassName;
        public string ApiId;
        public string commandId;
        public Hashtable htParam;
        public List<Hashtable> lhtParam;
        public CommandBulkType commandBulkType = CommandBulkType.None;

        public DsRequest(string className)
        {
            ClassName = className;
        }

        public DsResponse SelectCommand()
        {
            // A null htParam sends a param table with no columns and no rows.
            return Execute(htParam == null ? new List<Hashtable>() : new List<Hashtable> { htParam });
        }

        public DsResponse ModifyCommand()
        {
            return Execute(lhtParam ?? new List<Hashtable>());
        }

        private DsResponse Execute(List<Hashtable> lht)
        {
            DataSet ds = new DataSet("DsRequest");
            DataTable dtHeader = ds.Tables.Add("header");
            foreach (string col in new[] { "apiid", "commandid", "classname", "bulktype", "userid" }) dtHeader.Columns.Add(col);
            dtHeader.Rows.Add(ApiId, commandId, ClassName, commandBulkType.ToString(), TaldaviaInfo.session.userid);

            DataTable dtParam = ds.Tables.Add("param");
            foreach (Hashtable ht in lht)
            {
                DataRow dr = dtParam.NewRow();
                foreach (DictionaryEntry de in ht)
                {
                    string key = de.Key.ToString();
                    // Columns are added as keys are first met, so hashtables with different keys
                    // share one table, and rows added earlier hold DBNull in columns added later.
                    if (!dtParam.Columns.Contains(key)) dtParam.Columns.Add(key);
                    // Every value is sent as its string form, so 20 goes as "20" and a DateTime
                    // goes in the current culture's text; null and DBNull stay DBNull.
                    dr[key] = de.Value == null || de.Value is DBNull ? (object)DBNull.Value : de.Value.ToString();
                }
                dtParam.Rows.Add(dr);
            }

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(ServerUrl);
                req.Method = "POST";
                req.ContentType = "text/xml; charset=utf-8";
                // WriteSchema lets the reader rebuild the tables, columns and types, not just the
                // values.
                using (Stream s = req.GetRequestStream()) ds.WriteXml(s, XmlWriteMode.WriteSchema);

                DataSet dsRet = new DataSet();
                using (WebResponse res = req.GetResponse())
                using (Stream s = res.GetResponseStream()) dsRet.ReadXml(s, XmlReadMode.ReadSchema);
                dsRet.AcceptChanges();
                return new DsResponse(dsRet);
            }
            catch (Exception ex) when (ex is WebException || ex is IOException)
            {
                (ex as WebException)?.Response?.Close();
                return new DsResponse("-1", ex.Message);
            }
        }
    }
}
