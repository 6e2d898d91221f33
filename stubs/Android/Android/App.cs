// Stand-in for the Android.App types of Mono.Android that MobileGate.Droid calls: activity, application and dialogs.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }

        public string Label { get; set; }

        public string Theme { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }
    }

    /// <summary>
    /// An activity; the stand-in host drives its lifecycle on the UI thread (Perform*), as the
    /// Android activity thread does.
    /// </summary>
    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        public bool IsFinishing { get; private set; }

        /// <summary>The back key: by default the activity finishes.</summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void Finish()
        {
            IsFinishing = true;
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal void PerformResume() => OnResume();

        internal void PerformPause() => OnPause();

        internal void PerformStop() => OnStop();
    }

    public class Application : Context
    {
        /// <summary>The application context; set by Xamarin.Forms.Forms.Init.</summary>
        public static Context Context { get; internal set; }
    }

    /// <summary>
    /// A dialog with a title, a message, a content view, a list of items and up to three buttons.
    /// The shown ones are listed by the stand-in host (AndroidHost.Dialogs), which answers them.
    /// </summary>
    public class AlertDialog : Java.Lang.Object
    {
        internal static readonly List<AlertDialog> Showing = new List<AlertDialog>();

        readonly Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> _buttons = new Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();
        string[] _items = new string[0];
        EventHandler<DialogClickEventArgs> _itemsHandler;
        bool _cancelable = true;

        AlertDialog()
        {
        }

        public event EventHandler CancelEvent;

        public string Title { get; private set; }

        public string Message { get; private set; }

        public View ContentView { get; private set; }

        public IReadOnlyList<string> Items => _items;

        /// <summary>The button texts as Android lays them out: negative, positive.</summary>
        public IReadOnlyList<string> Buttons => new[] { DialogButtonType.Negative, DialogButtonType.Positive }
            .Where(_buttons.ContainsKey).Select(b => _buttons[b].Key).ToList();

        public bool IsShowing => Showing.Contains(this);

        public void Show()
        {
            if (!IsShowing)
            {
                Showing.Add(this);
            }
        }

        public void Dismiss()
        {
            Showing.Remove(this);
        }

        /// <summary>The back key: a cancelable dialog closes and raises CancelEvent.</summary>
        public bool Cancel()
        {
            if (!_cancelable || !IsShowing)
            {
                return false;
            }
            Dismiss();
            CancelEvent?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Clicks the button or the item with this text; the dialog closes first, as on Android.</summary>
        public bool Answer(string text)
        {
            foreach (var button in _buttons)
            {
                if (button.Value.Key == text)
                {
                    Dismiss();
                    button.Value.Value?.Invoke(this, new DialogClickEventArgs((int)button.Key));
                    return true;
                }
            }
            int item = Array.IndexOf(_items, text);
            if (item >= 0)
            {
                Dismiss();
                _itemsHandler?.Invoke(this, new DialogClickEventArgs(item));
                return true;
            }
            return false;
        }

        public class Builder
        {
            readonly AlertDialog _dialog = new AlertDialog();

            public Builder(Context context)
            {
            }

            public Builder(Context context, int themeResId)
            {
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                _dialog.ContentView = view;
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog._items = items;
                _dialog._itemsHandler = handler;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Positive, text, handler);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton(DialogButtonType.Negative, text, handler);

            public Builder SetCancelable(bool cancelable)
            {
                _dialog._cancelable = cancelable;
                return this;
            }

            public AlertDialog Create() => _dialog;

            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }

            Builder SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog._buttons[which] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
                return this;
            }
        }
    }
}
