/*
 * Wraps System.Windows.Forms.MessageBox so every prompt and notice shares the one caption given at
 * construction. The two Confirm methods show Yes/No boxes with a question or error icon and turn
 * the answer into a bool that is true only for Yes. The Show methods display OK-only boxes with an
 * information, error or warning icon. ShowSystemErrorMessage sends an exception's full text
 * through the error variant.
 */
using System;
using System.Windows.Forms;

namespace RegisterLibraryToExpert
{
    class MessageDialog
    {
        private readonly IWin32Window _Owner;
        private readonly string _Caption;

        internal MessageDialog( IWin32Window owner, string caption )
        {
            _Owner = owner;
            _Caption = caption;
        }
        #region Message box
        // YES/NO question
        internal bool ConfirmYesNoQuestion( string text )
        {
            return MessageBox.Show( text, _Caption,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question ) == DialogResult.Yes;
        }
        // YES/NO error
        internal bool ConfirmYesNoError( string text )
        {
            return MessageBox.Show( text, _Caption,
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Error ) == DialogResult.Yes;
        }
        // Message for information
        internal void ShowOkInfomation( string text )
        {
            MessageBox.Show( text, _Caption,
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information );
        }
        // Message for error
        internal void ShowOkError( string text )
        {

            MessageBox.Show( text, _Caption, MessageBoxButtons.OK, MessageBoxIcon.Error );
        }
        // Message for warning
        internal void ShowOkWaring( string text )
        {
            MessageBox.Show( text, _Caption,
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning );

        }

        internal void ShowSystemErrorMessage( Exception ex )
        {
            // Exception.ToString includes the type, message, inner exceptions and stack trace, so
            // this box can be long.
            ShowOkError( ex.ToString() );
        }
        #endregion
    }
}
