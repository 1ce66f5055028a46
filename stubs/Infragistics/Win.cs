// Stand-in for Infragistics.Win (commercial Infragistics NetAdvantage, not served here):
// the appearance, enums and UI element lookup that the screen and the framework use, on WinForms.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum GradientStyle { None, Vertical, Horizontal }
    public enum GradientAlignment { Default, Element }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted }
    public enum UIElementButtonStyle { Default, Flat }
    public enum HeaderStyle { Default, WindowsXPCommand }
    public enum TextTrimming { Default, EllipsisCharacter }
    public enum Alpha { Default, Transparent, Opaque }
    public enum HAlign { Default, Left, Center, Right }

    /// <summary>Colours and alignment of an element; the controls read what they can show.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Alpha ThemedElementAlpha { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public HAlign TextHAlign { get; set; }
        public string TextHAlignAsString { get; set; } = "Default";
        public string TextVAlignAsString { get; set; } = "Default";
    }

    /// <summary>A value list of a column: data value and display text pairs.</summary>
    public class ValueList
    {
        public List<ValueListItem> ValueListItems { get; } = new List<ValueListItem>();
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() => DisplayText;
    }

    /// <summary>An element of a control under a point, with what it shows (a grid cell).</summary>
    public class UIElement
    {
        private readonly Func<Point, object> hitTest;
        private readonly object context;

        public UIElement(Func<Point, object> hitTest, object context) { this.hitTest = hitTest; this.context = context; }

        public UIElement ElementFromPoint(Point point) => new UIElement(hitTest, hitTest(point));

        public object GetContext(Type type) => type.IsInstanceOfType(context) ? context : null;
    }
}
