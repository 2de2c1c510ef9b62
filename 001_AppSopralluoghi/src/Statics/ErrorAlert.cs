using Xamarin.Forms;

namespace AppSopralluoghi.Statics
{
    /// <summary>
    /// An error met by a background job, kept until a page can show it.
    /// </summary>
    public class ErrorAlert
    {
        public string EATitle { get; set; }
        public string EAMessage { get; set; }

        public bool IsInError()
        {
            return !string.IsNullOrEmpty(EAMessage);
        }

        public void DisplayErrorAlert(Page page)
        {
            page.DisplayAlert(EATitle, EAMessage, Resx.Localization.ButtonWarningAlert);
        }
    }
}
