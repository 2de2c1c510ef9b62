/*
 * SopralluogoBridge is a flat carrier of survey fields, all public fields with strings defaulting
 * to "" rather than null. It takes its key, record state and last-update stamp from the
 * constructor. JSONOperation collects BaseDataObject records into inserted, updated and deleted
 * lists according to each record's RecordsState. Records in any other state are skipped.
 */
using System.Collections.Generic;
using AppSopralluoghi.Statics;

namespace AppSopralluoghi.Models
{
    class SopralluogoBridge : BaseDataObject
    {
        /// <summary>
        /// These plain public fields are serialized by Json.NET by default without needing
        /// attributes. Every string is initialized to "", so an unset value serializes as "" and
        /// not as null.
        /// </summary>
        public double latitudine;
        public double longitudine;
        public int livelloTerreno;
        public int livelloTerrenoPresente;
        public string descrizione = string.Empty;
        public string indirizzo = string.Empty;
        public string civico = string.Empty;
        public string comune = string.Empty;
        public string cap = string.Empty;
        public string provincia = string.Empty;
        public string note = string.Empty;

        public string emailCostruttore = string.Empty;
        public string emailDirettore = string.Empty;
        public string emailProgArc = string.Empty;
        public string emailProgImp = string.Empty;
        public string emailTecnico = string.Empty;
        public string indirizzoCostruttore = string.Empty;
        public string indirizzoDirettore = string.Empty;
        public string indirizzoProgArc = string.Empty;
        public string indirizzoProgImp = string.Empty;
        public string indirizzoTecnico = string.Empty;
        public string nomeCostruttore = string.Empty;
        public string nomeDirettore = string.Empty;
        public string nomeProgArc = string.Empty;
        public string nomeProgImp = string.Empty;
        public string nomeTecnico = string.Empty;
        public string cognomeCostruttore = string.Empty;
        public string cognomeDirettore = string.Empty;
        public string cognomeProgArc = string.Empty;
        public string cognomeProgImp = string.Empty;
        public string cognomeTecnico = string.Empty;
        public string ordineTecnico = string.Empty;
        public string titoloTecnico = string.Empty;
        public string informazioniAggiuntive = string.Empty;
        public string telefonoCostruttore = string.Empty;
        public string telefonoDirettore = string.Empty;
        public string telefonoProgArc = string.Empty;
        public string telefonoProgImp = string.Empty;
        public string telefonoTecnico = string.Empty;

        /// <summary>
        /// Sets the inherited BaseDataObject members, so the bridge carries the same identity and
        /// sync state as the record it mirrors.
        /// </summary>
        public SopralluogoBridge(int id, RecordState recState, long lastUpd)
        {
            this.KeyId = id;
            this.RecordsState = recState;
            this.LastUpdate = lastUpd;
        }

    }

    /// <summary>
    /// The three lists are created empty in the constructor, so an object with nothing added still
    /// serializes as three empty arrays.
    /// </summary>
    public class JSONOperation
    {
        public List<BaseDataObject> deleted;
        public List<BaseDataObject> inserted;
        public List<BaseDataObject> updated;

        public JSONOperation()
        {
            this.deleted = new List<BaseDataObject>();
            this.inserted = new List<BaseDataObject>();
            this.updated = new List<BaseDataObject>();
        }

        /// <summary>
        /// Processes the list in order and adds to the existing lists, so repeated calls accumulate
        /// and a record passed twice appears twice. A null list, or a null element, throws a
        /// NullReferenceException.
        /// </summary>
        public void AddItems(List<BaseDataObject> listItems)
        {
            foreach (var item in listItems)
            {
                ProcessDataObject(item);
            }
        }

        /// <summary>
        /// The record state chooses the target list. For example, the states [New, Updated, New,
        /// DeletePendind] give 2 inserted, 1 updated and 1 deleted. Any state not listed falls to
        /// default and the record is dropped.
        /// </summary>
        private void ProcessDataObject(BaseDataObject item)
        {
            switch (item.RecordsState)
            {
                case RecordState.New:
                    this.inserted.Add(item);
                    break;
                case RecordState.Updated:
                    this.updated.Add(item);
                    break;
                case RecordState.DeletePendind:
                    this.deleted.Add(item);
                    break;
                default:
                    break;
            }
        }
    }
}
