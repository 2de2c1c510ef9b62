namespace AppSopralluoghi.Statics
{
}
