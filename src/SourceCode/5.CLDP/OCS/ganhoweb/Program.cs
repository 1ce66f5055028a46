/*
 * Starts the WinForms app directly on the ganhoweb screen. Instead of a login, it reads the user
 * ID, screen name and screen parameter from the App.config appSettings.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using Taldavia.Fx.CORE.LIB.Global;

namespace GALNEREX.OCS.ganhoweb
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateScreen());
        }

        /// <summary>
        /// 설정(App.config)의 사용자 ID로 로그인하고(로그인 대신), 화면정보 행을 만들어 화면을 연다.
        /// </summary>
        public static ONM_GHHMYSGwanRi CreateScreen()
        {
            // A missing UserId key makes AppSettings return null, which leaves the session user ID
            // null.
            TaldaviaInfo.session.userid = ConfigurationManager.AppSettings["UserId"];

            DataTable dtFormInfo = new DataTable("FormInfo");
            dtFormInfo.Columns.Add("rescnamekor");
            dtFormInfo.Columns.Add("scrparameter");
            // The row carries the configured screen name and the raw "key=value;..." parameter
            // string under the column names that the screen reads back.
            DataRow drFormInfo = dtFormInfo.Rows.Add(ConfigurationManager.AppSettings["rescnamekor"], ConfigurationManager.AppSettings["scrparameter"]);
            return new ONM_GHHMYSGwanRi(drFormInfo);
        }
    }
}
