/*
 * Shows a vertical column of image buttons, one per Consts.ZoneButtonNumber, each backed by an
 * observable VerticalButton model through bindings. A tap marks only its own model as selected,
 * which turns on its highlight box, and then reports its index through OnButtonClick. Callers can
 * also set the selection or hide a button from code, and the bindings update the view without
 * running the callback.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Statics;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerticalButtonsView : ContentView
    {
        public ButtonClick OnButtonClick { get; set; }
        List<VerticalButton> Items { get; set; }

        public VerticalButtonsView()
        {
            InitializeComponent();
            // Must run before InitButtons, because GetButton reads Items[index].
            InitButtonsSource();
            InitButtons();
        }

        void InitButtons()
        {
            ButtonsLayout.Children.Clear();
            for (int i = 0; i < Consts.ZoneButtonNumber; i++)
            {
                ButtonsLayout.Children.Add(GetButton(i));
            }
        }

        AbsoluteLayout GetButton(int index)
        {
            var button = Items[index];

            AbsoluteLayout alButton = new AbsoluteLayout
            {
                BindingContext = button,
                HeightRequest = 70d
            };
            // Hiding the whole container lets ChangeVisibility remove a button from the column.
            alButton.SetBinding(IsVisibleProperty, new Binding("IsVisible"));

            BoxView bv = new BoxView() { Color = Palette.ButtonsBackGroundSelected};
            bv.SetAbsoluteFullScreen();
            // The highlight box is shown only while the model is selected.
            bv.SetBinding(IsVisibleProperty, new Binding("IsSelected"));
            alButton.Children.Add(bv);
            Image img = new Image() { Source = Consts.ZoneButtonImages[index], Opacity = Consts.ImageButtonsOpacityDouble, Margin = 5.0 };
            img.SetAbsoluteFullScreen();
            alButton.Children.Add(img);

            TapGestureRecognizer t = new TapGestureRecognizer();
            t.Tapped += (sender, e) =>
            {
                // Every other model is deselected, so at most one highlight stays on.
                foreach (var i in Items)
                {
                    i.IsSelected = i.Equals(button);
                }

                // eseguo azioni se specificate
                OnButtonClick?.Invoke(index);
            };
            alButton.GestureRecognizers.Add(t);
            return alButton;
        }


        void InitButtonsSource()
        {
            Items = new List<VerticalButton>();
            for (int i = 0; i < Consts.ZoneButtonNumber; i++)
            {
                VerticalButton vb = new VerticalButton
                {
                    Image = Consts.ZoneButtonImages[i], 
                    IsSelected = false, 
                    IsVisible = true,
                };
                Items.Add(vb);
            }
        }

        public void ChangeSelected(int index)
        {
            // An index with no matching button, such as -1, leaves every button unselected.
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].IsSelected = i == index;
            }
        }

        public void ChangeVisibility(ModeZona index, bool value)
        {
            // The enum's numeric value is used as the button position, so ModeZona values must
            // follow the order of Consts.ZoneButtonImages.
            Items[(int)index].IsVisible = value;
        }

        /// <summary>
        /// Raises change notifications through SetProperty so the bound box and container react;
        /// Image is a plain property and is read only once, when the button is built.
        /// </summary>
        class VerticalButton : ObservableObject
        {
            public string Image { get; set; }
            bool isSelected;

            public bool IsSelected 
            { 
                get { return isSelected; }
                set { SetProperty(ref isSelected, value); }
            }

            bool isVisible;
            public bool IsVisible
            {
                get { return isVisible; }
                set { SetProperty(ref isVisible, value); }
            }
        }
    }
}
