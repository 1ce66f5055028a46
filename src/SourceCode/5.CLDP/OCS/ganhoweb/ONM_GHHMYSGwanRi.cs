/*
 * Runs a two-grid maintenance screen. The left grid lists items, either as a flat table or as a
 * two-level tree of depth-1 parent items with depth-2 children linked through upitemcd, and the
 * right grid lists the elements of the active depth-2 item for the date in the input20 calendar.
 * Loading goes through DsRequest select calls for getGHHMList and getGHYSList, and saving sends
 * changed rows in batches through setGHHMList and setGHYSList, each followed by a re-query. Both
 * grids keep a status column set to I, U or D as rows are added, edited or marked for deletion,
 * and the save checks count only rows carrying one of those values. Element codes are filled from
 * lookup popups chosen by the parent item's elmtcdflag; the target column travels through the
 * popup in a Hashtable and, for right-click lookups, in the shared aCell field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using GALNEREX.Common.clsLib;
using Taldavia.Common.Biz;
using Taldavia.Fx.Base;
using Taldavia.Fx.CORE;
using Taldavia.Fx.CORE.LIB;
using Taldavia.Fx.CORE.LIB.Global;
using Taldavia.Fx.COMMON;
using Taldavia.Fx.Enum;

namespace GALNEREX.OCS.ganhoweb
{
    public partial class ONM_GHHMYSGwanRi : baseForm
    {
        /// <summary>
        /// Grid2 cell under the last right-click, set by ultraGrid2_MouseDown; the search handlers
        /// read its column to pick the target and the callbacks write usecd results through it,
        /// while every mouse-down on ultraGrid2 and each search handler's finally block clear it.
        /// </summary>
        private UltraGridCell aCell = null;
        /// <summary>
        /// Shared by the right-click handlers of both grids, so a menu opened on either grid
        /// disposes the one opened before it on the other.
        /// </summary>
        private ContextMenu mnuGrid = null;                 // 마지막 우클릭 메뉴, 다음 우클릭에 해제

        /// <summary>
        /// Init runs after InitializeComponent because it reads and wires controls that
        /// InitializeComponent creates.
        /// </summary>
        public ONM_GHHMYSGwanRi()
        {
            InitializeComponent();
            Init(null);
        }

        /// <summary>
        /// Same set-up as the parameterless constructor, but drFormInfo is passed on to
        /// InitHisInfoParameter before the controls are prepared.
        /// </summary>
        public ONM_GHHMYSGwanRi(DataRow drFormInfo)
        {
            InitializeComponent();
            Init(drFormInfo);
        }

        #region << 실행시 초기화 작업 >>
        /// <summary>
        /// The order matters: InitControls loads dtCodeFlagAll, which InitGrid needs for the
        /// elmtcdflag combo, and InitGrid lays out both grids before fGetList binds the first item
        /// list.
        /// </summary>
        private void Init(DataRow drFormInfo)
        {
            InitHisInfoParameter(drFormInfo);               //  파라메터 셋팅
            InitControls();                                 //  컨트롤 초기화
            InitGrid();                                     //  그리드 초기화
            // Passing "Y" lets a result of more than one row be shown as a tree.
            fGetList("Y");                                   //  데이터 조회
        }

        /// <summary>
        /// 실행시 컨트롤 초기화
        /// </summary>
        private void InitControls()
        {
            this.Text = TFGetFormInfo("rescnamekor");
            lblTitle.Text = TFGetFormInfo("rescnamekor");
            // An empty width or height setting falls back to the designer size of pnlBackground
            // (1422 by 798); any other value goes through int.Parse, so a non-numeric setting
            // throws here and stops the form's start-up.
            int iWidth = TFGetFormInfo("width") == "" ? pnlBackground.Width : int.Parse(TFGetFormInfo("width"));
            int iHeight = TFGetFormInfo("height") == "" ? pnlBackground.Height : int.Parse(TFGetFormInfo("height"));
            // With this minimum size the background panel scrolls when the window is made smaller
            // than it.
            pnlBackground.AutoScrollMinSize = new Size(iWidth, iHeight);

            UltraHelper.InitControl(input20);

            // These handlers are attached in code rather than in the designer: InitializeRow
            // converts stored date strings for display, and the two AfterCellUpdate handlers keep
            // each grid's status column in step with the row state.
            ultraGrid2.InitializeRow += new InitializeRowEventHandler(ultraGrid2_InitializeRow);
            ultraGrid1.AfterCellUpdate += new CellEventHandler(ultraGrid1_AfterCellUpdate);
            ultraGrid2.AfterCellUpdate += new CellEventHandler(ultraGrid2_AfterCellUpdate);

            // button7 and button3 get their only Click handlers here, so the item add and delete
            // buttons do nothing until InitControls has run.
            this.button7.Click += new EventHandler(button7_Click);
            this.button3.Click += new EventHandler(button3_Click);

            // Right-click menus for both grids are built on MouseDown, not on a designer-assigned
            // context menu.
            this.ultraGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseDown);
            this.ultraGrid2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGrid2_MouseDown);

            // 콤보 기본 코드(변하지않는 값)
            strCodeFlag = "1624";
            // These values are the arguments of the single common-code query below that fills
            // dtCodeFlagAll, which InitGrid and InitRelHierarchyGridBand later filter by code
            // group 1624.
            strUseYn = "Y";
            strSortTab = "1A";

            // 공통코드 한방쿼리조회
            dtCodeFlagAll = CmmnCombo_Biz.GetInitData(strCodeFlag, strUseYn, strSortTab);
        }

        /// <summary>
        /// 그리드 초기화
        /// </summary>
        private void InitGrid()
        {
            //////////////////////////////////////////////////////////////
            //항목 관리 그리드 초기화
            //////////////////////////////////////////////////////////////
            UltraGridHelper.SetGridFormat(ultraGrid1, UltraGridType.SingleRow_2_Row, Scrollbars.Both, false);
            // BaseUltraGrid is configured through the static UltraGrid_Bind_Data object: its
            // properties are filled first and then read by Gv_InitGridView, so each grid's
            // settings must be complete before that call.
            BaseUltraGrid sBaseUltraGrid = null;
            try
            {
                sBaseUltraGrid = new BaseUltraGrid();
                // Every comma-separated list below, and the caret-separated captions, must hold
                // exactly ColCount entries, here 12, in the same order as ColumnKey.
                BaseUltraGrid.UltraGrid_Bind_Data.ColCount = 12;
                BaseUltraGrid.UltraGrid_Bind_Data.ColumnKey = "status,itemcd,itemnm,elmtcdflag,refeseq,remk,choirefeflag,upitemcd,lastupdtdt,lastupdtid,depth,elmtyn";
                BaseUltraGrid.UltraGrid_Bind_Data.HDCaption = "상태^항목코드^항목명^요소코드구분^조회순서^비고^선택조회구분^상위항목코드^최종수정일시^최종수정자^Depth^elmtyn";
                BaseUltraGrid.UltraGrid_Bind_Data.ColumnStyle = "cbo,,,cbo,,,,,,,,";
                // The last six columns, choirefeflag to elmtyn, have width 0 and are not editable;
                // the code still reads depth, upitemcd and elmtyn from them when adding, deleting
                // and querying.
                BaseUltraGrid.UltraGrid_Bind_Data.Width = "60,80,160,80,40,300,0,0,0,0,0,0";
                BaseUltraGrid.UltraGrid_Bind_Data.CellEditable = "false,true,true,true,true,true,false,false,false,false,false,false";
                BaseUltraGrid.UltraGrid_Bind_Data.CellHAlignment = "center,center,left,center,right,left,,,,,,";
                BaseUltraGrid.UltraGrid_Bind_Data.Fixed = "true,true,true,true,true,true,false,false,false,false,false,false";

                // The status combo shows I, U and D as 신규, 수정 and 삭제; elsewhere the code treats
                // status "-" as a saved, unchanged row.
                Hashtable htCommonCombo = CmmnCombo_Biz.GetCommonCombo("I,U,D", "신규,수정,삭제", "-,-");
                BaseUltraGrid.UltraGrid_Bind_Data.dicColumnItems.Add("status", htCommonCombo);

                // 요소코드구분조회 : CmmnCombo_Biz.GetCommonCombo(strCodeFlag, strSortTab, strRemarkTab, strChecked)
                htCommonCombo = CmmnCombo_Biz.GetCommonCombo(dtCodeFlagAll, "1624", "bascode,bascdnm", ", ");
                // elmtcdflag choices come from the rows of dtCodeFlagAll for code group 1624,
                // shown through the bascode and bascdnm columns.
                BaseUltraGrid.UltraGrid_Bind_Data.dicColumnItems.Add("elmtcdflag", htCommonCombo);
                // Applies the collected settings to the top band of ultraGrid1; a tree result
                // later gets its child band configured separately by InitRelHierarchyGridBand.
                sBaseUltraGrid.Gv_InitGridView(ultraGrid1.DisplayLayout.Bands[0]);
                //////////////////////////////////////////////////////////////

                //////////////////////////////////////////////////////////////
                //항목 상세 그리드 초기화
                //////////////////////////////////////////////////////////////
                UltraGridHelper.SetGridFormat(ultraGrid2, UltraGridType.SingleRow_2_Row, Scrollbars.Both, false);
                // A fresh BaseUltraGrid is set up for ultraGrid2's 17 columns; fromdd, todd and
                // fromddcp use the date style, which is why ultraGrid2_InitializeRow turns their
                // stored eight-character strings into DateTime values.
                sBaseUltraGrid = new BaseUltraGrid();
                BaseUltraGrid.UltraGrid_Bind_Data.ColCount = 17;
                BaseUltraGrid.UltraGrid_Bind_Data.ColumnKey = "status,elmtcd,elmtnm,usecd1,usecd2,usecd3,usecd4,usecd5,refeseq,fromdd,todd,remk,elmtcdcp,lastupdtdt,lastupdtid,itemcd,fromddcp";
                BaseUltraGrid.UltraGrid_Bind_Data.HDCaption = "상태^요소코드^요소명^사용코드1^사용코드2^사용코드3^사용코드4^사용코드5^조회순서^시작일자^종료일자^비고^elmtcdcp^최종수정일시^최종수정자^항목코드^fromddcp";
                BaseUltraGrid.UltraGrid_Bind_Data.ColumnStyle = "cbo,ctl,,,,,,,,date,date,,,,,,date";
                // Columns after remk, elmtcdcp to fromddcp, have width 0 and are read-only; itemcd
                // among them is filled by fGrid2AddRow and read by the element save and its
                // checks.
                BaseUltraGrid.UltraGrid_Bind_Data.Width = "60,90,160,80,80,80,80,80,40,88,88,280,0,0,0,0,0";
                BaseUltraGrid.UltraGrid_Bind_Data.CellEditable = "false,true,true,true,true,true,true,true,true,true,true,true,false,false,false,false,false";
                BaseUltraGrid.UltraGrid_Bind_Data.CellHAlignment = "center,center,left,center,center,center,center,center,right,center,center,left,,,,,";
                
                htCommonCombo = CmmnCombo_Biz.GetCommonCombo("I,U,D", "신규,수정,삭제", "-,-");
                BaseUltraGrid.UltraGrid_Bind_Data.dicColumnItems.Add("status", htCommonCombo);

                //그리드 컨트롤 컬럼 추가
                //컨트롤 추가하기전에 딕셔너리 생성
                BaseUltraGrid.UltraGrid_Bind_Data.dicColumnControl = new Dictionary<string, Control>();

                // The elmtcd column gets a read-only text editor with a "..." button, so element
                // codes are entered only through the lookup popups opened from
                // ebtnElmtCdSearch_EditorButtonClick or the right-click menu.
                UltraTextEditor vEbtnElmtCdSearch = new UltraTextEditor();
                EditorButton sEditorButton = new EditorButton();
                sEditorButton.Text = "...";
                sEditorButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
                vEbtnElmtCdSearch.ButtonsRight.Add(sEditorButton);
                vEbtnElmtCdSearch.EditorButtonClick += new EditorButtonEventHandler(ebtnElmtCdSearch_EditorButtonClick);
                vEbtnElmtCdSearch.ReadOnly = true;
                // The dictionary was created just above because the control can only be added to
                // an existing dictionary.
                BaseUltraGrid.UltraGrid_Bind_Data.dicColumnControl.Add("elmtcd", vEbtnElmtCdSearch);
                
                sBaseUltraGrid.Gv_InitGridView(ultraGrid2.DisplayLayout.Bands[0]);
                //////////////////////////////////////////////////////////////

            }
            catch (System.Exception ex)
            {
                // Exceptions are passed on to the caller; the finally block only drops the local
                // reference.
                throw ex;
            }
            finally
            {
                sBaseUltraGrid = null;
            }
        }
        #endregion

        #region 조회
        /// <summary>
        /// 조회 버튼 클릭
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-reads the item list with the tree layout allowed.
                fGetList("Y");
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 항목,요소 목록 조회
        /// </summary>
        private void fGetList(string pGubn)
        {
            try
            {
                // The item query is filtered by the screen parameter choirefeflag rather than by
                // any value on the form, so repeated calls return the same set for a given screen.
                string choirefeflag = TFGetScrParameterKey("choirefeflag");
                // htParam, dsReq and dsRes are not declared in these methods; every query and save
                // on this form replaces them with new values.
                htParam = new System.Collections.Hashtable();
                htParam.Add("cond1", choirefeflag);

                dsReq = new DsRequest(ClassName);
                // ApiId and commandId name the server service and command; SelectCommand sends
                // htParam and returns the result in dsRes.
                dsReq.ApiId = "ocs.ganhogwanri.service.IGanHoHangMokGwanRiService:getGHHMList";
                dsReq.commandId = "getGHHMList";
                dsReq.htParam = htParam;
                dsRes = dsReq.SelectCommand();

                // A result code other than "0" is shown as a warning and the grid keeps its
                // previous data.
                if (dsRes.strResultCode != "0")
                {
                    MessageBoxs.WarningBox(dsRes.strMessage);
                    return;
                }

                if (dsRes.dtRowCount > 0)
                {
                    // A single row, or a call with pGubn "N", is bound directly as a flat
                    // DataTable; two or more rows with pGubn "Y" go through fGridTreeSetting.
                    // Example: three rows with depth 1, 2, 2, where both depth-2 rows have the
                    // first row's itemcd as upitemcd, become one parent with two children, while
                    // one row stays flat. Later code checks the DataSource type to tell the two
                    // layouts apart.
                    if (dsRes.dtRowCount == 1 || pGubn == "N")
                    {
                        ultraGrid1.DataSource = dsRes.DtFirstResult;
                    }
                    else
                    {
                        fGridTreeSetting(dsRes);
                    }
                }
                else
                {
                    // An empty result clears ultraGrid1 and reports it in the status bar, but
                    // ultraGrid2 is left as it was.
                    UltraGridHelper.InitGridControl(ultraGrid1);
                    UltraHelper.SetControlValue(sbMessage, "요청하신 자료가 존재하지 않습니다.");
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 부모>자식 형태의 계층을 변경하고 2레벨의 트리컬럼을 그룹형태로 출력하기위해 설정
        /// 항목관리 그리드를 특수하게 변경
        /// </summary>
        /// <param name="dsRes">트리형태로 구성할 조회 결과</param>
        private void fGridTreeSetting(DsResponse dsRes)
        {
            try
            {
                // The relation name is also the key of the child band in the grid layout, so it
                // must match the name button7_Click looks up and button3_Click uses for
                // GetChildRows.
                string strRelHierarchyName = "relHierarchy";
                DataSet vDsHierarchyData = fnMakeRelHierarchy(strRelHierarchyName, dsRes.DtFirstResult);
                // Binding the DataSet shows master rows in band 0 and related rows in the
                // relHierarchy child band.
                ultraGrid1.DataSource = vDsHierarchyData;

                // 속성사항 설정,밴드의 명칭은 relHierarchy
                InitRelHierarchyGridBand(ultraGrid1.DisplayLayout.Bands[strRelHierarchyName]);
                // Only the first top-level row is expanded; the others stay collapsed.
                if (ultraGrid1.Rows.Count > 0 && ultraGrid1.Rows[0] != null)
                {
                    ultraGrid1.Rows[0].ExpandAll();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 부모>자식 형태의 계층을 변경하고 2레벨의 트리컬럼을 그룹형태로 출력하기위해 설정 메서드
        /// 항목관리 그리드를 특수하게 변경
        /// </summary>
        /// <param name="strRelHierarchyName">트리형태로 구성할 데이타셋명</param>
        /// <param name="dt">구성할 형태의 데이타셋</param>
        private DataSet fnMakeRelHierarchy(string strRelHierarchyName, DataTable dt)
        {
            DataSet vDsRetData = null;
            Hashtable vHtDataFilter = null;
            Hashtable vHtDataSort = null;
            Hashtable vHtColumn = null;

            try
            {
                // A null or empty name falls back to relHierarchy, the band name the rest of the
                // form expects.
                if (string.IsNullOrEmpty(strRelHierarchyName))
                {
                    strRelHierarchyName = "relHierarchy";
                }

                vHtDataFilter = new Hashtable();
                // Rows with depth 1 become master rows and every other row becomes a detail row,
                // so a row whose depth is stored as anything but 1 is never a master.
                vHtDataFilter.Add("MasterFilterExpression", "depth = 1");         // 조건문은 서버에서 들어오는 데이타타입에 따라 적절하게 변경바람
                vHtDataFilter.Add("DetailFilterExpression", "depth <> 1");

                vHtDataSort = new Hashtable();
                // Both levels are ordered by itemcd.
                vHtDataSort.Add("MasterOrderByExpression", "itemcd");
                vHtDataSort.Add("DetailOrderByExpression", "itemcd");
                
                vHtColumn = new Hashtable();
                // A detail row is attached to the master whose itemcd equals its upitemcd; for
                // example a depth-2 row with upitemcd A100 appears under the depth-1 row with
                // itemcd A100.
                vHtColumn.Add("MasterColumnName", "itemcd");
                vHtColumn.Add("DetailColumnName", "upitemcd");
                
                vDsRetData = ConvertHelper.ConvertDataTableToHierarchyDataSet(strRelHierarchyName, dt, vHtDataFilter, vHtDataSort, vHtColumn);

                return vDsRetData;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 항목관리 그리드 특수화 설정
        /// </summary>
        /// <param name="ultraBand">속성을 설정할 그리드밴드</param>
        private void InitRelHierarchyGridBand(UltraGridBand ultraBand)
        {
            BaseUltraGrid sBaseUltraGrid = null;

            try
            {
                // Repeats the column definitions of ultraGrid1 from InitGrid for the child band,
                // so parent and child rows share keys, captions and editability; a change to the
                // item columns has to be made in both places.
                sBaseUltraGrid = new BaseUltraGrid();
                BaseUltraGrid.UltraGrid_Bind_Data.ColCount = 12;
                BaseUltraGrid.UltraGrid_Bind_Data.ColumnKey = "status,itemcd,itemnm,elmtcdflag,refeseq,remk,choirefeflag,upitemcd,lastupdtdt,lastupdtid,depth,elmtyn";
                BaseUltraGrid.UltraGrid_Bind_Data.HDCaption = "상태^항목코드^항목명^요소코드구분^조회순서^비고^선택조회구분^상위항목코드^최종수정일시^최종수정자^Depth^elmtyn";
                BaseUltraGrid.UltraGrid_Bind_Data.ColumnStyle = "cbo,,,cbo,,,,,,,,";
                BaseUltraGrid.UltraGrid_Bind_Data.Width = "60,80,160,80,40,300,0,0,0,0,0,0";
                BaseUltraGrid.UltraGrid_Bind_Data.CellEditable = "false,true,true,true,true,true,false,false,false,false,false,false";
                BaseUltraGrid.UltraGrid_Bind_Data.CellHAlignment = "center,center,left,center,right,left,,,,,,";
                BaseUltraGrid.UltraGrid_Bind_Data.Fixed = "true,true,true,true,true,true,false,false,false,false,false,false";

                Hashtable htCommonCombo = CmmnCombo_Biz.GetCommonCombo("I,U,D", "신규,수정,삭제", "-,-");
                BaseUltraGrid.UltraGrid_Bind_Data.dicColumnItems.Add("status", htCommonCombo);

                htCommonCombo = CmmnCombo_Biz.GetCommonCombo(dtCodeFlagAll, "1624", "bascode,bascdnm", ",");
                BaseUltraGrid.UltraGrid_Bind_Data.dicColumnItems.Add("elmtcdflag", htCommonCombo);

                // Settings apply to the band passed in, which fGridTreeSetting looks up by the
                // relation name.
                sBaseUltraGrid.Gv_InitGridView(ultraBand);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                sBaseUltraGrid = null;
            }
        }
        #endregion

        #region 항목 관리 그리드 이벤트
        /// <summary>
        /// 그리드 Row 변경에 따른 상세 그리드 데이터 조회
        /// </summary>
        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            try
            {
                // Activating any item row re-queries the element grid for that row.
                fnSelect_Grid2();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }  
        }

        /// <summary>
        /// 그리드 Row 변경에 따른 상세 그리드 데이터 조회
        /// </summary>
        private void fnSelect_Grid2()
        {
            DataRow dr = null;

            try
            {
                // The master row is the active row of ultraGrid1; with no active row nothing
                // changes.
                dr = UltraHelper.GetDataRowToUltraGrid(ultraGrid1);
                if (dr == null) return;

                // depth가 1이면 상세 그리드를 초기화하고 빠져나감
                if (dr["depth"].ToString() == "1")
                {
                    // Depth-1 parent items have no elements of their own, so the element grid is
                    // emptied.
                    UltraGridHelper.InitGridControl(ultraGrid2);
                    return;
                }

                // The element query is filtered by the date in the input20 calendar, labelled 기준일,
                // sent as cond1 together with the item code and depth.
                string choirefeflag = UltraHelper.GetControlValue(input20);
                string itemcd = dr["itemcd"].ToString();
                string depth = dr["depth"].ToString();
                // Only depth-2 rows are queried; any other depth leaves ultraGrid2 as it was.
                if (depth != "2") return;

                htParam = new System.Collections.Hashtable();
                htParam.Add("cond1", choirefeflag);
                htParam.Add("cond2", itemcd);
                htParam.Add("depth", depth);

                dsReq = new DsRequest(ClassName);
                dsReq.ApiId = "ocs.ganhogwanri.service.IGanHoHangMokGwanRiService:getGHYSList";
                dsReq.commandId = "getGHYSList";
                dsReq.htParam = htParam;
                dsRes = dsReq.SelectCommand();

                if (dsRes.strResultCode != "0")
                {
                    MessageBoxs.WarningBox(dsRes.strMessage);
                    return;
                }

                if (dsRes.dtRowCount > 0)
                {
                    ultraGrid2.DataSource = dsRes.DtFirstResult;
                    ultraGrid2.UpdateData();
                }
                else
                {
                    // With no elements the grid is cleared and the status bar reports it.
                    UltraGridHelper.InitGridControl(ultraGrid2);
                    UltraHelper.SetControlValue(sbMessage, "요청하신 자료가 존재하지 않습니다.");
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }  
        }
        #endregion

        #region 데이터 그리드 이벤트
        /// <summary>
        /// Runs for each row as ultraGrid2 binds it. Stored dates arrive as eight-character
        /// yyyyMMdd strings; each such value in fromdd, todd and fromddcp is replaced by a DateTime
        /// in the cell, and values of any other length, including empty ones, are left as they are.
        /// </summary>
        private void ultraGrid2_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                DataRow dr = (e.Row.ListObject as DataRowView).Row;

                if (dr["fromdd"].ToString().Length == 8)    e.Row.Cells["fromdd"].Value = ConvertHelper.ConvertStringToDateTime(dr["fromdd"].ToString());
                if (dr["todd"].ToString().Length == 8)      e.Row.Cells["todd"].Value = ConvertHelper.ConvertStringToDateTime(dr["todd"].ToString());
                if (dr["fromddcp"].ToString().Length == 8)  e.Row.Cells["fromddcp"].Value = ConvertHelper.ConvertStringToDateTime(dr["fromddcp"].ToString());
                
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Keeps the status column of ultraGrid1 in step with the underlying DataRow after any cell
        /// edit.
        /// </summary>
        private void ultraGrid1_AfterCellUpdate(object sender, CellEventArgs e)
        {
            DataRow dr = null;
            try
            {
                dr = (e.Cell.Row.ListObject as DataRowView).Row;
                if (dr == null) return;
                // EndEdit commits the pending edit so RowState reflects it before the switch; a
                // row whose state is still Unchanged keeps whatever status it had.
                dr.EndEdit();

                // Example: editing itemnm on a row loaded from the server makes it Modified, so
                // status becomes U; a row created with AddNew stays Added and keeps I.
                switch (dr.RowState)
                {
                    case DataRowState.Added: e.Cell.Row.Cells["status"].Value = "I"; break;
                    case DataRowState.Modified: e.Cell.Row.Cells["status"].Value = "U"; break;
                    case DataRowState.Deleted: e.Cell.Row.Cells["status"].Value = "D"; break;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                dr = null;
            }
        }

        private void ultraGrid2_AfterCellUpdate(object sender, CellEventArgs e)
        {
            DataRow dr = null;
            try
            {
                // Unlike the ultraGrid1 handler, this one does nothing when ultraGrid2 has no
                // active row.
                if (ultraGrid2.ActiveRow == null) return;

                dr = (e.Cell.Row.ListObject as DataRowView).Row;
                if (dr == null) return;
                dr.EndEdit();

                switch (dr.RowState)
                {
                    case DataRowState.Added: e.Cell.Row.Cells["status"].Value = "I"; break;
                    case DataRowState.Modified: e.Cell.Row.Cells["status"].Value = "U"; break;
                    case DataRowState.Deleted: e.Cell.Row.Cells["status"].Value = "D"; break;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                dr = null;
            }
        }
        #endregion

        #region 항목 추가, 삭제
        /// <summary>
        /// Adds an item row relative to the active row of ultraGrid1; the grid's 추가 context menu
        /// runs this same handler. A depth-1 parent that is new (I) or marked for deletion (D)
        /// cannot get children.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            DataRow drSelect = null;
            UltraGrid grid = ultraGrid1;

            try
            {
                if (grid.ActiveRow == null) return;

                drSelect = (grid.ActiveRow.ListObject as DataRowView).Row;
                string status = drSelect["status"].ToString();
                string itemcd = drSelect["itemcd"].ToString();
                string upitemcd = drSelect["upitemcd"].ToString();
                string depth = drSelect["depth"].ToString();

                if (depth == "1")
                {
                    if (status == "I")
                    {
                        MessageBoxs.InformationBox("상위데이터를 먼저 저장해 주세요.");
                        return;
                    }
                    
                    if (status == "D")
                    {
                        MessageBoxs.InformationBox("상위데이터가 삭제상태일때는 추가할 수 없습니다.");
                        return;
                    }
                }
                    
                // Under a depth-1 row the new row becomes its child, with depth 2 and upitemcd set
                // to the parent's itemcd; under a depth-2 row the new row copies that row's depth
                // and upitemcd, making it a sibling.
                if (depth == "1") 
                { 
                    depth = "2";
                    upitemcd = itemcd;
                }
                
                string strRelHierarchyName = "relHierarchy";
                // In the tree layout, where the source is a DataSet, the row is added to the
                // relHierarchy child band; in the flat layout it goes to band 0.
                UltraGridRow row = (ultraGrid1.DataSource is DataSet ? ultraGrid1.DisplayLayout.Bands[strRelHierarchyName] : ultraGrid1.DisplayLayout.Bands[0]).AddNew();
                row.Cells["status"].Value = "I";
                row.Cells["upitemcd"].Value = upitemcd;
                row.Cells["depth"].Value = depth;
                // The new row gets the same choirefeflag screen parameter that filters the item
                // query.
                row.Cells["choirefeflag"].Value = TFGetScrParameterKey("choirefeflag");
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 항목 삭제 버튼 클릭
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            DataRow drSelect = null;
            UltraGrid grid = ultraGrid1;

            try
            {
                if (grid.ActiveRow == null) return;

                // EndEdit commits any pending edit first so that status reflects it.
                drSelect = UltraHelper.GetDataRowToUltraGrid(ultraGrid1);
                drSelect.EndEdit();

                string status = drSelect["status"].ToString();
                string elmtyn = drSelect["elmtyn"].ToString();
                string depth = drSelect["depth"].ToString();

                // The action depends on status: an unsaved row (I) is removed from its table
                // outright; a row already edited or marked (U or D) has its changes rejected,
                // which restores its loaded values including status; an unchanged row is marked D.
                // So pressing delete twice on a saved row first marks it D and then restores it.
                if (status == "I") 
                {
                    // UpdateData commits pending grid edits before the DataRow is removed from its
                    // table.
                    ultraGrid1.UpdateData();
                    drSelect.Table.Rows.Remove(drSelect);
                }
                else if (status == "U" || status == "D") 
                {
                    drSelect.RejectChanges();
                }
                else 
                {
                    // An item with elmtyn Y has elements and cannot be marked for deletion.
                    if (elmtyn == "Y")
                    {
                        MessageBoxs.InformationBox("요소가 존재하는 항목입니다. 삭제 할 수 없습니다.");
                        return;
                    }

                    if (depth == "1") 
                    {
                        // In the tree layout a depth-1 parent that still has child rows through
                        // relHierarchy cannot be marked; the flat layout has no relation and skips
                        // this check.
                        if (ultraGrid1.DataSource.GetType().Name == "DataSet" && drSelect.GetChildRows("relHierarchy").Length > 0) 
                        {
                            MessageBoxs.InformationBox("하위 항목이 존재합니다. 삭제 할 수 없습니다.");
                            return;
                        }
                    }
                    
                    // Writing status directly turns the row's state to Modified, so the item save
                    // collects it as a Modified row carrying status D.
                    drSelect["status"] = "D";
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                drSelect = null;
            }
        }

        /// <summary>
        /// Right-clicking ultraGrid1 when it has rows opens a menu whose 추가 and 삭제 items run
        /// button7_Click and button3_Click, which act on the active row.
        /// </summary>
        private void ultraGrid1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (ultraGrid1.Rows.Count < 1) return;
                    
                    // The previous menu from either grid is disposed before a new one replaces it
                    // in mnuGrid.
                    if (mnuGrid != null) mnuGrid.Dispose();
                    ContextMenu mnulocal = mnuGrid = new ContextMenu();
                    mnulocal.MenuItems.Add("추가", new EventHandler(button7_Click));
                    mnulocal.MenuItems.Add("삭제", new EventHandler(button3_Click));
                    mnulocal.Show(ultraGrid1, new Point(e.X, e.Y));
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        #endregion

        #region 항목 저장
        /// <summary>
        /// 항목 저장
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            List<Hashtable> alChangedRows = null;
            Hashtable htQryInfo = null;
            try
            {
                // fItemSaveChk returns E after it has already shown a message, N when no row is
                // marked I, U or D, and Y otherwise.
                string rtn = fItemSaveChk();
                if (rtn == "E")
                {
                    return;
                }
                if (rtn == "N")
                {
                    MessageBoxs.InformationBox("변경된 데이타가 없습니다.");
                    return;
                }

                //저장
                string msg = string.Format("저장 하시겠습니까?");
                // Answering No leaves the edits in the grid unsaved.
                dig = MessageBoxs.QuestionBox(msg, MessageBoxButtons.YesNo);
                if (dig == DialogResult.No)
                {
                    return;
                }

                string choirefeflag = TFGetScrParameterKey("choirefeflag");
                htQryInfo = new Hashtable();
                // Row states Added, Modified and Deleted all map to the single setGHHMList
                // command.
                htQryInfo.Add("Added", "setGHHMList");
                htQryInfo.Add("Modified", "setGHHMList");
                htQryInfo.Add("Deleted", "setGHHMList");

                // The tree layout is bound to a DataSet and the flat layout to a DataTable, so the
                // DataSet is taken directly or reached through the table.
                alChangedRows = UltraGridHelper.GetChangedRowData((ultraGrid1.DataSource as DataSet) ?? (ultraGrid1.DataSource as DataTable).DataSet, htQryInfo, null);
                
                dsReq = new DsRequest(ClassName);
                // The changed rows are sent as a list in lhtParam with the batch update type
                // through ModifyCommand.
                dsReq.commandBulkType = CommandBulkType.Batch_Update;
                dsReq.ApiId = "ocs.ganhogwanri.service.IGanHoHangMokGwanRiService:setGHHMList";
                dsReq.commandId = "setGHHMList";
                dsReq.lhtParam = alChangedRows;
                dsRes = dsReq.ModifyCommand();

                // On success the item list is reloaded with the tree layout allowed; on failure
                // the grid keeps its edits so the save can be tried again.
                if (dsRes.strResultCode == "0")
                {
                    fGetList("Y");
                    UltraHelper.SetControlValue(sbMessage, "정상적으로 처리되었습니다.");
                }
                else
                {
                    MessageBoxs.WarningBox("저장 중 오류가 발생하였습니다.");
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                alChangedRows = null;
                htQryInfo = null;
            }

        }
        /// <summary>
        /// 항목 저장 유효성체크
        /// </summary>
        /// <returns></returns>
        private string fItemSaveChk()
        {
            try
            {
                // rtn starts as N and turns Y at the first row with status I, U or D; a marked row
                // with an empty itemcd or itemnm shows a message, activates that cell, sets E and
                // stops the scan.
                string rtn = "N";
                string itemcd = "";
                string itemnm = "";
                string status = "";
                
                // In the tree layout the child band, Bands[1], is checked before the parent band;
                // for example a new child with an empty itemnm stops the check there and the
                // parent rows are not looked at.
                if (ultraGrid1.DataSource.GetType().Name == "DataSet") 
                {
                    foreach (UltraGridRow Row in ultraGrid1.DisplayLayout.Bands[1].GetRowEnumerator(GridRowType.DataRow))
                    {
                        status = Row.Cells["status"].Value.ToString();
                        if (status == "I" || status == "U" || status == "D")
                        {
                            rtn = "Y";
                            itemcd = Row.Cells["itemcd"].Value.ToString();
                            itemnm = Row.Cells["itemnm"].Value.ToString();
                            
                            if (itemcd == "")
                            {
                                MessageBoxs.InformationBox("항목코드를 입력해주세요.");
                                Row.Cells["itemcd"].Activate();
                                rtn = "E";
                                break;
                            }

                            if (itemnm == "")
                            {
                                MessageBoxs.InformationBox("항목명을 입력해주세요.");
                                Row.Cells["itemnm"].Activate();
                                rtn = "E";
                                break;
                            }
                        }
                    }

                    // Returning here keeps the parent-band loop from turning an error back into Y.
                    if (rtn == "E") return rtn;

                    foreach (UltraGridRow Row in ultraGrid1.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                    {
                        status = Row.Cells["status"].Value.ToString();
                        if (status == "I" || status == "U" || status == "D")
                        {
                            rtn = "Y";
                            itemcd = Row.Cells["itemcd"].Value.ToString();
                            itemnm = Row.Cells["itemnm"].Value.ToString();

                            if (itemcd == "")
                            {
                                MessageBoxs.InformationBox("항목코드를 입력해주세요.");
                                Row.Cells["itemcd"].Activate();
                                rtn = "E";
                                break;
                            }

                            if (itemnm == "")
                            {
                                MessageBoxs.InformationBox("항목명을 입력해주세요.");
                                Row.Cells["itemnm"].Activate();
                                rtn = "E";
                                break;
                            }
                        }
                    }

                    if (rtn == "E") return rtn;
                }
                else if (ultraGrid1.DataSource.GetType().Name == "DataTable")
                {
                    // The flat layout has only band 0 to check.
                    foreach (UltraGridRow Row in ultraGrid1.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                    {
                        status = Row.Cells["status"].Value.ToString();
                        if (status == "I" || status == "U" || status == "D")
                        {
                            rtn = "Y";
                            itemcd = Row.Cells["itemcd"].Value.ToString();
                            itemnm = Row.Cells["itemnm"].Value.ToString();

                            if (itemcd == "")
                            {
                                MessageBoxs.InformationBox("항목코드를 입력해주세요.");
                                Row.Cells["itemcd"].Activate();
                                rtn = "E";
                                break;
                            }

                            if (itemnm == "")
                            {
                                MessageBoxs.InformationBox("항목명을 입력해주세요.");
                                Row.Cells["itemnm"].Activate();
                                rtn = "E";
                                break;
                            }
                        }
                    }

                    if (rtn == "E") return rtn;
                }

                return rtn;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        #endregion

        #region 요소 추가, 삭제
        /// <summary>
        /// Adds an element with no repositioning; the 추가 item of the ultraGrid2 context menu runs
        /// this same handler.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                fGrid2AddRow(null);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        #region fGrid2AddRow
        /// <summary>
        /// Adds a new element row to ultraGrid2 for the active item of ultraGrid1, then opens the
        /// lookup chosen by that item's elmtcdflag.
        /// </summary>
        private void fGrid2AddRow(string pGubun)
        {
            DataRow drSelect = null;
            try
            {
                drSelect = UltraHelper.GetDataRowToUltraGrid(ultraGrid1);
                if (drSelect==null) return;
                // toDay is the current local date in yyyyMMdd form.
                string toDay = DateTime.Now.ToString("yyyyMMdd");
                string itemcd = drSelect["itemcd"].ToString();
                string status = drSelect["status"].ToString();
                string depth = drSelect["depth"].ToString();
                string elmtcdflag = drSelect["elmtcdflag"].ToString();

                // Elements can only be added under an item that is saved and unchanged (status
                // "-"); a new, edited or deletion-marked item is refused.
                if (status != "-")
                {
                    MessageBoxs.InformationBox("해당 항목을 저장 후 요소 데이터를 입력해주세요.");
                    return;
                }

                if (depth == "1")
                {
                    MessageBoxs.InformationBox("상위항목에서는 요소를 추가할 수 없습니다.");
                    return;
                }
                int iRowIndex = UltraHelper.GetActiveRowIndex(ultraGrid2);

                UltraGridRow row = ultraGrid2.DisplayLayout.Bands[0].AddNew();
                row.Cells["itemcd"].Value = itemcd;
                // New elements start today and end on 29991231, both in the yyyyMMdd form that the
                // element save writes back through htDateFormat.
                row.Cells["fromdd"].Value = toDay;
                row.Cells["todd"].Value = "29991231";
                row.Cells["status"].Value = "I";

                // UpdateData commits the new row to the DataTable and the row's second cell is
                // activated, so the lookup that follows has an active row to write into.
                ultraGrid2.UpdateData();
                row.Cells[1].Activate();

                //////////////////////////////////////////////////////////////////////////////////////
                //요소코드 추가시  해당 Row 바로아래로 붙게 수정
                //////////////////////////////////////////////////////////////////////////////////////
                if (!string.IsNullOrEmpty(pGubun))
                {
                    ultraGrid2.Rows.Move(row, iRowIndex + 1);
                }
                //////////////////////////////////////////////////////////////////////////////////////

                //해당요소에 대한 조회창 띄우기
                if (elmtcdflag == "01")
                {
                    // The lookup is called with null arguments, which makes it target the elmtcd
                    // column of the active row; an elmtcdflag other than 01 to 04 opens no lookup.
                    fUserSearch(null, null);
                }
                else if (elmtcdflag == "02")
                {
                    fDeptSearch(null, null);
                }
                else if (elmtcdflag == "03")
                {
                    fSuGaSearch(null, null);
                }
                else if (elmtcdflag == "04")
                {
                    fICD10Search(null, null);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        #endregion

        /// <summary>
        /// Deletes or marks the active element row; the 삭제 item of the context menu runs this same
        /// handler. An unsaved row (I) is removed from the DataTable; an edited or marked row (U or
        /// D) has its changes rejected, restoring its loaded values; an unchanged row is marked D
        /// only when its itemcd is EIFP or QIOM, and any other saved element is refused with a
        /// message.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            DataRow drSelect = null;
            UltraGrid grid = ultraGrid2;

            try
            {
                if (grid.ActiveRow == null) return;

                drSelect = UltraHelper.GetDataRowToUltraGrid(ultraGrid2);
                if (drSelect == null) return;
                drSelect.EndEdit();

                string status = drSelect["status"].ToString();
                string itemcd = drSelect["itemcd"].ToString();
                
                if (status == "I") 
                {
                    (ultraGrid2.DataSource as DataTable).Rows.Remove(drSelect);
                }
                else if (status == "U" || status == "D") 
                {
                    drSelect.RejectChanges();
                }
                else 
                {
                    if (itemcd == "EIFP" || itemcd == "QIOM")
                    {
                        drSelect["status"] = "D";
                    }
                    else
                    {
                        MessageBoxs.InformationBox("등록된 요소는 삭제 할 수 없습니다. 종료 처리 해 주시기 바랍니다.");
                        return;	
                    }
                    
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                drSelect = null;
            }
        }

        /// <summary>
        /// Builds the ultraGrid2 right-click menu from the cell under the pointer and the
        /// elmtcdflag of ultraGrid1's active row; clicking outside any cell shows no menu.
        /// </summary>
        private void ultraGrid2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DataRow drMaster = null;
            try
            {
                // aCell is cleared on every mouse-down, so only a right-click on a cell leaves a
                // target for the menu's lookup items.
                if (aCell != null) aCell = null;
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (ultraGrid2.Rows.Count < 1) return;
                    if (mnuGrid != null) mnuGrid.Dispose();
                    drMaster = UltraHelper.GetDataRowToUltraGrid(ultraGrid1);
                    // The lookup offered on elmtcd depends on ultraGrid1's active row, the item
                    // whose elements are shown.
                    string elmtcdflag = drMaster["elmtcdflag"].ToString();

                    // Hit-testing the layout at the pointer finds the cell; aCell keeps it so
                    // lookups chosen from the menu write into this cell.
                    UIElement elem = ultraGrid2.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
                    aCell = elem.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                    if (aCell != null)
                    {
                        // The column name decides the menu: on elmtcd only the lookup matching
                        // elmtcdflag is offered (01 사용자ID, 02 부서코드, 03 수가코드, 04 ICD10코드); on
                        // usecd1 to usecd3 all four lookups are offered; on any other cell only
                        // add and delete.
                        switch (aCell.Column.ToString())
                        {
                            case "elmtcd":
                                ContextMenu mnulocal = mnuGrid = new ContextMenu();
                                mnulocal.MenuItems.Add("추가", new EventHandler(button6_Click));
                                mnulocal.MenuItems.Add("삭제", new EventHandler(button5_Click));
                                mnulocal.MenuItems.Add("-");
                                switch (elmtcdflag)
                                {
                                    case "01":
                                        mnulocal.MenuItems.Add("사용자ID 조회", new EventHandler(fUserSearch));
                                        break;
                                    case "02":
                                        mnulocal.MenuItems.Add("부서코드 조회", new EventHandler(fDeptSearch));
                                        break;
                                    case "03":
                                        mnulocal.MenuItems.Add("수가코드 조회", new EventHandler(fSuGaSearch));
                                        break;
                                    case "04":
                                        mnulocal.MenuItems.Add("ICD10코드 조회", new EventHandler(fICD10Search));
                                        break;
                                }
                                mnulocal.Show(ultraGrid2, new Point(e.X, e.Y));
                                break;
                            case "usecd1":
                            case "usecd2":
                            case "usecd3":
                                mnulocal = mnuGrid = new ContextMenu();
                                mnulocal.MenuItems.Add("추가", new EventHandler(button6_Click));
                                mnulocal.MenuItems.Add("삭제", new EventHandler(button5_Click));
                                mnulocal.MenuItems.Add("-");
                                mnulocal.MenuItems.Add("사용자ID 조회", new EventHandler(fUserSearch));
                                mnulocal.MenuItems.Add("부서코드 조회", new EventHandler(fDeptSearch));
                                mnulocal.MenuItems.Add("수가코드 조회", new EventHandler(fSuGaSearch));
                                mnulocal.MenuItems.Add("ICD10코드 조회", new EventHandler(fICD10Search));
                                mnulocal.Show(ultraGrid2, new Point(e.X, e.Y));
                                break;
                            default:
                                mnulocal = mnuGrid = new ContextMenu();
                                mnulocal.MenuItems.Add("추가", new EventHandler(button6_Click));
                                mnulocal.MenuItems.Add("삭제", new EventHandler(button5_Click));
                                mnulocal.Show(ultraGrid2, new Point(e.X, e.Y));
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        #region 요소 우측 "..." 버튼작업
        /// <summary>
        /// Runs for the "..." button in the elmtcd cell and opens the lookup chosen by the active
        /// item's elmtcdflag, with null arguments so the result goes to elmtcd and elmtnm.
        /// </summary>
        private void ebtnElmtCdSearch_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            DataRow drMaster = null;

            try
            {
                drMaster = UltraHelper.GetDataRowToUltraGrid(ultraGrid1);
                string elmtcdflag = drMaster["elmtcdflag"].ToString();

                switch (elmtcdflag)
                {
                    case "01":
                        this.fUserSearch(null, null);
                        break;
                    case "02":
                        this.fDeptSearch(null, null);
                        break;
                    case "03":
                        this.fSuGaSearch(null, null);
                        break;
                    case "04":
                        this.fICD10Search(null, null);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                drMaster = null;
            }
        }
        #endregion

        //사원코드 검색
        private void fUserSearch(object sender, EventArgs e)
        {
            // Serves both as a menu handler and as a direct call: with e null, as in calls from
            // code, the target is elmtcd when ultraGrid2 has an active row; with a non-null e, as
            // from a menu click, the target is the column of aCell, the cell that was
            // right-clicked.
            UltraGridRow aRow = null;
            Hashtable htVal = null;

            try
            {
                htVal = new Hashtable();
                // colCd and colNm name the columns of the popup's chosen row that hold the code
                // and the name; the Hashtable goes to the popup and comes back as objParam in the
                // callback.
                htVal.Add("colCd", "userid");
                htVal.Add("colNm", "username");

                if (e == null)
                {
                    aRow = ultraGrid2.ActiveRow;
                    if (aRow != null)
                    {
                        htVal.Add("aCell", "elmtcd");
                    }
                }
                else
                {
                    if (aCell != null)
                    {
                        htVal.Add("aCell", aCell.Column.ToString());
                    }
                }

                this.fUserSearch(htVal);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                aRow = null;
                aCell = null;
                htVal = null;
            }
        }

        /// <summary>
        /// Opens the UserCodeHelp popup at 600 by 428 with htParam, which comes back with the
        /// chosen row to fUserSearch_Callback.
        /// </summary>
        private void fUserSearch(Hashtable htParam)
        {
            try
            {
                clsCommonPopUp.OpenPopUp(null, "UserCodeHelp", 600, 428, null, null, "",null,null, null, htParam, this.fUserSearch_Callback);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Applies a popup choice: objItem is the chosen DataRow and objParam the Hashtable built
        /// in fUserSearch. For target elmtcd the code and name go into the elmtcd and elmtnm
        /// columns of ultraGrid2; for usecd1 to usecd5 only the code goes into aCell. Example:
        /// choosing a user while targeting usecd2 writes that row's userid value into the usecd2
        /// cell. A null objItem changes nothing.
        /// </summary>
        private void fUserSearch_Callback(object objItem, object objParam)
        {
            Hashtable ht = null;
            DataRow drSelect = null;

            try
            {
                if (objItem != null)
                {
                    drSelect = (DataRow)objItem;

                    if (objParam != null)
                    {
                        ht = objParam as Hashtable;
                    }

                    switch (ht["aCell"].ToString())
                    {
                        case "elmtcd":
                            UltraHelper.SetControlValue(ultraGrid2, "elmtcd", drSelect[ht["colCd"].ToString()]);
                            UltraHelper.SetControlValue(ultraGrid2, "elmtnm", drSelect[ht["colNm"].ToString()]);
                            break;
                        case "usecd1":
                        case "usecd2":
                        case "usecd3":
                        case "usecd4":
                        case "usecd5":
                            aCell.Value = drSelect[ht["colCd"].ToString()].ToString();
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        //부서코드 검색
        private void fDeptSearch(object sender, EventArgs e)
        {
            // Same flow as the user lookup, but the popup row is read through deptcd for the code
            // and deptnm for the name.
            UltraGridRow aRow = null;
            Hashtable htVal = null;

            try
            {
                htVal = new Hashtable();
                htVal.Add("colCd", "deptcd");
                htVal.Add("colNm", "deptnm");

                if (e == null)
                {
                    aRow = ultraGrid2.ActiveRow;
                    if (aRow != null)
                    {
                        htVal.Add("aCell", "elmtcd");
                    }
                }
                else
                {
                    if (aCell != null)
                    {
                        htVal.Add("aCell", aCell.Column.ToString());
                    }
                }

                this.fDeptSearch(htVal);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                aRow = null;
                aCell = null;
                htVal = null;
            }
        }

        private void fDeptSearch(Hashtable htParam)
        {
            try
            {
                // DeptCodeHelp popup at 484 by 428, answering to fDeptSearch_Callback.
                clsCommonPopUp.OpenPopUp(null, "DeptCodeHelp", 484, 428, null, null, "", null, null, null, htParam, this.fDeptSearch_Callback);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Same assignments as fUserSearch_Callback, with deptcd and deptnm taken from the
        /// Hashtable as source columns.
        /// </summary>
        private void fDeptSearch_Callback(object objItem, object objParam)
        {
            Hashtable ht = null;
            DataRow drSelect = null;

            try
            {
                if (objItem != null)
                {
                    drSelect = (DataRow)objItem;

                    if (objParam != null)
                    {
                        ht = objParam as Hashtable;
                    }

                    switch (ht["aCell"].ToString())
                    {
                        case "elmtcd":
                            UltraHelper.SetControlValue(ultraGrid2, "elmtcd", drSelect[ht["colCd"].ToString()]);
                            UltraHelper.SetControlValue(ultraGrid2, "elmtnm", drSelect[ht["colNm"].ToString()]);
                            break;
                        case "usecd1":
                        case "usecd2":
                        case "usecd3":
                        case "usecd4":
                        case "usecd5":
                            aCell.Value = drSelect[ht["colCd"].ToString()].ToString();
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        //수가코드 검색
        private void fSuGaSearch(object sender, EventArgs e)
        {
            // Same flow as the other lookups; the popup row is read through calcscorcd for the
            // code and hngnm for the name.
            UltraGridRow aRow = null;
            Hashtable htVal = null;

            try
            {
                htVal = new Hashtable();
                htVal.Add("colCd", "calcscorcd");
                htVal.Add("colNm", "hngnm");

                if (e == null)
                {
                    aRow = ultraGrid2.ActiveRow;
                    if (aRow != null)
                    {
                        htVal.Add("aCell", "elmtcd");
                    }
                }
                else
                {
                    if (aCell != null)
                    {
                        htVal.Add("aCell", aCell.Column.ToString());
                    }
                }

                this.fSuGaSearch(htVal);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                aRow = null;
                aCell = null;
                htVal = null;
            }
        }

        private void fSuGaSearch(Hashtable htParam)
        {
            try
            {
                // OPI_CSuGaJoHoiHelp popup at 1200 by 600, answering to fSuGaSearch_Callback.
                clsCommonPopUp.OpenPopUp(null, "OPI_CSuGaJoHoiHelp", 1200, 600, null, null, "", null, null, null, htParam, this.fSuGaSearch_Callback);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Checks whether objItem is a List of DataRow; only a single DataRow result is written
        /// into the grid, with the same targets as the other callbacks.
        /// </summary>
        private void fSuGaSearch_Callback(object objItem, object objParam)
        {
            Hashtable ht = null;
            DataRow drSelect = null;
            List<DataRow> listSelect = null;

            try
            {
                if (objItem != null)
                {
                    if (objItem.GetType().Name == "List`1")
                    {
                        listSelect = (List<DataRow>)objItem;
                    }
                    else
                    {
                        drSelect = (DataRow)objItem;

                        if (objParam != null)
                        {
                            ht = objParam as Hashtable;
                        }

                        switch (ht["aCell"].ToString())
                        {
                            case "elmtcd":
                                UltraHelper.SetControlValue(ultraGrid2, "elmtcd", drSelect[ht["colCd"].ToString()]);
                                UltraHelper.SetControlValue(ultraGrid2, "elmtnm", drSelect[ht["colNm"].ToString()]);
                                break;
                            case "usecd1":
                            case "usecd2":
                            case "usecd3":
                            case "usecd4":
                            case "usecd5":
                                aCell.Value = drSelect[ht["colCd"].ToString()].ToString();
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        //ICD-10코드 검색
        private void fICD10Search(object sender, EventArgs e)
        {
            // Same flow with code and name1 as the popup columns for the ICD-10 lookup.
            UltraGridRow aRow = null;
            Hashtable htVal = null;

            try
            {
                htVal = new Hashtable();
                htVal.Add("colCd", "code");
                htVal.Add("colNm", "name1");

                if (e == null)
                {
                    aRow = ultraGrid2.ActiveRow;
                    if (aRow != null)
                    {
                        htVal.Add("aCell", "elmtcd");
                    }
                }
                else
                {
                    if (aCell != null)
                    {
                        htVal.Add("aCell", aCell.Column.ToString());
                    }
                }

                this.fICD10Search(htVal);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                aRow = null;
                aCell = null;
                htVal = null;
            }
        }

        private void fICD10Search(Hashtable htParam)
        {
            Hashtable htCommon = null;

            try
            {
                // htCommon carries the popup's own search settings, separate from htParam, which
                // only travels back to the callback.
                htCommon = new Hashtable();
                htCommon.Add("jobgbn", "1"); // 질병 코드(1), 상병 코드(2), 진단 코드(3)
                htCommon.Add("srtgbn", "1"); // "코드순"(1), "조회순"(2) 정렬
                htCommon.Add("srhtxt", ""); //  ICD10코드 검색어
                htCommon.Add("cond1", "");

                clsCommonPopUp.OpenPopUp(null,       // 타이틀명
                                         "OPR_TWBunSeokICD10SangByeongCodeHelp",     // COMMON폴더에 있는 파일이름 호출
                                         800,            // 폼가로크기
                                         500,            // 폼세로크기
                                         null,           // 조회창초기화면 검색조건
                                         null,           // 조회창초기화면 부담구분코드
                                         "",             // 조회창초기화면 면제율
                                         null,           // 과 조건 넣을 때-필수 아님
                                         null,           // ※주의 요양기관번호찾아올때
                                         htCommon,       // 조회창에 추가로 넘길 파라메타
                                         htParam,        // 조회창 호출한 곳으로 넘겨는 파라메타
                                         this.fICD10Search_Callback); //  Call Back Method
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Same assignments as the other callbacks, with code and name1 as the source columns.
        /// </summary>
        private void fICD10Search_Callback(object objItem, object objParam)
        {
            Hashtable ht = null;
            DataRow drSelect = null;

            try
            {
                if (objItem != null)
                {
                    drSelect = (DataRow)objItem;

                    if (objParam != null)
                    {
                        ht = objParam as Hashtable;
                    }

                    switch (ht["aCell"].ToString())
                    {
                        case "elmtcd":
                            UltraHelper.SetControlValue(ultraGrid2, "elmtcd", drSelect[ht["colCd"].ToString()]);
                            UltraHelper.SetControlValue(ultraGrid2, "elmtnm", drSelect[ht["colNm"].ToString()]);
                            break;
                        case "usecd1":
                        case "usecd2":
                        case "usecd3":
                        case "usecd4":
                        case "usecd5":
                            aCell.Value = drSelect[ht["colCd"].ToString()].ToString();
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
            
        #endregion

        /// <summary>
        /// Re-queries the elements of the active item with the current input20 date, for example
        /// after that date has been changed.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                fnSelect_Grid2();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }

        #region 요소 저장
        /// <summary>
        /// Validates, confirms and saves the element rows of ultraGrid2 in one batch, then
        /// re-queries the elements of the active item.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            List<Hashtable> alChangedRows = null;
            Hashtable htQryInfo = null;
            Hashtable htDateFormat = null;
            Hashtable htParamadd = null;
            UltraGridRow vUltraGridRow = null;


            try
            {
                string rtn = fElmtSaveChk();
                if (rtn == "E")
                {
                    return;
                }
                if (rtn == "N")
                {
                    MessageBoxs.InformationBox("변경된 데이타가 없습니다.");
                    return;
                }

                //저장
                string msg = string.Format("저장 하시겠습니까?");
                dig = MessageBoxs.QuestionBox(msg, MessageBoxButtons.YesNo);
                if (dig == DialogResult.No)
                {
                    return;
                }

                htQryInfo = new Hashtable();
                // Unlike the item save, the command map is keyed by the status values I, U and D
                // rather than by row state names; each maps to setGHYSList.
                htQryInfo.Add("I", "setGHYSList");
                htQryInfo.Add("U", "setGHYSList");
                htQryInfo.Add("D", "setGHYSList");

                htDateFormat = new Hashtable();
                // Date columns are written back in yyyyMMdd form, the same eight-character format
                // ultraGrid2_InitializeRow reads.
                htDateFormat.Add("fromdd", "yyyyMMdd");
                htDateFormat.Add("todd", "yyyyMMdd");
                htDateFormat.Add("fromddcp", "yyyyMMdd");

                htParamadd = new Hashtable();
                // Extra parameters sent with the changed rows: elmtyn N, the itemcd of
                // ultraGrid2's active row and the session user id; an active row must exist here
                // because its itemcd cell is read directly.
                htParamadd.Add("elmtyn", "N");
                vUltraGridRow = ultraGrid2.ActiveRow;
                htParamadd.Add("itemcd", vUltraGridRow.Cells["itemcd"].Value.ToString());
                htParamadd.Add("userid", TaldaviaInfo.session.userid);

                // GetChangedRowData2 gathers the changed rows of the bound DataTable together with
                // the extra parameters and date formats.
                alChangedRows = UltraGridHelper.GetChangedRowData2((ultraGrid2.DataSource as DataTable), htQryInfo, htParamadd, htDateFormat);

                dsReq = new DsRequest(ClassName);
                dsReq.commandBulkType = CommandBulkType.Batch_Update;
                dsReq.ApiId = "ocs.ganhogwanri.service.IGanHoHangMokGwanRiService:setGHYSList";
                dsReq.commandId = "setGHYSList";
                dsReq.lhtParam = alChangedRows;
                dsRes = dsReq.ModifyCommand();

                // On success only ultraGrid2 is re-queried; ultraGrid1 is not reloaded.
                if (dsRes.strResultCode == "0")
                {
                    fnSelect_Grid2();
                    UltraHelper.SetControlValue(sbMessage, "정상적으로 처리되었습니다.");
                }
                else
                {
                    MessageBoxs.WarningBox("저장 중 오류가 발생하였습니다.");
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                alChangedRows = null;
                htQryInfo = null;
                htParamadd = null;
            }

        }

        /// <summary>
        /// Returns N when no element row is marked I, U or D, Y when all marked rows pass, and E
        /// after showing a message and activating the first failing cell.
        /// </summary>
        private string fElmtSaveChk()
        {
            try
            {
                string rtn = "N";
                string itemcd = "";
                string elmtcd = "";
                string elmtnm = "";
                string fromdd = "";
                string status = "";

                // Checks run in the order itemcd, elmtcd, elmtnm, fromdd and stop at the first
                // failure; for example a new row whose elmtcd was never filled by a lookup stops
                // the save with the 요소코드 message.
                foreach (UltraGridRow Row in ultraGrid2.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                {
                    status = Row.Cells["status"].Value.ToString();
                    if (status == "I" || status == "U" || status == "D")
                    {
                        rtn = "Y";
                        itemcd = Row.Cells["itemcd"].Value.ToString();
                        elmtcd = Row.Cells["elmtcd"].Value.ToString();
                        elmtnm = Row.Cells["elmtnm"].Value.ToString();
                        fromdd = Row.Cells["fromdd"].Value.ToString();
                        
                        // itemcd cannot be edited in the grid, so the message asks for the row to
                        // be removed and entered again.
                        if (itemcd == "")
                        {
                            MessageBoxs.InformationBox("항목코드가 없습니다. 제거후 다시 입력해주세요");
                            Row.Cells["itemcd"].Activate();
                            rtn = "E";
                            break;
                        }

                        if (elmtcd == "")
                        {
                            MessageBoxs.InformationBox("요소코드를 입력해주세요.");
                            Row.Cells["elmtcd"].Activate();
                            rtn = "E";
                            break;
                        }

                        if (elmtnm == "")
                        {
                            MessageBoxs.InformationBox("요소명을 입력해주세요.");
                            Row.Cells["elmtnm"].Activate();
                            rtn = "E";
                            break;
                        }

                        if (fromdd == "")
                        {
                            MessageBoxs.InformationBox("시작일자를 입력해주세요.");
                            Row.Cells["fromdd"].Activate();
                            rtn = "E";
                            break;
                        }
                    }
                }

                if (rtn == "E") return rtn;

                return rtn;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
            }
        }
        #endregion
    }
}
