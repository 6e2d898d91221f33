/*
 * Shows a modal Android alert dialog holding one numeric text field, built from a PopUpWithEntry's
 * hint and button texts. OK hides the keyboard and passes the typed text back through the entry's
 * OnPopupClosed, while Cancel only hides the keyboard. The dialog is not cancelable, so only its
 * two buttons close it. Focus changes on the field show or hide the soft keyboard.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MobileGate.Controls;

namespace MobileGate.Droid.Renderer
{
    public class PopUpWithEntryLoader : IEntryPopupLoader
    {
        public void ShowPopup(PopUpWithEntry entryPopUp)
        {
            var builder = new AlertDialog.Builder(Xamarin.Forms.Forms.Context, Resource.Style.MyAlertDialogStyle);
            var layout = new LinearLayout(Xamarin.Forms.Forms.Context);
            layout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            TextInputLayout textInputLayout = new TextInputLayout(Xamarin.Forms.Forms.Context);
            LinearLayout.LayoutParams lp1 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // These margins are raw pixel values (left 20, top 40, right 24, bottom 0), not scaled
            // by screen density.
            lp1.SetMargins(20, 40, 24, 0);
            textInputLayout.LayoutParameters = lp1;
            EditText editTextInput = new EditText(Xamarin.Forms.Forms.Context);
            // ClassNumber asks the input method for a numeric keyboard.
            editTextInput.InputType = Android.Text.InputTypes.ClassNumber;
            editTextInput.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            editTextInput.Hint = entryPopUp.HintInputText;
            textInputLayout.AddView(editTextInput);
            layout.AddView(textInputLayout);
            builder.SetView(layout);
            // Focus changes open or close the keyboard; the handler casts the sender back to the
            // EditText.
            editTextInput.FocusChange += Input_FocusChange;
            builder.SetPositiveButton(entryPopUp.OkBtnText, (senderAlert, args) =>
            {
                HideKeyboard(editTextInput);
                // The text is read at the moment OK is pressed and is an empty string if nothing
                // was typed.
                entryPopUp.OnPopupClosed(new PopUpWithEntryClosedArgs { EnteredText = editTextInput.Text });
            });
            builder.SetNegativeButton(entryPopUp.CancelBtnText, (senderAlert, args) =>
            {
                // Cancel reports nothing back to the PopUpWithEntry.
                HideKeyboard(editTextInput);
            });
            builder.SetCancelable(false);
            builder.Show();
        }

        void Input_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            var inputBox = sender as EditText;
            if (e.HasFocus)
            {
                ShowKeyboard(inputBox);
            }
            else
            {
                HideKeyboard(inputBox);
            }
        }

        void ShowKeyboard(View view)
        {
            view.RequestFocus();

            var imm = view.Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            // The keyboard is shown with the Forced flag and then toggled, both through the same
            // InputMethodManager.
            imm.ShowSoftInput(view, ShowFlags.Forced);
            imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
        }

        private void HideKeyboard(View view)
        {
            InputMethodManager imm = view.Context.GetSystemService(Context.InputMethodService) as InputMethodManager;
            // Hiding goes through the field's window token, so it targets the window that holds
            // the dialog's field.
            imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
        }
    }
}
