/*
 * Drives the item management screen through its buttons and grid against the seeded server,
 * checking the item tree, adding, deleting, saving and the messages shown on the way. Each test
 * starts from a fresh server and screen built by ScreenTest, so a change made in one test never
 * reaches another. Buttons are reached by control name, and the assertions show which action each
 * one runs.
 */
using System.Data;
using System.Linq;
using Taldavia.Fx.CORE.LIB;
using Xunit;

namespace GALNEREX.Tests
{
    public class ItemTests : ScreenTest
    {
        [Fact]
        public void Start_ShowsTitleAndItemTreeOfTheScreenParameter()
        {
            // The screen opens already loaded: by the time the constructor returns, the two
            // top-level rows and seven children are on the grid.
            Assert.Equal("항목관리(센터별 진료의 관리)", screen.Text);
            Assert.Equal(new[] { "CTDR", "NURS" }, Grid1.Rows.Select(r => Cell(r, "itemcd")));
            // CTDR is the first top-level row, so only its children are picked out here.
            Assert.Equal(new[] { "CTSA", "EIFP", "QIOM" }, RowsOf(Grid1, 1).Where(r => r.ParentRow == Grid1.Rows[0]).Select(r => Cell(r, "itemcd")));
            Assert.Equal("relHierarchy", Grid1.DisplayLayout.Bands[1].Key);
            Assert.Equal(7, RowsOf(Grid1, 1).Count());
            // A status of "-" marks a row that has not changed since the last load.
            Assert.All(RowsOf(Grid1, 1), r => Assert.Equal("-", Cell(r, "status")));
            Assert.Equal("Y", Cell(Row(Grid1, "itemcd", "EIFP", 1), "elmtyn"));
            Assert.Equal("N", Cell(Row(Grid1, "itemcd", "NRQI", 1), "elmtyn"));

            // Binding settings are static on BaseUltraGrid, so they apply to whichever grid
            // initialises next. This is one reason the tests run one at a time.
            var grid = new BaseUltraGrid();
            BaseUltraGrid.UltraGrid_Bind_Data.ColCount = 2;
            BaseUltraGrid.UltraGrid_Bind_Data.ColumnKey = "itemcd, itemnm";
            // Captions are separated by ^. The assertion below expects the second caption without
            // its leading space.
            BaseUltraGrid.UltraGrid_Bind_Data.HDCaption = "코드^ 명칭";
            grid.Gv_InitGridView(Grid1.DisplayLayout.Bands[1]);
            Assert.Equal("명칭", Grid1.DisplayLayout.Bands[1].Columns["itemnm"].Header.Caption);
        }

        [Fact]
        public void Search_ReloadsTheItemTreeFromTheServer()
        {
            // The row goes straight into the server's table, so the grid can only show it after a
            // reload from the server.
            Items.Rows.Add("NRAD", "간호 추가", "01", 5, null, "01", "NURS", null, null, 2);
            Click("button1");
            Assert.Equal("NURS", Row(Grid1, "itemcd", "NRAD", 1).ParentRow.Cells["itemcd"].Value);
        }

        [Fact]
        public void AddItem_GoesUnderTheActiveParentOrBesideTheActiveChild()
        {
            Select(Grid1, "itemcd", "NURS");
            Click("button7");
            // A new row starts as "I" and takes its parent code, depth and flag from the active
            // top-level row.
            Assert.Equal(new object[] { "I", "NURS", 2, "01" }, new[] { "status", "upitemcd", "depth", "choirefeflag" }.Select(k => Grid1.ActiveRow.Cells[k].Value));
            Assert.Same(Row(Grid1, "itemcd", "NURS"), Grid1.ActiveRow.ParentRow);

            // With a child active, the new row becomes a sibling under CTDR. The count is 9: seven
            // seeded children, the row added above and this one.
            Select(Grid1, "itemcd", "EIFP", 1);
            Click("button7");
            Assert.Equal("CTDR", Cell(Grid1.ActiveRow, "upitemcd"));
            Assert.Equal(9, RowsOf(Grid1, 1).Count());
        }

        [Fact]
        public void AddItem_IsRefusedUnderAParentMarkedDeleted()
        {
            ((DataRowView)Select(Grid1, "itemcd", "CTDR").ListObject).Row["status"] = "D";
            // Ok closes the refusal box. No row is added.
            Click("button7", Ok);
            Assert.Equal(new[] { "상위데이터가 삭제상태일때는 추가할 수 없습니다." }, messages);
            Assert.Equal(7, RowsOf(Grid1, 1).Count());
        }

        [Fact]
        public void DeleteItem_DropsANewRowUndoesAnEditAndMarksASavedOne()
        {
            Select(Grid1, "itemcd", "NURS");
            Click("button7");
            // Deleting a row that was added but never saved removes it, so the count is back to 7.
            Click("button3");
            Assert.Equal(7, RowsOf(Grid1, 1).Count());

            var row = Select(Grid1, "itemcd", "NRWD", 1);
            Type(Grid1, row, "itemnm", "바뀐 이름");
            Assert.Equal("U", Cell(row, "status"));
            // Deleting an edited row restores its loaded values and its "-" status instead of
            // marking it.
            Click("button3");
            Assert.Equal(new[] { "간호 담당 진료과", "-" }, new[] { Cell(row, "itemnm"), Cell(row, "status") });

            Select(Grid1, "itemcd", "NRQI", 1);
            // An unchanged saved row is only marked "D" here. It leaves the server when the
            // changes are saved.
            Click("button3");
            Assert.Equal("D", Cell(Row(Grid1, "itemcd", "NRQI", 1), "status"));
        }

        [Fact]
        public void DeleteItem_IsRefusedForAnItemWithElementsOrChildren()
        {
            // ETCX has no parent and no children, so after the reload it is the one row the delete
            // allows.
            Items.Rows.Add("ETCX", "기타", null, 3, null, "01", null, null, null, 1);
            Click("button1");
            // EIFP is refused because it has elements (elmtyn "Y"), and CTDR because it has
            // children.
            Select(Grid1, "itemcd", "EIFP", 1);
            Click("button3", Ok);
            Select(Grid1, "itemcd", "CTDR");
            Click("button3", Ok);
            Assert.Equal(new[] { "요소가 존재하는 항목입니다. 삭제 할 수 없습니다.", "하위 항목이 존재합니다. 삭제 할 수 없습니다." }, messages);
            Assert.All(RowsOf(Grid1, 1).Concat(Grid1.Rows), r => Assert.Equal("-", Cell(r, "status")));
            Select(Grid1, "itemcd", "ETCX");
            Click("button3");
            Assert.Equal("D", Cell(Grid1.ActiveRow, "status"));
        }

        [Fact]
        public void SaveItems_SendsTheChangedRowsAndReloads()
        {
            Select(Grid1, "itemcd", "NURS");
            Click("button7");
            var added = Grid1.ActiveRow;
            Type(Grid1, added, "itemcd", "NRNW");
            Type(Grid1, added, "itemnm", "신규 항목");
            Select(Grid1, "itemcd", "NRQI", 1);
            Click("button3");
            var edited = Select(Grid1, "itemcd", "CTSA", 1);
            Type(Grid1, edited, "remk", "비고 수정");

            // Yes answers the save confirmation.
            Click("button2", Yes);
            Assert.Equal(new[] { "저장 하시겠습니까?" }, messages);
            DataRow nrnw = Items.Select("itemcd = 'NRNW'").Single();
            // Rows sent by the save carry A0001 as lastupdtid. NRWD, which was not changed, keeps
            // its seeded N0201.
            Assert.Equal(new object[] { "신규 항목", "NURS", 2, "01", "A0001" }, new[] { "itemnm", "upitemcd", "depth", "choirefeflag", "lastupdtid" }.Select(k => nrnw[k]));
            Assert.Empty(Items.Select("itemcd = 'NRQI'"));
            Assert.Equal("비고 수정", Items.Select("itemcd = 'CTSA'").Single()["remk"]);
            Assert.Equal("A0001", Items.Select("itemcd = 'CTSA'").Single()["lastupdtid"]);
            Assert.Equal("N0201", Items.Select("itemcd = 'NRWD'").Single()["lastupdtid"]);
            // After the save the grid is reloaded, so the new row shows "-".
            Assert.Equal("-", Cell(Row(Grid1, "itemcd", "NRNW", 1), "status"));
            Assert.Equal("정상적으로 처리되었습니다.", Find<System.Windows.Forms.StatusBar>("sbMessage").Text);
        }

        [Fact]
        public void SaveItems_AddsAChildToTheOnlyItemListed()
        {
            // Every other item with flag "01" is removed, including CTDR's children, leaving CTDR
            // alone.
            foreach (DataRow dr in Items.Select("choirefeflag = '01' AND itemcd <> 'CTDR'")) Items.Rows.Remove(dr);
            Click("button1");
            Select(Grid1, "itemcd", "CTDR");
            Click("button7");
            Type(Grid1, Grid1.ActiveRow, "itemcd", "CTNW");
            Type(Grid1, Grid1.ActiveRow, "itemnm", "신규 항목");
            Click("button2", Yes);
            Assert.Equal("CTDR", Items.Select("itemcd = 'CTNW'").Single()["upitemcd"]);
            Assert.Equal("CTDR", Row(Grid1, "itemcd", "CTNW", 1).ParentRow.Cells["itemcd"].Value);
        }

        [Fact]
        public void SaveItems_ChecksStopTheSaveWithNothingSent()
        {
            Select(Grid1, "itemcd", "NURS");
            Click("button7");
            // The first save stops at the missing code, and the second at the missing name. No
            // answers the confirmation, so nothing is sent.
            Click("button2", Ok);
            Type(Grid1, Grid1.ActiveRow, "itemcd", "NRNW");
            Click("button2", Ok);
            Type(Grid1, Grid1.ActiveRow, "itemnm", "신규 항목");
            Click("button2", No);
            Assert.Equal(new[] { "항목코드를 입력해주세요.", "항목명을 입력해주세요.", "저장 하시겠습니까?" }, messages);
            // 11 is the seeded row count of the server's table.
            Assert.Equal(11, Items.Rows.Count);
        }

        [Fact]
        public void SaveItems_ShowsTheErrorWhenTheServerRefuses()
        {
            Select(Grid1, "itemcd", "NURS");
            Click("button7");
            // NRQI already exists, so the server refuses the save. Yes confirms, and Ok closes the
            // error box.
            Type(Grid1, Grid1.ActiveRow, "itemcd", "NRQI");
            Type(Grid1, Grid1.ActiveRow, "itemnm", "중복");
            Click("button2", Yes, Ok);
            Assert.Equal("저장 중 오류가 발생하였습니다.", messages.Last());
            Assert.Equal("간호질지표 담당자", Items.Select("itemcd = 'NRQI'").Single()["itemnm"]);
        }

        [Fact]
        public void Search_ShowsAFailureOnTheWay()
        {
            // With the server stopped the search fails with one message, and the grid keeps the
            // two top-level rows it had.
            server.Stop();
            Click("button1", Ok);
            Assert.Single(messages);
            Assert.Equal(2, Grid1.Rows.Count);
        }
    }
}
