/*
 * Wraps WinForms message boxes so that every dialog uses the application name from the resources
 * as its caption. The Confirm methods show Yes and No buttons and return true only when the user
 * picks Yes. The Show methods offer only OK and return nothing. ShowSystemErrorMessage sends an
 * exception's full text through ShowOkError. The methods differ only in their buttons and icon.
 */
using System;
using System.Windows.Forms;

namespace MotionFBManager
{
    // 共通メッセージボックスクラスです
    class MsgUtility
    {
        /// <summary>
        /// メッセージボックスを開きます
        /// </summary>
        internal static Boolean ConfirmQuestion(string text)
        {
            // The MessageBox result is compared with Yes, so answering No gives false.
            return (DialogResult.Yes == MessageBox.Show(text, MotionFBManager.Properties.Resources.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question));
        }

        /// <summary>
        /// Same Yes/No check as ConfirmQuestion, shown with the information icon.
        /// </summary>
        internal static Boolean ConfirmInfomation(string text)
        {
            return (DialogResult.Yes == MessageBox.Show(text, MotionFBManager.Properties.Resources.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Information));
        }

        /// <summary>
        /// Same Yes/No check, shown with the error icon.
        /// </summary>
        internal static Boolean ConfirmErrorYesNo(string text)
        {
            return (DialogResult.Yes == MessageBox.Show(text, MotionFBManager.Properties.Resources.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Error));
        }

        /// <summary>
        /// Same Yes/No check, shown with the warning icon.
        /// </summary>
        internal static Boolean ConfirmWaringYesNo(string text)
        {
            return (DialogResult.Yes == MessageBox.Show(text, MotionFBManager.Properties.Resources.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning));
        }

        /// <summary>
        /// メッセージボックスを開きます
        /// </summary>
        /// <param name="text">表示するメッセージ</param>
        internal static void ShowOkInfomation(string text)
        {
            // The dialog result is discarded, so the caller only waits for the user to close it.
            MessageBox.Show(text, MotionFBManager.Properties.Resources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// メッセージボックスを開きます
        /// </summary>
        /// <param name="text">表示するメッセージ</param>
        internal static void ShowOkError(string text)
        {
            MessageBox.Show(text, MotionFBManager.Properties.Resources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// メッセージボックスを開きます
        /// </summary>
        /// <param name="text">表示するメッセージ</param>
        internal static void ShowOkWaring(string text)
        {
            MessageBox.Show(text, MotionFBManager.Properties.Resources.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 予期せぬ例外の内容をエラーのメッセージボックスで表示します。
        /// </summary>
        /// <param name="ex">発生した例外クラス</param>
        internal static void ShowSystemErrorMessage(Exception ex)
        {
            // Exception.ToString includes the exception type, message and stack trace, so all of
            // them appear in the error dialog.
            ShowOkError(ex.ToString());
        }
    }
}
