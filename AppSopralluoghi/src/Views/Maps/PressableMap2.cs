namespace AppSopralluoghi.Views.Maps
{
}
