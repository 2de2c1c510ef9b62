namespace AppSopralluoghi.Views.PagesPanels
{
}
