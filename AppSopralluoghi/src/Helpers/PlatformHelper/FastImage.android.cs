namespace AppSopralluoghi.Helpers.PlatformHelper
{
}
