/*
 * Versione is a single version record with fixed key 1 and state New, holding the running app's
 * version string.
 */
using System;

namespace AppSopralluoghi.Models
{
    public class Versione : BaseDataObject
    {
        public string Number { get; set; }
        public Versione()
        {
            KeyId = 1;
            RecordsState = RecordState.New;
            // Relies on an IAppInfo implementation registered with DependencyService; if none is
            // registered, Get returns null.
            Number = Xamarin.Forms.DependencyService.Get<Services.IAppInfo>().Version;
        }
    }
}
