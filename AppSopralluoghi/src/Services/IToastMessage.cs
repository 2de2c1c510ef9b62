/*
 * Contract for showing a message string as either a long or a short alert.
 */
namespace AppSopralluoghi.Services
{
    public interface IToastMessage
    {
        void LongAlert(string message);

        void ShortAlert(string message);
    }
}
