using AppSopralluoghi.Statics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Pages.Soggetti
{
}
