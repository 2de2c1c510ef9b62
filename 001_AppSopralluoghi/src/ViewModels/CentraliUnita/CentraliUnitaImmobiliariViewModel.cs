namespace AppSopralluoghi.ViewModels.CentraliUnita
{
}
