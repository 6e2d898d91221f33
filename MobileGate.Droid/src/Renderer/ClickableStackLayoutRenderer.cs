/*
 * Makes a ClickableStackLayout behave like a tappable item on Android. It lays the theme's
 * selectable-item ripple over the view as its foreground and drives the pressed state from raw
 * touch events. Down sets pressed and Cancel clears it. Up moves the ripple hotspot to where the
 * finger lifted, clears pressed and runs the element's Command.
 */
using System;

using Android.Content;
using Android.Util;
using Xamarin.Forms.Platform.Android;
using MobileGate.Droid.Renderer;
using Xamarin.Forms;
using MobileGate.Controls;
using Android.Views;
using Android.Graphics.Drawables;
[assembly: ExportRenderer(typeof(ClickableStackLayout), typeof(ClickableStackLayoutRenderer))]

namespace MobileGate.Droid.Renderer
{
    public class ClickableStackLayoutRenderer : VisualElementRenderer<StackLayout>
    {
        public ClickableStackLayoutRenderer(Context context) : base(context)
        {
            this.Touch += ClickableStackLayoutRenderer_Touch;
            // The foreground is set once here so the view has a ripple before the first touch
            // arrives.
            this.Foreground = CreateRippleDrawable(this.Context);
        }

        public Drawable CreateRippleDrawable(Context context)
        {
            var rippleValue = new TypedValue();
            // Resolves the theme's selectableItemBackground attribute to a resource id, following
            // references because resolveRefs is true. That id is then loaded as a drawable with
            // the same theme.
            this.Context.Theme.ResolveAttribute(Resource.Attribute.selectableItemBackground, rippleValue, true);

            return context.Resources.GetDrawable(rippleValue.ResourceId, context.Theme);
        }

        private void ClickableStackLayoutRenderer_Touch(object sender, TouchEventArgs e)
        {
            // A new ripple drawable replaces the foreground on every touch event, Move included,
            // so the hotspot set below applies to the drawable in use right now.
            this.Foreground = CreateRippleDrawable(this.Context);
            if (e.Event.Action == MotionEventActions.Down)
            {
                this.Pressed = true;
            }
            if (e.Event.Action == MotionEventActions.Cancel)
            {
                this.Pressed = false;
            }
            // Runs the command on Up wherever the finger is lifted. Element must be a
            // ClickableStackLayout; one without a Command does nothing.
            if (e.Event.Action == MotionEventActions.Up)
            {
                // The hotspot is placed before Pressed goes false, so the ripple's release is
                // drawn from the point where the finger lifted.
                this.Foreground.SetHotspot(e.Event.GetX(), e.Event.GetY());
                this.Pressed = false;
                (this.Element as ClickableStackLayout).Command?.Execute(null);
            }
        }
    }
}
