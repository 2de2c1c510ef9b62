/*
 * Copies every Sopralluogo in the data store into a new ListaExport at construction and turns on
 * the loading indicator; later store changes do not reach this list.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using System.Collections.Generic;

namespace AppSopralluoghi.ViewModels
{
    public class EsportazioneViewModel : BaseViewModel
    {
        public List<Sopralluogo> ListaExport;
        public EsportazioneViewModel()
        {
            ShowLoadingIndicator = true;
            ListaExport = new List<Sopralluogo>(DataStoreSopralluoghi.GetInstance.GetAllItems<Sopralluogo>());
        }
    }
}
