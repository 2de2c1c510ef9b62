using AppSopralluoghi.Statics;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// Casella di spunta dell'app (non quella di Xamarin.Forms): un ToggleButton con le icone
    /// Consts.CheckedIcon / Consts.UnCheckedIcon.
    /// </summary>
    public class CheckBox : ToggleButton
    {
        public CheckBox()
        {
            CheckedImage = ImageSource.FromFile(Consts.CheckedIcon);
            UnCheckedImage = ImageSource.FromFile(Consts.UnCheckedIcon);
        }
    }
}
