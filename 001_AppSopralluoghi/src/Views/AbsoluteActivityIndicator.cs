using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Overlay a tutto schermo, semitrasparente, con un ActivityIndicator al centro che gira
    /// mentre l'overlay è visibile. Nascosto di default: lo mostrano il codice (IsVisible) o
    /// ShowLoadingIndicator del view model del contesto (una binding in XAML su IsVisible lo
    /// sostituisce).
    /// </summary>
    public class AbsoluteActivityIndicator : ContentView
    {
        public AbsoluteActivityIndicator()
        {
            IsVisible = false;
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.3);

            var indicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            indicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(IsVisible), source: this));
            Content = indicator;

            SetBinding(IsVisibleProperty, new Binding("ShowLoadingIndicator") { FallbackValue = false, TargetNullValue = false });
        }
    }
}
