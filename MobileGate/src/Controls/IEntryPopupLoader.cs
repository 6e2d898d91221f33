/*
 * Contract for displaying a given PopUpWithEntry; each implementation decides how.
 */
using Xamarin.Forms;

namespace MobileGate.Controls
{
    public interface IEntryPopupLoader
    {
        void ShowPopup(PopUpWithEntry reference);
    }
}
