namespace AppSopralluoghi.Services
{
}
