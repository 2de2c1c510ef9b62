/*
 * Declares ImageStreamReturn, a delegate that receives a MemoryStream and returns nothing.
 */
using Plugin.Media.Abstractions;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Views
{
    public delegate void ImageStreamReturn(MemoryStream stream);
}
