using AppSopralluoghi.Statics;
using Xamarin.Forms;

namespace AppSopralluoghi.Views
{
    /// <summary>
    /// The app's own check box (not the Xamarin.Forms one): a ToggleButton with the
    /// Consts.CheckedIcon / Consts.UnCheckedIcon icons.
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
