// Stand-in for the hospital application server (the real one can't be had).
// Speaks the DsRequest/DsResponse protocol (DataSet XML over HTTP POST) on loopback;
// data comes from seed.xml and changes live only in memory while it runs.
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace AppServer
{
    public class Server
    {
        public DataSet Data { get; private set; }
        readonly object gate = new object();
        HttpListener listener;

        public Server(string seedPath)
        {
            var ds = new DataSet();
            ds.ReadXml(seedPath, XmlReadMode.ReadSchema);
            ds.AcceptChanges();
            Data = ds;
        }

        public void Start(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start(listener);
        }

        public void Stop()
        {
            var l = listener;
            listener = null;
            if (l != null) l.Close();
        }

        void Loop(object o)
        {
            var l = (HttpListener)o;
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); } catch { return; }
                lock (gate) Serve(ctx);
            }
        }

        void Serve(HttpListenerContext ctx)
        {
            DataSet res;
            try
            {
                var req = new DataSet();
                req.ReadXml(ctx.Request.InputStream, XmlReadMode.ReadSchema);
                res = Handle(req);
            }
            catch (Exception ex) { res = Result("-1", ex.Message); }
            try
            {
                var ms = new MemoryStream();
                res.WriteXml(ms, XmlWriteMode.WriteSchema);
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = ms.Length;
                ctx.Response.OutputStream.Write(ms.ToArray(), 0, (int)ms.Length);
                ctx.Response.Close();
            }
            catch { }
        }

        // One request DataSet (header + param) in, one response DataSet out.
        public DataSet Handle(DataSet req)
        {
            DataRow h = req.Tables["header"].Rows[0];
            string cmd = Value(h, "commandid"), user = Value(h, "userid");
            DataTable pt = req.Tables["param"];
            DataRow p = pt != null && pt.Rows.Count > 0 ? pt.Rows[0] : null;
            switch (cmd)
            {
                case "getCommonCode": return CommonCode(p);
                case "getGHHMList": return ItemList(p);
                case "getGHYSList": return ElementList(p);
                case "setGHHMList": return Save(pt, user, SetItem);
                case "setGHYSList": return Save(pt, user, SetElement);
                case "UserCodeHelp": return Help(p, "users", "userid", "username", "userid");
                case "DeptCodeHelp": return Help(p, "depts", "deptcd", "deptnm", "deptcd");
                case "OPI_CSuGaJoHoiHelp": return Help(p, "sugas", "calcscorcd", "hngnm", "calcscorcd");
                case "OPR_TWBunSeokICD10SangByeongCodeHelp":
                    return Help(p, "icd10", "code", "name1", Value(p, "srtgbn") == "2" ? "name1" : "code");
                default: return Result("-1", "알 수 없는 commandid 입니다 : " + cmd);
            }
        }

        DataSet CommonCode(DataRow p)
        {
            var flags = Value(p, "codeflag").Split(',').Select(f => f.Trim()).ToList();
            string useyn = Value(p, "useyn");
            DataTable src = Data.Tables["commoncode"];
            var rows = src.Select("", "codeflag, bascode")
                .Where(r => flags.Contains(Value(r, "codeflag")) && (useyn == "" || Value(r, "useyn") == useyn));
            return Result("0", "", Shape(src, "codeflag,bascode,bascdnm,useyn", rows, null));
        }

        DataSet ItemList(DataRow p)
        {
            string flag = Value(p, "cond1");
            DataTable src = Data.Tables["items"], els = Data.Tables["elements"];
            var rows = src.Select("", "depth, refeseq, itemcd").Where(r => Value(r, "choirefeflag") == flag);
            return Result("0", "", Shape(src, "status,itemcd,itemnm,elmtcdflag,refeseq,remk,choirefeflag,upitemcd,lastupdtdt,lastupdtid,depth,elmtyn", rows,
                (n, r) => n["elmtyn"] = els.Rows.Cast<DataRow>().Any(e => Value(e, "itemcd") == Value(r, "itemcd")) ? "Y" : "N"));
        }

        DataSet ElementList(DataRow p)
        {
            string date = Value(p, "cond1"), item = Value(p, "cond2");
            DataTable src = Data.Tables["elements"];
            var rows = src.Select("", "refeseq, elmtcd").Where(r => Value(r, "itemcd") == item &&
                (date == "" || string.CompareOrdinal(Value(r, "fromdd"), date) <= 0 && string.CompareOrdinal(date, Value(r, "todd")) <= 0));
            return Result("0", "", Shape(src, "status,elmtcd,elmtnm,usecd1,usecd2,usecd3,usecd4,usecd5,refeseq,fromdd,todd,remk,elmtcdcp,lastupdtdt,lastupdtid,itemcd,fromddcp", rows,
                (n, r) => { n["elmtcdcp"] = r["elmtcd"]; n["fromddcp"] = r["fromdd"]; }));
        }

        DataSet Help(DataRow p, string table, string code, string name, string sort)
        {
            string txt = Value(p, "srhtxt");
            DataTable src = Data.Tables[table];
            var rows = src.Select("", sort).Where(r => txt == "" ||
                Value(r, code).IndexOf(txt, StringComparison.OrdinalIgnoreCase) >= 0 || Value(r, name).IndexOf(txt, StringComparison.OrdinalIgnoreCase) >= 0);
            return Result("0", "", Shape(src, code + "," + name, rows, null));
        }

        // set*: all-or-nothing on a copy, swapped in only when every row went through.
        DataSet Save(DataTable pt, string user, Action<DataSet, DataRow, string> apply)
        {
            DataSet ds = Data.Copy();
            if (pt != null) foreach (DataRow r in pt.Rows) apply(ds, r, user);
            ds.AcceptChanges();
            Data = ds;
            return Result("0", "정상적으로 처리되었습니다.");
        }

        void SetItem(DataSet ds, DataRow r, string user)
        {
            DataTable t = ds.Tables["items"];
            string flag = Value(r, "choirefeflag"), cd = Value(r, "itemcd");
            DataRow found = Find(t, x => Value(x, "choirefeflag") == flag && Value(x, "itemcd") == cd);
            Apply(t, r, user, Value(r, "status"), found, found, "이미 등록된 항목코드입니다 : " + cd, "항목코드를 찾을 수 없습니다 : " + cd);
        }

        void SetElement(DataSet ds, DataRow r, string user)
        {
            DataTable t = ds.Tables["elements"];
            string item = Value(r, "itemcd"), cd = Value(r, "elmtcd"), from = Value(r, "fromdd");
            DataRow dup = Find(t, x => Value(x, "itemcd") == item && Value(x, "elmtcd") == cd && Value(x, "fromdd") == from);
            DataRow old = Find(t, x => Value(x, "itemcd") == item && Value(x, "elmtcd") == Value(r, "elmtcdcp") && Value(x, "fromdd") == Value(r, "fromddcp"));
            Apply(t, r, user, Value(r, "status"), old, dup, "이미 등록된 요소입니다 : " + cd + " (" + from + ")",
                "요소를 찾을 수 없습니다 : " + Value(r, "elmtcdcp") + " (" + Value(r, "fromddcp") + ")");
        }

        // old = the stored row the request names (U/D), dup = a stored row already holding the new key.
        static void Apply(DataTable t, DataRow r, string user, string status, DataRow old, DataRow dup, string dupMsg, string missingMsg)
        {
            if (status == "I")
            {
                if (dup != null) throw new Exception(dupMsg);
                DataRow n = t.NewRow();
                Write(n, r, user);
                t.Rows.Add(n);
                return;
            }
            if (status != "U" && status != "D") throw new Exception("알 수 없는 처리구분입니다 : " + status);
            if (old == null) throw new Exception(missingMsg);
            if (status == "D") t.Rows.Remove(old);
            else if (dup != null && dup != old) throw new Exception(dupMsg);
            else Write(old, r, user);
        }

        static void Write(DataRow dst, DataRow src, string user)
        {
            foreach (DataColumn c in dst.Table.Columns)
            {
                if (!src.Table.Columns.Contains(c.ColumnName)) continue;
                string v = Value(src, c.ColumnName);
                dst[c] = v == "" ? DBNull.Value : Convert.ChangeType(v, c.DataType, CultureInfo.InvariantCulture);
            }
            dst["lastupdtdt"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            dst["lastupdtid"] = user;
        }

        static DataRow Find(DataTable t, Func<DataRow, bool> match)
        {
            return t.Rows.Cast<DataRow>().FirstOrDefault(match);
        }

        // New "data" table with the given columns (stored type when the source has it, else string).
        static DataTable Shape(DataTable src, string cols, System.Collections.Generic.IEnumerable<DataRow> rows, Action<DataRow, DataRow> extra)
        {
            var t = new DataTable("data");
            foreach (string c in cols.Split(','))
                t.Columns.Add(c, src.Columns.Contains(c) ? src.Columns[c].DataType : typeof(string));
            foreach (DataRow r in rows)
            {
                DataRow n = t.NewRow();
                foreach (DataColumn c in t.Columns)
                    if (src.Columns.Contains(c.ColumnName)) n[c] = r[c.ColumnName];
                if (t.Columns.Contains("status")) n["status"] = "-";
                if (extra != null) extra(n, r);
                t.Rows.Add(n);
            }
            return t;
        }

        static DataSet Result(string code, string message, DataTable data = null)
        {
            var ds = new DataSet("DsResponse");
            DataTable t = ds.Tables.Add("result");
            t.Columns.Add("code");
            t.Columns.Add("message");
            t.Rows.Add(code, message);
            if (data != null) ds.Tables.Add(data);
            return ds;
        }

        // Missing column or DBNull reads as "".
        static string Value(DataRow r, string col)
        {
            return r == null || !r.Table.Columns.Contains(col) || r.IsNull(col) ? "" : r[col].ToString();
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Prefix"];
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            var server = new Server(seed);
            server.Start(prefix);
            Console.WriteLine("AppServer (stand-in) listening on " + prefix + " with " + seed);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
