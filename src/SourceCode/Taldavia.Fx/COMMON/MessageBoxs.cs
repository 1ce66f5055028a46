/*
 * Wraps MessageBox.Show with a fixed Korean caption and icon for information, warning and question
 * prompts. Only QuestionBox returns the button the user pressed.
 */
using System.Windows.Forms;

namespace Taldavia.Fx.COMMON
{
    /// <summary>공통 메시지 박스</summary>
    public static class MessageBoxs
    {
        public static void InformationBox(string msg)
        {
            MessageBox.Show(msg, "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void WarningBox(string msg)
        {
            MessageBox.Show(msg, "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult QuestionBox(string msg, MessageBoxButtons buttons)
        {
            return MessageBox.Show(msg, "확인", buttons, MessageBoxIcon.Question);
        }
    }
}
