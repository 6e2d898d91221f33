/*
 * Shows an area name, a device name and a live date and time. OnPropertyChanged copies changes to
 * the AreaName and DeviceName bindable properties into their labels. StartTimer fills the date and
 * time labels at once, then again each second from server-adjusted time. It keeps going until
 * StopTimer is called or StartTimer runs again. Each start gets a number, so only the newest timer
 * keeps ticking.
 */
using System;

using MobileGate.Constants;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MobileGate.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpperPartIssueTicketPayment : ContentView
    {
        public UpperPartIssueTicketPayment()
        {
            InitializeComponent();
        }

        #region Properties

        public static readonly BindableProperty AreaNameProperty = BindableProperty.Create("AreaName", typeof(string),
            typeof(UpperPartIssueTicketPayment), null, BindingMode.TwoWay);

        public string AreaName
        {
            get { return (string)GetValue(AreaNameProperty); }
            set { SetValue(AreaNameProperty, value); }
        }

        public static readonly BindableProperty DeviceNameProperty = BindableProperty.Create("DeviceName", typeof(string),
            typeof(UpperPartIssueTicketPayment), null, BindingMode.OneWay);

        public string DeviceName
        {
            get { return (string)GetValue(DeviceNameProperty); }
            set { SetValue(DeviceNameProperty, value); }
        }

        #endregion

        #region Timer

        public bool _stopTimer = false;

        /// <summary>
        /// Counts the starts; a timer whose start is not the last one stops at its next tick.
        /// </summary>
        int _timerStarts;

        public void StartTimer()
        {
            _stopTimer = false;
            // Capturing the incremented count lets an older timer see that a later start happened
            // and end itself. Without it, restarting would leave two timers updating the labels.
            int start = ++_timerStarts;

            SetDateTime();

            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    SetDateTime();
                });

                // This check runs after the update is queued, so a stopped timer still refreshes
                // the labels once more before ending. Returning false ends the timer.
                if (_stopTimer || start != _timerStarts)
                {
                    return false;
                }

                return true;
            });
        }

        public void StopTimer()
        {
            _stopTimer = true;
        }

        private void SetDateTime()
        {
            // Without configuration info, the labels keep their previous text.
            if (Models.Common.Current.ConfigInfo != null)
            {
                var today = App.GetCalculatedServerTime();
                dateLabel.Text = today.ToString(App.GetDateFormat());
                timeLabel.Text = today.ToString(App.GetTimeFormat());
            }
        }

        #endregion

        #region OnPropertyChanged

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == AreaNameProperty.PropertyName)
            {
                labelArea.Text = AreaName;
            }
            if (propertyName == DeviceNameProperty.PropertyName)
            {
                labelDevice.Text = DeviceName;
            }
        }

        #endregion
    }
}
