// Stand-in for the Android.Views and Android.Views.InputMethods types of Mono.Android that MobileGate.Droid calls.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
    /// <summary>
    /// A native view without drawing. Touches reach it through DispatchTouchEvent: the Touch
    /// handlers first while the view is enabled (a handler consumes the event unless it clears
    /// Handled), then OnTouchEvent, which clicks an enabled clickable view on Up.
    /// </summary>
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public event EventHandler<TouchEventArgs> Touch;

        public event EventHandler Click;

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public Context Context { get; }

        public Drawable Background { get; set; }

        public Drawable Foreground { get; set; }

        public bool Pressed { get; set; }

        public bool Clickable { get; set; }

        public bool Enabled { get; set; } = true;

        public bool IsFocused { get; private set; }

        public float Elevation { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>Views of the stand-in are never attached to a window.</summary>
        public IBinder WindowToken => null;

        public int PaddingTop { get; private set; }

        public int PaddingBottom { get; private set; }

        /// <summary>
        /// Only the top and bottom paddings are kept here, and the left and right arguments are
        /// dropped; Android stores all four paddings on the view.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingTop = top;
            PaddingBottom = bottom;
        }

        public void SetBackground(Drawable background)
        {
            Background = background;
        }

        public void SetBackgroundDrawable(Drawable background)
        {
            Background = background;
        }

        public void SetBackgroundColor(Android.Graphics.Color color)
        {
            Background = new ColorDrawable(color);
        }

        /// <summary>
        /// In this stub the view always takes focus and the method always returns true, and no view
        /// ever loses focus; on Android a view that is not focusable gets no focus and requestFocus
        /// returns false, and the view that had focus loses it.
        /// </summary>
        public bool RequestFocus()
        {
            if (!IsFocused)
            {
                IsFocused = true;
                FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            }
            return true;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            var touch = Touch;
            if (touch != null && Enabled)
            {
                var args = new TouchEventArgs(true, e);
                touch(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!Clickable)
            {
                return false;
            }
            if (!Enabled)
            {
                return true;
            }
            Pressed = e.ActionMasked == MotionEventActions.Down;
            if (e.ActionMasked == MotionEventActions.Up)
            {
                PerformClick();
            }
            return true;
        }

        public bool PerformClick()
        {
            var click = Click;
            click?.Invoke(this, EventArgs.Empty);
            return click != null;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }
    }

    /// <summary>A view with children; a touch goes to the topmost child that takes it, else to the group.</summary>
    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => _children[index];

        public void AddView(View child)
        {
            _children.Add(child);
        }

        /// <summary>
        /// Each child is offered the event, from the last added to the first, without checking
        /// whether the touch point lies inside it; Android only dispatches to children under the
        /// touch point.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            for (int i = _children.Count - 1; i >= 0; i--)
            {
                if (_children[i].DispatchTouchEvent(e))
                {
                    return true;
                }
            }
            return base.DispatchTouchEvent(e);
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            /// <summary>
            /// The width and height are discarded in this stub; Android keeps them in the Width and
            /// Height fields.
            /// </summary>
            public LayoutParams(int width, int height)
            {
            }
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Cancel = 3,
        Mask = 255
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float _x;
        readonly float _y;

        MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            _x = x;
            _y = y;
        }

        /// <summary>
        /// The times and the meta state are ignored here; Android keeps them in the obtained event.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent(action, x, y);
        }

        public MotionEventActions Action { get; }

        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;

        public float GetX() => _x;

        public float GetY() => _y;
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum ShowFlags
    {
        Forced = 2
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1
    }

    /// <summary>The soft keyboard; the stand-in phone has none to show or hide.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        internal static readonly InputMethodManager Instance = new InputMethodManager();

        InputMethodManager()
        {
        }

        public void ShowSoftInput(View view, ShowFlags flags)
        {
        }

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
        {
        }

        public void HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
        }
    }
}
