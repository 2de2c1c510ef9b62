/*
 * Menu entry for the inspection page. Id picks the section, and only Title raises change
 * notifications, so a count update refreshes the label that is shown.
 */
using AppSopralluoghi.Helpers;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class SopralluogoMenuItem : ObservableObject
    {
        public int Id { get; set; }
        public string ImageSource { get; set; }

        string title;
        public string Title { get { return title; } set { SetProperty(ref title, value); } }

        public string DataOre { get; set; }
    }
}
