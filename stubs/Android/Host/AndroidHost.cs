// Stand-in for the Android runtime that hosts the app: the UI thread, activity start, taps, dialogs and scans, for the stand-in phone and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Symbol.XamarinEMDK.Barcode;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using MotionEvent = Android.Views.MotionEvent;
using MotionEventActions = Android.Views.MotionEventActions;

namespace Stubs.Host
{
    /// <summary>
    /// The host side of the stand-in Android. There is one UI thread (the main looper): Forms'
    /// BeginInvokeOnMainThread, timers and await continuations of UI code run on it, one piece of
    /// work at a time. An exception that escapes a piece of UI work would end the app on a device;
    /// here it is kept and thrown by the next WaitForIdle.
    /// </summary>
    public static class AndroidHost
    {
        static readonly object Gate = new object();
        static readonly Queue<Action> Work = new Queue<Action>();
        static readonly List<Exception> Crashes = new List<Exception>();
        static Thread _uiThread;
        static bool _running;
        static DateTime _lastWork = DateTime.UtcNow;
        static string _dataDirectory;
        static Activity _activity;

        /// <summary>Raised on the UI thread after each piece of UI work (the platform refreshes the screen).</summary>
        internal static event Action WorkDone;

        /// <summary>The app's private data folder (Application.Properties); by default LocalApplicationData.</summary>
        public static string DataDirectory
        {
            get => _dataDirectory ?? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            set => _dataDirectory = value;
        }

        public static bool IsOnUiThread => Thread.CurrentThread == _uiThread;

        #region UI thread

        /// <summary>Queues the action on the UI thread.</summary>
        public static void Post(Action action)
        {
            lock (Gate)
            {
                if (_uiThread == null)
                {
                    _uiThread = new Thread(Loop) { IsBackground = true, Name = "main" };
                    _uiThread.Start();
                }
                Work.Enqueue(action);
                Monitor.PulseAll(Gate);
            }
        }

        /// <summary>Runs the action on the UI thread and waits for it; its exception is thrown here.</summary>
        public static void RunOnUiThread(Action action)
        {
            RunOnUiThread<object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>Runs the function on the UI thread and returns its result; its exception is thrown here.</summary>
        public static T RunOnUiThread<T>(Func<T> func)
        {
            if (IsOnUiThread)
            {
                return func();
            }
            var done = new TaskCompletionSource<T>();
            Post(() =>
            {
                try
                {
                    done.SetResult(func());
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            try
            {
                return done.Task.Result;
            }
            catch (AggregateException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Waits until the UI thread has had nothing to do for <paramref name="settle"/> (default
        /// 0: until its queue is empty), at most 30 s. Throws the first exception that escaped UI
        /// work since the last call.
        /// </summary>
        public static void WaitForIdle(TimeSpan? settle = null)
        {
            if (IsOnUiThread)
            {
                throw new InvalidOperationException("WaitForIdle waits for the UI thread, so it cannot run on it.");
            }
            var quiet = settle ?? TimeSpan.Zero;
            var end = DateTime.UtcNow + TimeSpan.FromSeconds(30);
            lock (Gate)
            {
                while (DateTime.UtcNow < end)
                {
                    var idleFor = DateTime.UtcNow - _lastWork;
                    if (Work.Count == 0 && !_running && idleFor >= quiet)
                    {
                        break;
                    }
                    var wait = Work.Count == 0 && !_running ? quiet - idleFor : TimeSpan.FromMilliseconds(50);
                    Monitor.Wait(Gate, wait < TimeSpan.FromMilliseconds(1) ? TimeSpan.FromMilliseconds(1) : wait);
                }
                if (Crashes.Count > 0)
                {
                    var crash = Crashes[0];
                    Crashes.Clear();
                    throw new InvalidOperationException("The app crashed on the UI thread: " + crash.Message, crash);
                }
            }
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
            while (true)
            {
                Action action;
                lock (Gate)
                {
                    while (Work.Count == 0)
                    {
                        Monitor.Wait(Gate);
                    }
                    action = Work.Dequeue();
                    _running = true;
                }
                try
                {
                    action();
                    WorkDone?.Invoke();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Unhandled exception on the UI thread: " + e);
                    lock (Gate)
                    {
                        Crashes.Add(e);
                    }
                }
                lock (Gate)
                {
                    _running = false;
                    _lastWork = DateTime.UtcNow;
                    Monitor.PulseAll(Gate);
                }
            }
        }

        sealed class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => AndroidHost.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => RunOnUiThread(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }

        #endregion

        #region Activity and screen

        /// <summary>
        /// Starts the launcher activity of the assembly (the type marked [Activity(MainLauncher =
        /// true)]) as Android does: OnCreate(null), then OnResume, on the UI thread; then waits
        /// until the UI thread is idle.
        /// </summary>
        public static Activity StartMainActivity(Assembly assembly)
        {
            var type = assembly.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = RunOnUiThread(() =>
            {
                var created = (Activity)Activator.CreateInstance(type);
                created.PerformCreate(null);
                created.PerformResume();
                return created;
            });
            _activity = activity;
            WaitForIdle();
            return activity;
        }

        /// <summary>
        /// The back key: closes the topmost dialog if there is one, else goes to the activity.
        /// Returns false when the activity finished (the app closed).
        /// </summary>
        public static bool PressBack()
        {
            return RunOnUiThread(() =>
            {
                var dialog = AlertDialog.Showing.LastOrDefault();
                if (dialog != null)
                {
                    dialog.Cancel();
                    return true;
                }
                _activity.OnBackPressed();
                if (_activity.IsFinishing)
                {
                    _activity.PerformPause();
                    _activity.PerformStop();
                }
                return !_activity.IsFinishing;
            });
        }

        /// <summary>The user leaves the app (home key): OnPause, then OnStop, on the UI thread; then waits until the UI thread is idle.</summary>
        public static void StopActivity()
        {
            RunOnUiThread(() =>
            {
                _activity.PerformPause();
                _activity.PerformStop();
            });
            WaitForIdle();
        }

        /// <summary>The pages on screen, outermost first (e.g. the FlyoutPage, its flyout, the NavigationPage, its current page).</summary>
        public static IReadOnlyList<Page> ShownPages => RunOnUiThread(() => Platform.Current?.ShownPages.ToList() ?? new List<Page>());

        /// <summary>The open dialogs (DisplayAlert, DisplayActionSheet, native AlertDialogs), the topmost last.</summary>
        public static IReadOnlyList<AlertDialog> Dialogs => RunOnUiThread(() => AlertDialog.Showing.ToList());

        /// <summary>Clicks the button or item with this text in the topmost dialog.</summary>
        public static bool Answer(string text) => RunOnUiThread(() => AlertDialog.Showing.LastOrDefault()?.Answer(text) == true);

        #endregion

        #region Input

        /// <summary>A finger down and up on the native view, through its Touch handlers (on the UI thread).</summary>
        static void Touch(AView view)
        {
            long now = Environment.TickCount;
            view.DispatchTouchEvent(MotionEvent.Obtain(now, now, MotionEventActions.Down, 1, 1, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(now, now + 80, MotionEventActions.Up, 1, 1, 0));
        }

        /// <summary>
        /// Taps the element as a finger would: the innermost element that takes taps handles it,
        /// going out from the element: one with a renderer through the renderer's Touch handlers, a
        /// Button is clicked, a Switch toggles, a TapGestureRecognizer fires. False when nothing
        /// took the tap.
        /// </summary>
        public static bool Tap(Element element)
        {
            return RunOnUiThread(() =>
            {
                for (var current = element; current != null && !(current is Page); current = current.Parent)
                {
                    var visualElement = current as VisualElement;
                    var renderer = visualElement == null ? null : Platform.GetRenderer(visualElement);
                    if (renderer != null)
                    {
                        Touch(renderer.View);
                        return true;
                    }
                    if (visualElement != null && !visualElement.IsEnabled)
                    {
                        return false;
                    }
                    switch (current)
                    {
                        case Button button:
                            ((IButtonController)button).SendClicked();
                            return true;
                        case Switch toggle:
                            toggle.IsToggled = !toggle.IsToggled;
                            return true;
                        case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                            foreach (var recognizer in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                            {
                                recognizer.SendTapped(view);
                            }
                            return true;
                    }
                }
                return false;
            });
        }

        /// <summary>Taps a row of the list, as the list's native view reports it.</summary>
        public static void TapRow(ListView listView, int index)
        {
            RunOnUiThread(() =>
            {
                var rows = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                ((IListViewController)listView).NotifyRowTapped(index, rows[index]);
            });
        }

        /// <summary>Activates a toolbar item, as a tap on the action bar does.</summary>
        public static void TapToolbarItem(ToolbarItem item)
        {
            RunOnUiThread(() => ((IMenuItemController)item).Activate());
        }

        /// <summary>Types the text into the entry (replacing its text) and presses the keyboard's done key.</summary>
        public static void Type(Entry entry, string text)
        {
            RunOnUiThread(() =>
            {
                entry.Text = text;
                ((IEntryController)entry).SendCompleted();
            });
        }

        /// <summary>
        /// The scan engine decodes a barcode: every open scanner gets Data with a successful
        /// collection, on a worker thread as from the EMDK service. Returns the number of scanners
        /// that got it.
        /// </summary>
        public static int Scan(string data, ScanDataCollection.LabelType labelType)
        {
            var collection = new ScanDataCollection(ScannerResults.Success, new List<ScanDataCollection.ScanData> { new ScanDataCollection.ScanData(data, labelType) });
            List<Scanner> scanners;
            lock (Scanner.Open)
            {
                scanners = Scanner.Open.ToList();
            }
            Task.Run(() =>
            {
                foreach (var scanner in scanners)
                {
                    scanner.Deliver(collection);
                }
            }).Wait();
            return scanners.Count;
        }

        #endregion
    }
}
