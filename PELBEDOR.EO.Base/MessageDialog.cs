/*
 * Wraps MessageBox behind its own enums, whose values equal the WinForms ones, so each call is a
 * plain cast in both directions.
 */
using System.Windows.Forms;

namespace PELBEDOR.Forms
{
    public enum MessageDialogButtons
    {
        OK = MessageBoxButtons.OK,
        YesNoCancel = MessageBoxButtons.YesNoCancel
    }

    public enum MessageDialogIcon
    {
        None = MessageBoxIcon.None,
        Error = MessageBoxIcon.Error,
        Question = MessageBoxIcon.Question
    }

    public enum MessageDialogResult
    {
        OK = DialogResult.OK,
        Cancel = DialogResult.Cancel,
        Yes = DialogResult.Yes,
        No = DialogResult.No
    }

    public static class MessageDialog
    {
        public static MessageDialogResult ShowMessage(string text, string caption)
        {
            // A null owner gives the same result as the ownerless MessageBox.Show; this shows only
            // an OK button and no icon.
            return ShowMessage(null, text, caption, MessageDialogButtons.OK, MessageDialogIcon.None);
        }

        public static MessageDialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageDialogButtons buttons, MessageDialogIcon icon)
        {
            return (MessageDialogResult)MessageBox.Show(owner, text, caption, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
        }

        public static MessageDialogResult ShowQuestionMessage(string text, string caption)
        {
            // Passes YesNo directly, since MessageDialogButtons has no such member; the result is
            // Yes or No.
            return (MessageDialogResult)MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
