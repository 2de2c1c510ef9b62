/*
 * A tappable image that works as a two-state switch: the tap recognizer calls Toggle, which flips
 * Checked and then offers the new state to Command, and each change of Checked or of either image
 * source goes through RefreshImage to pick the image shown.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Two-state view: a tap flips Checked (TwoWay, so the bound model is already updated) and
    /// then runs Command. It shows CheckedImage or UnCheckedImage by the state. Taps are ignored
    /// while the view is disabled.
    /// </summary>
    public class ToggleButton : ContentView
    {
        /// <summary>
        /// The callback runs only when the value really changes; with TwoWay, the flip made by
        /// Toggle is also written back to the bound source.
        /// </summary>
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create("Checked", typeof(bool), typeof(ToggleButton), false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((ToggleButton)bindable).RefreshImage());

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create("Command", typeof(ICommand), typeof(ToggleButton), null);

        /// <summary>
        /// Changing an image refreshes too, so UnCheckedImage shows even though Checked never
        /// leaves its default false.
        /// </summary>
        public static readonly BindableProperty CheckedImageProperty =
            BindableProperty.Create("CheckedImage", typeof(ImageSource), typeof(ToggleButton), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ToggleButton)bindable).RefreshImage());

        public static readonly BindableProperty UnCheckedImageProperty =
            BindableProperty.Create("UnCheckedImage", typeof(ImageSource), typeof(ToggleButton), null,
                propertyChanged: (bindable, oldValue, newValue) => ((ToggleButton)bindable).RefreshImage());

        /// <summary>
        /// Content is set to this image once; after that only its Source changes.
        /// </summary>
        readonly Image image;

        public ToggleButton()
        {
            image = new Image { Aspect = Aspect.AspectFit };
            Content = image;

            var tap = new TapGestureRecognizer();
            tap.Tapped += (o, e) => Toggle();
            GestureRecognizers.Add(tap);
        }

        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            set => SetValue(CheckedProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public ImageSource CheckedImage
        {
            get => (ImageSource)GetValue(CheckedImageProperty);
            set => SetValue(CheckedImageProperty, value);
        }

        public ImageSource UnCheckedImage
        {
            get => (ImageSource)GetValue(UnCheckedImageProperty);
            set => SetValue(UnCheckedImageProperty, value);
        }

        void Toggle()
        {
            if (!IsEnabled) return;

            // Checked first: the command reads the new state (and the bound model) when it runs.
            Checked = !Checked;

            // Both calls get the new state: tapping an unchecked button passes true; if CanExecute
            // refuses, Checked stays flipped and nothing runs.
            if (Command != null && Command.CanExecute(Checked))
            {
                Command.Execute(Checked);
            }
        }

        void RefreshImage()
        {
            // A null image for the current state leaves the view blank.
            image.Source = Checked ? CheckedImage : UnCheckedImage;
        }
    }
}
