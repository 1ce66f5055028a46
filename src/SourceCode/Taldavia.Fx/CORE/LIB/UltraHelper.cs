using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;

namespace Taldavia.Fx.CORE.LIB
{
    /// <summary>컨트롤 도우미</summary>
    public static class UltraHelper
    {
        /// <summary>달력 콤보를 오늘로</summary>
        public static void InitControl(UltraCalendarCombo calendar)
        {
            // DateTime.Today has no time part.
            calendar.Value = DateTime.Today;
        }

        /// <summary>달력 콤보의 일자("yyyyMMdd")</summary>
        public static string GetControlValue(UltraCalendarCombo calendar)
        {
            // For example, 1 June 2023 gives "20230601".
            return calendar.Value.ToString("yyyyMMdd");
        }

        /// <summary>상태바 메시지</summary>
        public static void SetControlValue(UltraStatusBar statusBar, string text)
        {
            statusBar.Text = text;
        }

        /// <summary>그리드 활성 행의 셀 값</summary>
        public static void SetControlValue(UltraGrid grid, string key, object value)
        {
            // When no row is active, nothing is written and no error is raised.
            if (grid.ActiveRow != null) grid.ActiveRow.Cells[key].Value = value;
        }

        /// <summary>그리드 활성 행의 DataRow, 없으면 null</summary>
        public static DataRow GetDataRowToUltraGrid(UltraGrid grid)
        {
            // Gives null also when the bound item is not a DataRowView.
            return (grid.ActiveRow?.ListObject as DataRowView)?.Row;
        }

        /// <summary>그리드 활성 행의 인덱스, 없으면 -1</summary>
        public static int GetActiveRowIndex(UltraGrid grid)
        {
            return grid.ActiveRow == null ? -1 : grid.ActiveRow.Index;
        }
    }
}
