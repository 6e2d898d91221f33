using System.Windows.Input;
using Xamarin.Forms;

namespace MobileGate.Controls
{
    /// <summary>
    /// StackLayout that runs Command when tapped. The tap is handled by the platform renderer,
    /// which also shows the press feedback.
    /// </summary>
    public class ClickableStackLayout : StackLayout
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.
                               Create(propertyName: "Command",
                                returnType: typeof(ICommand),
                                declaringType: typeof(ClickableStackLayout),
                                defaultValue: null,
                                defaultBindingMode: BindingMode.OneWay);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
    }
}
