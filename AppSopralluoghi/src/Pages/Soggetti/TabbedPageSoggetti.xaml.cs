/*
 * Builds a tabbed page with three SoggettiGrid tabs, each given the same idSopralluogo and a
 * different array of TipoSoggetto values, so one id's subjects are split across tabs by type.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Statics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Soggetti
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabbedPageSoggetti : TabbedPage
    {
        public TabbedPageSoggetti(int idSopralluogo)
        {
            InitializeComponent();
            // StaticUtils.SopralluogoName is read once here, so a later change to it does not
            // retitle this page.
            this.Title = StaticUtils.SopralluogoName;
            // The first tab passes four types to one grid.
            this.Children.Add(new SoggettiGrid(idSopralluogo, new TipoSoggetto[]
            {
                TipoSoggetto.ProgettistaArchitettonico, TipoSoggetto.ProgettistaImpianti,
                TipoSoggetto.Costruttore, TipoSoggetto.DirettoreLavori
            })
            {
                Title = Resx.Localization.TitlePageSoggetti
            });
            this.Children.Add(new SoggettiGrid(idSopralluogo, new TipoSoggetto[] { TipoSoggetto.TecnicoAbilitato })
            {
                Title = Resx.Localization.SubjectType05TechEnabled
            });
            this.Children.Add(new SoggettiGrid(idSopralluogo, new TipoSoggetto[] { TipoSoggetto.Altri })
            {
                Title = Resx.Localization.SubjectType06Others
            });
        }
    }
}
