/*
 * Shows a modal code lookup window. When it loads, and again on each search, it copies the
 * caller's common parameters, adds the trimmed search text as srhtxt, and asks the application
 * server for the list named by the popup name. It binds that reply's first result table to the
 * grid. Choosing a row by button, double-click or Enter stores its DataRow in SelectedRow and ends
 * the dialog with OK, which is what clsCommonPopUp.OpenPopUp checks before calling back. Closing
 * by button or Esc gives Cancel and leaves SelectedRow null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Taldavia.Fx.COMMON;
using Taldavia.Fx.CORE;

namespace GALNEREX.Common.clsLib
{
    /// <summary>
    /// 코드 조회창 : 조회창 이름(UserCodeHelp, DeptCodeHelp, OPI_CSuGaJoHoiHelp, OPR_TWBunSeokICD10SangByeongCodeHelp)의
    /// 목록을 서버에서 검색어(srhtxt)와 추가 파라메터로 조회하고, 고른 행을 돌려준다.
    /// </summary>
    public class CodeHelpPopUp : Form
    {
        private static readonly Dictionary<string, string> titles = new Dictionary<string, string>
        {
            { "UserCodeHelp", "사용자ID 조회" },
            { "DeptCodeHelp", "부서코드 조회" },
            { "OPI_CSuGaJoHoiHelp", "수가코드 조회" },
            { "OPR_TWBunSeokICD10SangByeongCodeHelp", "ICD10코드 조회" },
        };

        private readonly string strPopUpName;
        private readonly Hashtable htCommon;
        private readonly TextBox txtSrhTxt = new TextBox { Name = "txtSrhTxt", Width = 200 };
        private readonly DataGridView grdList = new DataGridView
        {
            Name = "grdList", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window,
        };

        public CodeHelpPopUp(string popUpName, Hashtable common, string srhCond)
        {
            strPopUpName = popUpName;
            htCommon = common;
            // An unknown popup name becomes the caption itself. For example, "DeptCodeHelp" shows
            // "부서코드 조회", while any name missing from titles shows that name.
            Text = titles.TryGetValue(popUpName, out string title) ? title : popUpName;
            Font = new Font("나눔고딕", 9F);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;

            Button btnSearch = new Button { Name = "btnSearch", Text = "조회" };
            Button btnSelect = new Button { Name = "btnSelect", Text = "선택" };
            // Setting DialogResult to Cancel ends the modal dialog without a click handler, and
            // CancelButton below makes Esc do the same.
            Button btnClose = new Button { Name = "btnClose", Text = "닫기", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel pnlSearch = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
            pnlSearch.Controls.AddRange(new Control[] { new Label { Text = "검색어", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, txtSrhTxt, btnSearch });
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4), FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.AddRange(new Control[] { btnClose, btnSelect });
            Controls.Add(grdList);
            Controls.Add(pnlSearch);
            Controls.Add(pnlButtons);
            // Enter in the search box runs a search. ProcessCmdKey turns Enter into choosing only
            // while the grid has focus.
            AcceptButton = btnSearch;
            CancelButton = btnClose;

            btnSearch.Click += (s, e) => Search();
            btnSelect.Click += (s, e) => Choose();
            // RowIndex is -1 when the header is double-clicked, and that must not choose a row.
            grdList.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Choose(); };

            // The caller's initial search text is placed here so that the first search in OnLoad
            // uses it.
            txtSrhTxt.Text = srhCond ?? "";
        }

        /// <summary>고른 행</summary>
        public DataRow SelectedRow { get; private set; }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            Search();
        }

        private void Search()
        {
            // Copying keeps srhtxt out of the caller's Hashtable, so repeated searches never alter
            // htCommon.
            Hashtable htParam = htCommon == null ? new Hashtable() : new Hashtable(htCommon);
            htParam["srhtxt"] = txtSrhTxt.Text.Trim();

            DsRequest dsReq = new DsRequest(GetType().FullName);
            // The service method is picked by the popup name, so each popup name needs a matching
            // server command.
            dsReq.ApiId = "cmmn.codehelp.service.ICodeHelpService:" + strPopUpName;
            dsReq.commandId = strPopUpName;
            dsReq.htParam = htParam;
            DsResponse dsRes = dsReq.SelectCommand();
            // On any result code other than "0", the warning is shown and the grid keeps its
            // previous list.
            if (dsRes.strResultCode != "0")
            {
                MessageBoxs.WarningBox(dsRes.strMessage);
                return;
            }

            grdList.DataSource = dsRes.DtFirstResult;
            // The first two columns are captioned as code and name. With one column or none, the
            // server's column names stay as they are.
            if (grdList.Columns.Count > 1)
            {
                grdList.Columns[0].HeaderText = "코드";
                grdList.Columns[1].HeaderText = "명칭";
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData != Keys.Enter || !grdList.Focused) return base.ProcessCmdKey(ref msg, keyData);
            Choose();
            return true;
        }

        private void Choose()
        {
            // Returns without closing when no row is current, for example when the search found
            // nothing.
            if (!(grdList.CurrentRow?.DataBoundItem is DataRowView drv)) return;
            SelectedRow = drv.Row;
            DialogResult = DialogResult.OK;
        }
    }
}
