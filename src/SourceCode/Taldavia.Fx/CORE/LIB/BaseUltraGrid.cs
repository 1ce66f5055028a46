/*
 * Applies column settings to a grid band from parallel delimited strings held in the static
 * UltraGrid_Bind_Data. Captions are split on '^' and every other list on commas. Entry i of each
 * list describes the column whose key is entry i of the key list, for the first ColCount entries.
 * Constructing a BaseUltraGrid replaces that shared static object, so fill it after construction
 * and before calling Gv_InitGridView.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Taldavia.Fx.CORE.LIB
{
    /// <summary>그리드 컬럼 설정 : UltraGrid_Bind_Data의 쉼표(캡션은 ^) 목록으로 밴드의 컬럼을 설정한다.</summary>
    public class BaseUltraGrid
    {
        public static UltraGridBindData UltraGrid_Bind_Data;

        public BaseUltraGrid()
        {
            UltraGrid_Bind_Data = new UltraGridBindData();
        }

        public void Gv_InitGridView(UltraGridBand band)
        {
            UltraGridBindData data = UltraGrid_Bind_Data;
            string[] keys = Split(data.ColumnKey, ',');
            string[] captions = Split(data.HDCaption, '^');
            string[] styles = Split(data.ColumnStyle, ',');
            string[] widths = Split(data.Width, ',');
            string[] editables = Split(data.CellEditable, ',');
            string[] aligns = Split(data.CellHAlignment, ',');
            string[] fixeds = Split(data.Fixed, ',');

            for (int i = 0; i < data.ColCount; i++)
            {
                // The key list must hold at least ColCount entries, or this indexing throws, and
                // each key must name a column of the band; other lists that run short give "" for
                // their missing entries.
                UltraGridColumn col = band.Columns[keys[i]];
                col.Header.Caption = At(captions, i);
                // A blank or non-numeric width parses as 0, which also hides the column; for
                // example, "80,0,x" gives widths 80, 0 and 0, with the last two hidden.
                int.TryParse(At(widths, i), out int width);
                col.Width = width;
                col.Hidden = width == 0;
                // Entries are trimmed but compared case-sensitively, so only lowercase "true"
                // enables editing here and fixing below.
                col.CellActivation = At(editables, i) == "true" ? Activation.AllowEdit : Activation.NoEdit;
                string align = At(aligns, i);
                col.CellAppearance.TextHAlign = align == "center" ? HAlign.Center : align == "right" ? HAlign.Right : align == "left" ? HAlign.Left : HAlign.Default;
                col.Header.Fixed = At(fixeds, i) == "true";

                switch (At(styles, i))
                {
                    case "cbo":
                        ValueList vl = new ValueList();
                        // A cbo column needs an entry under its key in dicColumnItems; items are
                        // listed in the order of their keys' string form, with each value as the
                        // display text.
                        foreach (DictionaryEntry de in data.dicColumnItems[keys[i]].Cast<DictionaryEntry>().OrderBy(d => d.Key.ToString()))
                            vl.ValueListItems.Add(new ValueListItem(de.Key, de.Value.ToString()));
                        col.ValueList = vl;
                        break;
                    case "date":
                        col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
                        break;
                    case "ctl":
                        // dicColumnControl is never created by UltraGridBindData, so a ctl column
                        // needs it assigned, with an entry under the column key.
                        col.EditorComponent = data.dicColumnControl[keys[i]];
                        break;
                }
            }
        }

        private static string[] Split(string s, char separator)
        {
            // Null reads as empty and gives one empty entry; for example, "a, b" gives "a" and
            // "b".
            return (s ?? "").Split(separator).Select(v => v.Trim()).ToArray();
        }

        private static string At(string[] values, int i)
        {
            return i < values.Length ? values[i] : "";
        }
    }

    /// <summary>그리드 컬럼 설정값 : 컬럼키, 캡션, 스타일(cbo, date, ctl), 폭(0은 숨김), 편집("true"만 편집), 정렬, 고정</summary>
    public class UltraGridBindData
    {
        public int ColCount;
        public string ColumnKey;
        public string HDCaption;
        public string ColumnStyle;
        public string Width;
        public string CellEditable;
        public string CellHAlignment;
        public string Fixed;
        public Dictionary<string, Hashtable> dicColumnItems = new Dictionary<string, Hashtable>();
        public Dictionary<string, Control> dicColumnControl;
    }
}
