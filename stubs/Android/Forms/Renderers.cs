// Stand-in for the renderer base classes and extensions of Xamarin.Forms.Platform.Android that MobileGate.Droid's renderers use.
using System;
using System.ComponentModel;
using AButton = global::Android.Widget.Button;
using AColor = global::Android.Graphics.Color;
using AContext = global::Android.Content.Context;
using AEditText = global::Android.Widget.EditText;
using AView = global::Android.Views.View;
using AViewGroup = global::Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        AView View { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    /// <summary>
    /// The native view group of a Forms element. SetElement hands the element over
    /// (OnElementChanged), property changes arrive in OnElementPropertyChanged, and the native
    /// view is enabled only while the element is.
    /// </summary>
    public class VisualElementRenderer<TElement> : AViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(AContext context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        public AViewGroup ViewGroup => this;

        public AView View => this;

        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            }
            Element = element;
            if (element != null)
            {
                element.PropertyChanged += OnElementPropertyChanged;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
            if (element != null)
            {
                UpdateIsEnabled();
                UpdateBackgroundColor();
            }
        }

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
            {
                UpdateBackgroundColor();
            }
            else if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
            {
                UpdateIsEnabled();
            }
        }

        protected virtual void UpdateBackgroundColor()
        {
            if (!Element.BackgroundColor.IsDefault)
            {
                SetBackgroundColor(Element.BackgroundColor.ToAndroid());
            }
        }

        protected virtual void UpdateIsEnabled()
        {
            Enabled = Element.IsEnabled;
        }
    }

    /// <summary>A renderer that shows its element through one native control.</summary>
    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(AContext context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => default(TNativeView);

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            // Unlike Xamarin.Forms, where the base ViewRenderer creates no control and each
            // built-in or custom renderer calls SetNativeControl itself, this stub creates and
            // adds the control from CreateNativeControl as soon as an element arrives and Control
            // is still null.
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(CreateNativeControl());
            }
            base.OnElementChanged(e);
        }

        protected override void UpdateIsEnabled()
        {
            base.UpdateIsEnabled();
            if (Control != null)
            {
                Control.Enabled = Element.IsEnabled;
            }
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, AEditText>
    {
        public EntryRenderer(AContext context) : base(context)
        {
        }

        /// <summary>
        /// Unlike Xamarin.Forms' EntryRenderer, which keeps the EditText's text, placeholder and
        /// keyboard in step with the Entry, this stub's EditText takes nothing from the Entry.
        /// </summary>
        protected override AEditText CreateNativeControl() => new AEditText(Context);
    }

    public class PickerRenderer : ViewRenderer<Picker, AEditText>
    {
        public PickerRenderer(AContext context) : base(context)
        {
        }

        /// <summary>
        /// Unlike Xamarin.Forms' PickerRenderer, which opens a selection dialog on a click and
        /// shows the selected item, this stub's EditText does neither.
        /// </summary>
        protected override AEditText CreateNativeControl() => new AEditText(Context);
    }

    /// <summary>A click on the native button is a click on the Forms button.</summary>
    public class ButtonRenderer : ViewRenderer<Button, AButton>
    {
        public ButtonRenderer(AContext context) : base(context)
        {
        }

        protected override AButton CreateNativeControl()
        {
            var button = new AButton(Context);
            button.Click += (sender, e) => ((IButtonController)Element)?.SendClicked();
            return button;
        }
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self)
        {
            return new AColor((byte)(byte.MaxValue * self.R), (byte)(byte.MaxValue * self.G), (byte)(byte.MaxValue * self.B), (byte)(byte.MaxValue * self.A));
        }
    }

    public static class ContextExtensions
    {
        public static double FromPixels(this AContext self, double pixels)
        {
            return pixels / self.Resources.DisplayMetrics.Density;
        }

        public static float ToPixels(this AContext self, double dp)
        {
            return (float)(dp * self.Resources.DisplayMetrics.Density);
        }
    }
}
