/*
 * Builds an export payload from a list of surveys by filling one JSONOperation bucket per entity
 * kind. The constructor loops over the surveys and first sets the private IdSopralluogo, which
 * every Prepare<T> call reads. It then adds a flattened SopralluogoBridge row for the survey. Next
 * it pulls each entity type for that id from the DataStoreSopralluoghi singleton and hands the
 * items to the matching bucket through AddItems. Items of all surveys build up in the same
 * buckets, and floors are taken from the survey's building rather than from the data store.
 */
using AppSopralluoghi.Resx;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AppSopralluoghi.Models
{
   public class JSONResult
    {
        /// <summary>
        /// Id of the survey being processed. It is written by the constructor loop and read by
        /// Prepare&lt;T&gt;, so it must be set before those calls.
        /// </summary>
        private int IdSopralluogo;

        /// <summary>
        /// Receives a single Versione when the input list is non-empty, however many surveys the
        /// list holds.
        /// </summary>
        public JSONOperation versione = new JSONOperation();

        public JSONOperation centraleTermica = new JSONOperation();
        public JSONOperation generatoreTermico = new JSONOperation();

        public JSONOperation centraleElettrica = new JSONOperation();
        public JSONOperation generatoreElettrico = new JSONOperation();

        public JSONOperation accumuloTermico = new JSONOperation();

        public JSONOperation piano = new JSONOperation();
        public JSONOperation soggetto = new JSONOperation();
        public JSONOperation sopralluogo = new JSONOperation();

        public JSONOperation unitaImmobiliare = new JSONOperation();
        public JSONOperation zona = new JSONOperation();
        public JSONOperation zonaNonRisc = new JSONOperation();
        public JSONOperation zonaRiscNonCalcolata = new JSONOperation();

        public JSONOperation gruppoTrasporto = new JSONOperation();
        public JSONOperation impiantoTrasporto = new JSONOperation();
        public JSONOperation elementoStrutturale = new JSONOperation();
        
        /// <summary>
        /// Leaves every bucket empty.
        /// </summary>
        public JSONResult()
        {
        }

        public JSONResult(List<Sopralluogo> sopralluogoOrigin)
        {
          
            // A null or empty list returns before anything is added, so even versione stays empty.
            if (sopralluogoOrigin==null || sopralluogoOrigin.Count==0)return;

            versione.inserted.Add(new Versione() );
            // Original names of the surveys already processed, used to make the exported
            // descriptions distinct.
            var old = new List<string>();

            for (var iRelation = 0; iRelation < sopralluogoOrigin.Count; iRelation++)
            {
                IdSopralluogo = sopralluogoOrigin[iRelation].KeyId;
                var nuovoNome = sopralluogoOrigin[iRelation].Nome;
                // Counts earlier surveys with the same original name. For example, three surveys
                // named "A" get "A", "A [1]" and "A [2]". Since old stores the original Nome and
                // not the suffixed one, the numbering counts repeats of the base name.
                var count = old.Where(w => w == nuovoNome);
                if (count.Count() > 0)
                {
                    nuovoNome += $" [{count.Count()}]";
                }

                // Must run before the Edificio access below, because InitSopralluogo loads the
                // building from the data store when it is null.
                InitSopralluogo(sopralluogo, sopralluogoOrigin[iRelation], nuovoNome);

                // Each call fetches all items of that type for the current IdSopralluogo.
                Prepare<CentraleTermica>(centraleTermica);
                Prepare<GeneratoreElettrico>(generatoreElettrico);
                Prepare<CentraleElettrica>(centraleElettrica);
                Prepare<GeneratoreTermico>(generatoreTermico);
                Prepare<Accumulo>(accumuloTermico);
                Prepare<Soggetto>(soggetto);
                Prepare<UnitaImmobiliare>(unitaImmobiliare);
                Prepare<Zona>(zona);
                Prepare<ZonaNonRiscaldata>(zonaNonRisc);
                Prepare<ZonaRiscaldataNonCalcolata>(zonaRiscNonCalcolata);
                Prepare<GruppoDiTrasporto>(gruppoTrasporto);
                Prepare<ImpiantoDiTrasporto>(impiantoTrasporto);
                Prepare<ElementoStrutturale>(elementoStrutturale);
                // Floors are created on demand, so copying them into a new list does not fail on a
                // null collection.
                if (sopralluogoOrigin[iRelation].Edificio.Piani == null) sopralluogoOrigin[iRelation].Edificio.InitPiani();
                Prepare(piano, new List<BaseDataObject>(sopralluogoOrigin[iRelation].Edificio.Piani));

                old.Add(sopralluogoOrigin[iRelation].Nome);
            }
        }

        /// <summary>
        /// Loads every item of type T for the current IdSopralluogo and forwards them as
        /// BaseDataObject.
        /// </summary>
        private void Prepare<T> (JSONOperation operation) where T:ItemDetail,new()
        {
            var all = DataStoreSopralluoghi.GetInstance.GetAllItems<T>(IdSopralluogo);
            Prepare(operation,new List<BaseDataObject>(all));
        }

        private void Prepare(JSONOperation operation, List<BaseDataObject> lista)
        {
            operation.AddItems(lista);

        }

        /// <summary>
        /// Flattens the survey, its building's ground level and up to five role subjects into a
        /// single SopralluogoBridge row, using nuovoNome as the description.
        /// </summary>
        private void InitSopralluogo(JSONOperation sopralluogoOperation, Sopralluogo sopralluogo,string nuovoNome)
        {
            var ins = new SopralluogoBridge(sopralluogo.KeyId, sopralluogo.RecordsState, sopralluogo.LastUpdate)
            {
                comune = sopralluogo.Comune,
                indirizzo = sopralluogo.Indirizzo,
                civico = sopralluogo.Civico,
                cap = sopralluogo.Cap,
                provincia = sopralluogo.Provincia,
                note = sopralluogo.Note,
                descrizione = nuovoNome ,
                longitudine = sopralluogo.Longitudine,
                latitudine = sopralluogo.Latitudine
            };
            if (sopralluogo.Edificio == null)
            {
                sopralluogo.Edificio = AppSopralluoghi.Services.DataStoreSopralluoghi.GetInstance.GetEdificioOfSopralluogo(sopralluogo.KeyId);
            }
            ins.livelloTerreno = sopralluogo.Edificio.LivelloDelTerrenoMetri;
            // The boolean is stored as 1 or 0.
            ins.livelloTerrenoPresente = sopralluogo.Edificio.LivelloDelTerreno?1:0;
            // Each role is filled only when exactly one subject of that type exists. Otherwise the
            // bridge fields for that role keep their defaults.
            var s = GetFirstSoggetto(TipoSoggetto.Costruttore, sopralluogo.KeyId);
            if (s != null)
            {
                ins.emailCostruttore = s.Email;
                ins.indirizzoCostruttore = s.Indirizzo;
                ins.nomeCostruttore = s.Nome;
                ins.cognomeCostruttore = s.Cognome;
                ins.telefonoCostruttore = s.Telefono;
            }
            var s0 = GetFirstSoggetto(TipoSoggetto.DirettoreLavori, sopralluogo.KeyId);
            if (s0 != null)
            {
                ins.emailDirettore = s0.Email;
                ins.indirizzoDirettore = s0.Indirizzo;
                ins.nomeDirettore = s0.Nome;
                ins.cognomeDirettore = s0.Cognome;
                ins.telefonoDirettore = s0.Telefono;
            }
            var s1 = GetFirstSoggetto(TipoSoggetto.ProgettistaArchitettonico, sopralluogo.KeyId);
            if (s1 != null)
            {
                ins.emailProgArc = s1.Email;
                ins.indirizzoProgArc = s1.Indirizzo;
                ins.nomeProgArc = s1.Nome;
                ins.cognomeProgArc = s1.Cognome;
                ins.telefonoProgArc = s1.Telefono;
            }
            var s2 = GetFirstSoggetto(TipoSoggetto.ProgettistaImpianti, sopralluogo.KeyId);
            if (s2 != null)
            {
                ins.emailProgImp = s2.Email;
                ins.indirizzoProgImp = s2.Indirizzo;
                ins.nomeProgImp = s2.Nome;
                ins.cognomeProgImp = s2.Cognome;
                ins.telefonoProgImp = s2.Telefono;
            }
            // The qualified technician also supplies the order and title labels, which are empty
            // strings when their codes are unmapped.
            var sogg = GetFirstSoggetto(TipoSoggetto.TecnicoAbilitato, sopralluogo.KeyId);
            if (sogg != null)
            {
                ins.emailTecnico = sogg.Email;
                ins.indirizzoTecnico = sogg.Indirizzo;
                ins.nomeTecnico = sogg.Nome;
                ins.cognomeTecnico = sogg.Cognome;
                ins.telefonoTecnico = sogg.Telefono;
                ins.ordineTecnico = sogg.OrdineJSON;
                ins.titoloTecnico = sogg.TitoloJSON;
                ins.informazioniAggiuntive = sogg.InformazioniAggiuntive;
            }
            var wrapper = new List<BaseDataObject>
            {
                ins
            };
            sopralluogoOperation.AddItems(wrapper);
        }

        /// <summary>
        /// Returns null for zero matches and for more than one, so an ambiguous role is treated
        /// like a missing one.
        /// </summary>
        private Soggetto GetFirstSoggetto(TipoSoggetto tipo,int idSopralluogo)
        {
            var lista = new List<Soggetto>(DataStoreSopralluoghi.GetInstance.GetAllSoggetti(new TipoSoggetto[] { tipo }, idSopralluogo));
            if (lista.Count == 1)
            {
                return lista[0];
            }
            return null;
        }
    }
}
