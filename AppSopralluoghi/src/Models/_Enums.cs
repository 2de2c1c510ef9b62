/*
 * Declares the record state, subject type and image section enums, each numbered from 0 in listed
 * order.
 */
namespace AppSopralluoghi.Models
{
    public enum RecordState
    {
        New, Normal, Updated, DeletePendind
    }


    public enum TipoSoggetto
    {
        ProgettistaArchitettonico,ProgettistaImpianti,Costruttore,DirettoreLavori,TecnicoAbilitato,Altri        
    }

    public enum TipoSezioneImmagine
    {
        Galleria,Geolocalizzazione,Soggetti,Edificio,CentraliElettriche,CentraliTermiche,UnitaImmobiliari,GruppiTrasporto
    }
}
