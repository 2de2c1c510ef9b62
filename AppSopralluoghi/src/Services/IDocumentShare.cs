/*
 * Contract for document actions on a file path: showing, opening a PDF externally, checking
 * signing support and signing.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AppSopralluoghi.Services
{
    public interface IDocumentShare
    {
        void ShowDocumentFile(string filepath);
        void OpenPdfDocumentWithExternalApp(string fileToOpen);
        bool CanSignWithAppFirmaCerta();
        void SignDocumentWithFirmaGrafoCerta(String fileToSign);
    }
}
