/*
 * Drives the screen through ScreenTest helpers and checks Grid2 rows, which follow the row
 * selected in Grid1. The behaviours covered are listing by base date, adding, deleting, saving and
 * code lookup. Actions pass values such as Ok, Yes, Cancel or Pick along with a click. The tests
 * then check grid cells, the collected messages, or the Elements table after a save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace GALNEREX.Tests
{
    public class ElementTests : ScreenTest
    {
        /// <summary>
        /// Rows added during a test are expected to carry this as fromdd.
        /// </summary>
        private static readonly string Today = DateTime.Today.ToString("yyyyMMdd");

        private string[] ElementCodes => RowsOf(Grid2).Select(r => Cell(r, "elmtcd")).ToArray();

        [Fact]
        public void Elements_AreListedAtTheBaseDate()
        {
            Select(Grid1, "itemcd", "EIFP", 1);
            // Changing input20 to 1 June 2023 and clicking button8 is expected to add a third code
            // to the list.
            Assert.Equal(new[] { "D0101", "D0102" }, ElementCodes);

            Find<UltraCalendarCombo>("input20").Value = new DateTime(2023, 6, 1);
            Click("button8");
            Assert.Equal(new[] { "D0101", "D0102", "D0103" }, ElementCodes);

            Select(Grid1, "itemcd", "CTDR");
            Assert.Empty(ElementCodes);
            Select(Grid1, "itemcd", "NRQI", 1);
            Assert.Empty(ElementCodes);
            Assert.Equal("요청하신 자료가 존재하지 않습니다.", Find<System.Windows.Forms.StatusBar>("sbMessage").Text);
        }

        [Fact]
        public void AddElement_AddsTodaysRowAndLooksUpTheCodeOfTheItemsKind()
        {
            Select(Grid1, "itemcd", "NRQI", 1);
            Click("button6", Pick("", "N0203"));
            var row = Grid2.ActiveRow;
            // The new row is expected with status I, fromdd today, todd 29991231, and the code and
            // name of the picked entry.
            Assert.Equal(new[] { "I", "NRQI", Today, "29991231", "N0203", "강수진" },
                new[] { "status", "itemcd", "fromdd", "todd", "elmtcd", "elmtnm" }.Select(k => Cell(row, k)));

            Select(Grid1, "itemcd", "NRDX", 1);
            Click("button6", Pick("N39", "N390"));
            Assert.Equal("N390", Cell(Grid2.ActiveRow, "elmtcd"));
        }

        [Fact]
        public void AddElement_IsRefusedForAParentOrAnUnsavedItem()
        {
            Select(Grid1, "itemcd", "NURS");
            // Both button6 clicks are refused, each with one message, and no row is added.
            Click("button6", Ok);
            Click("button7");
            Click("button6", Ok);
            Assert.Equal(new[] { "상위항목에서는 요소를 추가할 수 없습니다.", "해당 항목을 저장 후 요소 데이터를 입력해주세요." }, messages);
            Assert.Empty(ElementCodes);
        }

        [Fact]
        public void DeleteElement_DropsANewRowUndoesAnEditAndMarksOnlyEIFPAndQIOM()
        {
            Select(Grid1, "itemcd", "EIFP", 1);
            Click("button6", Cancel);
            Click("button5");
            // After button6 is cancelled, button5 leaves only the two stored codes.
            Assert.Equal(new[] { "D0101", "D0102" }, ElementCodes);

            var row = Select(Grid2, "elmtcd", "D0101");
            Type(Grid2, row, "elmtnm", "바뀐 이름");
            Assert.Equal("U", Cell(row, "status"));
            Click("button5");
            // On an edited stored row, button5 puts the stored name back instead of marking the
            // row D.
            Assert.Equal("김정훈", Cell(row, "elmtnm"));

            Select(Grid2, "elmtcd", "D0102");
            Click("button5");
            // An unedited stored row stays listed with status D until it is saved.
            Assert.Equal("D", Cell(Row(Grid2, "elmtcd", "D0102"), "status"));

            Select(Grid1, "itemcd", "NRWD", 1);
            Click("button5", Ok);
            Assert.Equal(new[] { "등록된 요소는 삭제 할 수 없습니다. 종료 처리 해 주시기 바랍니다." }, messages);
            // For NRWD, the delete is refused with a message and every row keeps status -.
            Assert.All(RowsOf(Grid2), r => Assert.Equal("-", Cell(r, "status")));
        }

        [Fact]
        public void SaveElements_SendsTheChangedRowsAndReloads()
        {
            Select(Grid1, "itemcd", "EIFP", 1);
            Type(Grid2, Row(Grid2, "elmtcd", "D0101"), "elmtnm", "김정훈2");
            Type(Grid2, Row(Grid2, "elmtcd", "D0101"), "fromdd", "2021-03-01");
            Select(Grid2, "elmtcd", "D0102");
            Click("button5");
            Click("button6", Pick("", "D0103"));
            Click("button4", Yes);

            DataRow d0101 = Elements.Select("itemcd = 'EIFP' and elmtcd = 'D0101'").Single();
            // fromdd typed as 2021-03-01 is expected to be stored as 20210301.
            Assert.Equal(new object[] { "김정훈2", "20210301", "29991231", "A0001" }, new[] { "elmtnm", "fromdd", "todd", "lastupdtid" }.Select(k => d0101[k]));
            Assert.Empty(Elements.Select("itemcd = 'EIFP' and elmtcd = 'D0102'"));
            DataRow added = Elements.Select("itemcd = 'EIFP' and elmtcd = 'D0103' and fromdd = '" + Today + "'").Single();
            Assert.Equal(new object[] { "박지훈", "29991231", "A0001" }, new[] { "elmtnm", "todd", "lastupdtid" }.Select(k => added[k]));
            // After the save the grid is reloaded, D0102 is gone, and every status is back to -.
            Assert.Equal(new[] { "D0101", "D0103" }, ElementCodes.OrderBy(c => c));
            Assert.All(RowsOf(Grid2), r => Assert.Equal("-", Cell(r, "status")));
        }

        [Fact]
        public void SaveElements_ChecksStopTheSaveWithNothingSent()
        {
            Select(Grid1, "itemcd", "EIFP", 1);
            Click("button6", Cancel);
            Click("button4", Ok);
            var editor = (UltraTextEditor)Grid2.DisplayLayout.Bands[0].Columns["elmtcd"].EditorComponent;
            Do(() => editor.PerformEditorButtonClick(editor.ButtonsRight[0]), Pick("", "D0103"));
            Type(Grid2, Grid2.ActiveRow, "elmtnm", "");
            Click("button4", Ok);
            Type(Grid2, Grid2.ActiveRow, "elmtnm", "박지훈");
            Type(Grid2, Grid2.ActiveRow, "fromdd", "");
            Click("button4", Ok);
            // Each of the three saves stops with one message: first for an empty code, then an
            // empty name, then an empty start date.
            Assert.Equal(new[] { "요소코드를 입력해주세요.", "요소명을 입력해주세요.", "시작일자를 입력해주세요." }, messages);
            // The unchanged row count shows that none of the stopped saves wrote anything.
            Assert.Equal(16, Elements.Rows.Count);
        }

        [Fact]
        public void CodeLookup_FillsTheActiveRowFromTheSearchedList()
        {
            Select(Grid1, "itemcd", "QIOM", 1);
            var row = Select(Grid2, "elmtcd", "MC");
            var editor = (UltraTextEditor)Grid2.DisplayLayout.Bands[0].Columns["elmtcd"].EditorComponent;
            var listed = new List<string>();
            Do(() => editor.PerformEditorButtonClick(editor.ButtonsRight[0]), Pick("외과", "GS", listed));
            // listed collects the codes offered for the search text.
            Assert.Equal(new[] { "GS", "NS", "OS" }, listed);
            Assert.Equal(new[] { "GS", "외과", "U" }, new[] { Cell(row, "elmtcd"), Cell(row, "elmtnm"), Cell(row, "status") });

            Click("button6", Pick("", "OS"));
            var saved = Row(Grid2, "elmtcd", "NS");
            RightClick(Grid2, saved.Cells["usecd2"], "부서코드 조회", Pick("", "MC"));
            // A lookup from the right-click menu on a stored row sets usecd2 and marks that row U,
            // while the newly added OS row stays I.
            Assert.Equal(new[] { "I", "MC", "U" }, new[] { Cell(Row(Grid2, "elmtcd", "OS"), "status"), Cell(saved, "usecd2"), Cell(saved, "status") });
            Click("button4", Yes);
            Assert.Equal("외과", Elements.Select("itemcd = 'QIOM' and elmtcd = 'GS'").Single()["elmtnm"]);
            Assert.Equal("MC", Elements.Select("itemcd = 'QIOM' and elmtcd = 'NS'").Single()["usecd2"]);
        }
    }
}
