using System;

namespace MobileGate.Controls
{
    /// <summary>
    /// Describes a dialog with one input field; IEntryPopupLoader shows it on the platform and
    /// reports the entered text through OnPopupClosed.
    /// </summary>
    public class PopUpWithEntry
    {
        /// <summary>
        /// Raised when the dialog is confirmed. A cancelled dialog raises nothing.
        /// </summary>
        public event EventHandler<PopUpWithEntryClosedArgs> PopupClosed;

        public string HintInputText { get; set; }

        public string OkBtnText { get; set; }

        public string CancelBtnText { get; set; }

        public void OnPopupClosed(PopUpWithEntryClosedArgs e)
        {
            PopupClosed?.Invoke(this, e);
        }
    }

    public class PopUpWithEntryClosedArgs : EventArgs
    {
        public string EnteredText { get; set; }
    }
}
