using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// StackLayout che porta con sé l'elemento della riga di lista (Item="{Binding .}"), così il
    /// gestore di un TapGestureRecognizer sa quale riga è stata toccata.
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
