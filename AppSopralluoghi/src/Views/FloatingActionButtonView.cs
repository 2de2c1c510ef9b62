/*
 * Builds the FAB from a single round ImageButton and copies the bindable properties onto it.
 * ImageName and ColorNormal are applied by propertyChanged callbacks. ColorPressed is read on each
 * press, and ColorNormal is put back on release. The button's Clicked is forwarded to the Clicked
 * action, with this view as sender.
 */
using System;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Floating action button (FAB): a circle of 56 in ColorNormal with the ImageName icon,
    /// ColorPressed while pressed. A tap calls the Clicked action (assigned, not subscribed).
    /// </summary>
    public class FloatingActionButtonView : ContentView
    {
        const double Diametro = 56;

        /// <summary>
        /// The callback runs only on a change, so the empty default leaves the button without a
        /// source until a name is set.
        /// </summary>
        public static readonly BindableProperty ImageNameProperty =
            BindableProperty.Create("ImageName", typeof(string), typeof(FloatingActionButtonView), string.Empty,
                propertyChanged: (bindable, oldValue, newValue) => ((FloatingActionButtonView)bindable).button.Source = (string)newValue);

        /// <summary>
        /// Likewise, the button keeps its own background until ColorNormal is set to a colour other
        /// than Color.Default.
        /// </summary>
        public static readonly BindableProperty ColorNormalProperty =
            BindableProperty.Create("ColorNormal", typeof(Color), typeof(FloatingActionButtonView), Color.Default,
                propertyChanged: (bindable, oldValue, newValue) => ((FloatingActionButtonView)bindable).button.BackgroundColor = (Color)newValue);

        public static readonly BindableProperty ColorPressedProperty =
            BindableProperty.Create("ColorPressed", typeof(Color), typeof(FloatingActionButtonView), Color.Default);

        public static readonly BindableProperty ColorRippleProperty =
            BindableProperty.Create("ColorRipple", typeof(Color), typeof(FloatingActionButtonView), Color.Default);

        readonly ImageButton button;

        public FloatingActionButtonView()
        {
            // CornerRadius is half the diameter, 56 / 2 = 28, which makes the square button a
            // circle. Padding 16 on each side leaves 56 - 32 = 24 for the icon.
            button = new ImageButton
            {
                WidthRequest = Diametro,
                HeightRequest = Diametro,
                CornerRadius = (int)(Diametro / 2),
                Padding = 16,
                Aspect = Aspect.AspectFit
            };
            button.Pressed += (o, e) =>
            {
                // With no pressed colour set, the button keeps its colour while pressed.
                if (ColorPressed != Color.Default) button.BackgroundColor = ColorPressed;
            };
            // Released restores ColorNormal even when no pressed colour was applied.
            button.Released += (o, e) => button.BackgroundColor = ColorNormal;
            // The sender is this view, not the inner button. With no action assigned, the tap does
            // nothing.
            button.Clicked += (o, e) => Clicked?.Invoke(this, e);

            Margin = 16;
            Content = button;
        }

        public string ImageName
        {
            get => (string)GetValue(ImageNameProperty);
            set => SetValue(ImageNameProperty, value);
        }

        public Color ColorNormal
        {
            get => (Color)GetValue(ColorNormalProperty);
            set => SetValue(ColorNormalProperty, value);
        }

        public Color ColorPressed
        {
            get => (Color)GetValue(ColorPressedProperty);
            set => SetValue(ColorPressedProperty, value);
        }

        /// <summary>
        /// Colour of Android's ripple effect; without a renderer of its own it is not drawn.
        /// </summary>
        public Color ColorRipple
        {
            get => (Color)GetValue(ColorRippleProperty);
            set => SetValue(ColorRippleProperty, value);
        }

        /// <summary>
        /// Setting it again replaces the earlier handler, so only one handler runs.
        /// </summary>
        public Action<object, EventArgs> Clicked { get; set; }
    }
}
