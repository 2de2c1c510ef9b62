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

        public System.Threading.Tasks.Task DisplayErrorAlert(Page page)
        {
            return page.DisplayAlert(EATitle, EAMessage, Resx.Localization.ButtonWarningAlert);
        }
    }
}
