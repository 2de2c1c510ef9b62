/*
 * Builds a tabbed container with one TecnicoAbilitato tab, titling the container and the tab from
 * localized resources.
 */
using Xamarin.Forms;

namespace AppSopralluoghi.Pages.Impostazioni
{
    public partial class TabbedPageImpostazioni : TabbedPage
    {
        public TabbedPageImpostazioni()
        {
            this.Title = Resx.Localization.MenuTitle05;
            this.Children.Add(new TecnicoAbilitato
            {
                Title = Resx.Localization.SubjectType05TechEnabled
            });
        }
    }
}
