// Stand-in for Infragistics.Win.Misc, .UltraWinStatusBar, .UltraWinSchedule and .UltraWinEditors
// (commercial Infragistics NetAdvantage, not served here), each control on its WinForms counterpart.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public class UltraPanel : Panel
    {
        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill };
            Controls.Add(ClientArea);
        }

        public Panel ClientArea { get; }
    }

    public class UltraGroupBox : Panel, ISupportInitialize
    {
        public UltraGroupBox()
        {
            BorderStyle = BorderStyle.FixedSingle;
            ContentPadding = new ContentPaddingInfo(this);
        }

        public ContentPaddingInfo ContentPadding { get; }
        public void BeginInit() { }
        public void EndInit() { }

        public class ContentPaddingInfo
        {
            private readonly Control owner;
            internal ContentPaddingInfo(Control owner) { this.owner = owner; }
            private Padding P { get => owner.Padding; set => owner.Padding = value; }
            public int Left { get => P.Left; set => P = new Padding(value, P.Top, P.Right, P.Bottom); }
            public int Top { get => P.Top; set => P = new Padding(P.Left, value, P.Right, P.Bottom); }
            public int Right { get => P.Right; set => P = new Padding(P.Left, P.Top, value, P.Bottom); }
            public int Bottom { get => P.Bottom; set => P = new Padding(P.Left, P.Top, P.Right, value); }
        }
    }

    public class UltraLabel : Label
    {
        private Appearance appearance = new Appearance();

        public Appearance Appearance
        {
            get => appearance;
            set
            {
                appearance = value;
                string v = value.TextVAlignAsString == "Middle" ? "Middle" : value.TextVAlignAsString == "Bottom" ? "Bottom" : "Top";
                string h = value.TextHAlignAsString == "Right" ? "Right" : value.TextHAlignAsString == "Center" ? "Center" : "Left";
                TextAlign = (ContentAlignment)System.Enum.Parse(typeof(ContentAlignment), v + h);
            }
        }

        /// <summary>Left/right and top/bottom padding of the text.</summary>
        public new Size Padding
        {
            get => new Size(base.Padding.Left, base.Padding.Top);
            set => base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height);
        }
    }

    public class UltraButton : Button
    {
        private Appearance appearance = new Appearance();
        private Appearance hotTrackAppearance = new Appearance();

        public Appearance Appearance
        {
            get => appearance;
            set
            {
                appearance = value;
                if (!value.BackColor.IsEmpty) BackColor = value.BackColor;
                if (!value.ForeColor.IsEmpty) ForeColor = value.ForeColor;
                if (!value.BorderColor.IsEmpty) FlatAppearance.BorderColor = value.BorderColor;
            }
        }

        public Appearance HotTrackAppearance
        {
            get => hotTrackAppearance;
            set
            {
                hotTrackAppearance = value;
                if (!value.BackColor.IsEmpty) FlatAppearance.MouseOverBackColor = value.BackColor;
            }
        }

        public UIElementButtonStyle ButtonStyle
        {
            get => FlatStyle == FlatStyle.Flat ? UIElementButtonStyle.Flat : UIElementButtonStyle.Default;
            set => FlatStyle = value == UIElementButtonStyle.Flat ? FlatStyle.Flat : FlatStyle.Standard;
        }

        /// <summary>
        /// UseAppStyling is only stored in this stub. In Infragistics it decides whether the
        /// control follows the application's style library.
        /// </summary>
        public bool UseAppStyling { get; set; }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusBar : StatusBar, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    public class DateButton
    {
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    using Infragistics.Win.UltraWinSchedule.CalendarCombo;

    public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
    {
        public UltraCalendarCombo()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd";
        }

        public List<DateButton> DateButtons { get; } = new List<DateButton>();
        public int NonAutoSizeHeight { get; set; }
        /// <summary>
        /// NullDateLabel is stored but never shown here, and the DateTimePicker underneath cannot
        /// show an empty date. The Infragistics calendar combo displays this text when its value is
        /// null.
        /// </summary>
        public string NullDateLabel { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public class EditorButton
    {
        public string Text { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
    }

    /// <summary>A text editor with buttons at its right; in a grid column it edits that column's cells.</summary>
    public class UltraTextEditor : TextBox
    {
        public List<EditorButton> ButtonsRight { get; } = new List<EditorButton>();

        public event EditorButtonEventHandler EditorButtonClick;

        /// <summary>Raises EditorButtonClick as a press of the button does.</summary>
        public void PerformEditorButtonClick(EditorButton button)
        {
            EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(button));
        }
    }
}
