/*
 * Draws a Forms Frame on Android as a pressable button. The native view's background is replaced
 * by a GradientDrawable whose fill, corner radius, 1-pixel border stroke and elevation shadow
 * follow the Frame's properties, both when an element is attached and when one of those properties
 * changes. Raw touch events drive the visual states: a press goes to the clicked state, a release
 * returns to normal and runs the element's Command, and a cancel returns to normal without running
 * it.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using MobileGate.Constants;
using MobileGate.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Frame = Xamarin.Forms.Frame;

[assembly: ExportRenderer(typeof(MobileGate.Controls.FrameImageButton), typeof(MobileGate.Droid.Renderer.FrameImageButtonRenderer))]
namespace MobileGate.Droid.Renderer
{
    public class FrameImageButtonRenderer : VisualElementRenderer<Xamarin.Forms.Frame>
    {
        public FrameImageButtonRenderer(Context context)
            : base(context)
        {
            // Subscribed once in the constructor, so touch handling applies to whatever element
            // the renderer later displays.
            Touch += FrameImageButtonRenderer_Touch;
        }

        void FrameImageButtonRenderer_Touch(object sender, TouchEventArgs e)
        {
            // ActionMasked drops the pointer index bits, so only the kind of action is compared.
            if (e.Event.ActionMasked == MotionEventActions.Down)
            {
                VisualStateManager.GoToState(Element, ThemeConstants.StateClicked);
            }

            if (e.Event.ActionMasked == MotionEventActions.Up)
            {
                VisualStateManager.GoToState(Element, ThemeConstants.StateNormal);
                // The element is tried as FrameTextButton first, then as FrameImageButton; the
                // matching one runs its Command with a null parameter, and a null Command is
                // skipped.
                var buttonT = Element as FrameTextButton;
                if (buttonT == null)
                {
                    var buttonI = Element as FrameImageButton;
                    buttonI.Command?.Execute(null);
                }
                else
                {
                    buttonT.Command?.Execute(null);
                }               
            }

            // A cancelled gesture restores the normal state but runs no command.
            if (e.Event.ActionMasked == MotionEventActions.Cancel)
            {
                VisualStateManager.GoToState(Element, ThemeConstants.StateNormal);
            }

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Frame> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                // A new GradientDrawable is installed for each new element;
                // OnElementPropertyChanged later finds it again through ViewGroup.Background and
                // edits it in place.
                var gradientDrawable = new Android.Graphics.Drawables.GradientDrawable();
                ViewGroup.SetBackground(gradientDrawable);

                UpdateBackgroundColor(gradientDrawable);

                UpdateCornerRadius(gradientDrawable);

                UpdateOutlineColor(gradientDrawable);

                UpdateShadow();
            }
        }

        /// <summary>
        /// Handles changing on Element properties.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event arguments.</param>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // If the background is not a GradientDrawable, the cast gives null and the property
            // change is ignored.
            var gradientDrawable = ViewGroup?.Background as GradientDrawable;

            if (gradientDrawable != null)
            {

                // This resets the stroke on every property change, with the width 1 that
                // UpdateOutlineColor uses too.
                gradientDrawable.SetStroke(1, Element.BorderColor.ToAndroid());
                // At most one of the four tracked properties is handled per event; any other
                // property name changes nothing beyond the stroke reset above.
                if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
                {
                    UpdateBackgroundColor(gradientDrawable);
                }
                else if (e.PropertyName == Frame.CornerRadiusProperty.PropertyName)
                {
                    UpdateCornerRadius(gradientDrawable);
                }
                else if (e.PropertyName == Frame.BorderColorProperty.PropertyName)
                {
                    UpdateOutlineColor(gradientDrawable);
                }
                else if (e.PropertyName == Frame.HasShadowProperty.PropertyName)
                {
                    UpdateShadow();
                }
            }
        }

        /// <summary>
        /// Overridden empty so the base class's own background update does not run; the colour is
        /// applied through the GradientDrawable overload instead.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
            //do nothing
        }

        void UpdateCornerRadius(GradientDrawable drawable)
        {
            // The Frame's CornerRadius is passed straight through, so it is used as a pixel radius
            // with no density conversion here.
            drawable.SetCornerRadius(Element.CornerRadius);
        }

        void UpdateOutlineColor(GradientDrawable drawable)
        {
            drawable.SetStroke(1, Element.BorderColor.ToAndroid());
        }

        void UpdateBackgroundColor(GradientDrawable drawable)
        {
            // The Android colour is cast to its packed ARGB int, the form SetColor takes.
            drawable.SetColor((int)Element.BackgroundColor.ToAndroid());
        }

        void UpdateShadow()
        {
            if (Element.HasShadow)
            {
                // The elevation is 10 density-independent units converted to pixels. A value of 0
                // removes the shadow.
                this.Elevation = this.Context.ToPixels(10);
            }
            else
            {
                this.Elevation = 0f;
            }
        }
    }
}
