/*
 * Declares the two size options, with Normal as the default value 0.
 */
namespace AppSopralluoghi.Views
{
    public enum FloatingActionButtonSize
    {
        Normal, Mini
    }
}
