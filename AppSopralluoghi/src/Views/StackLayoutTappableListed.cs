using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// StackLayout that carries the list row's item (Item="{Binding .}"), so the handler of a
    /// TapGestureRecognizer knows which row was tapped.
    /// </summary>
    public class StackLayoutTappableListed : StackLayout
    {
        public static readonly BindableProperty ItemProperty =
            BindableProperty.Create("Item", typeof(object), typeof(StackLayoutTappableListed), null);

        public object Item
        {
            get => GetValue(ItemProperty);
            set => SetValue(ItemProperty, value);
        }
    }
}
