/*
 * Base for the app's view models: Title and ShowLoadingIndicator raise property-change
 * notifications through SetProperty from ObservableObject, so bound views refresh when either
 * changes.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;

namespace AppSopralluoghi.ViewModels
{
    public abstract class BaseViewModel : ObservableObject
    {
        private string title = string.Empty;
        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }
        private bool showLoadingIndicator;
        public bool ShowLoadingIndicator
        {
            get { return showLoadingIndicator; }
            set { SetProperty(ref showLoadingIndicator, value); }
        }
    }
}
