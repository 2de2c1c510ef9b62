/*
 * Defines the application's SQLite data store, a subclass of DataStore that uses the base class's
 * shared Connection. Init creates one table per model type inside a single transaction. The query
 * methods then read those tables. Each query combines the base filter from DataStore.GetWhere<T>()
 * with a condition on a parent key, usually ordered by KeyId. The zone-to-central queries also
 * depend on the static StaticUtils.IDSopralluogoSelected, so their results change with whatever is
 * selected when they run. One instance is shared through GetInstance.
 */
using AppSopralluoghi.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AppSopralluoghi.Services
{
    public sealed class DataStoreSopralluoghi : DataStore
    {
        /// <summary>
        /// The same file name is returned by GetDBName and used by CopySqlite, so both work on one
        /// database file.
        /// </summary>
        private const string DBNAME = "sopralluoghi.sqlite3";

        static DataStoreSopralluoghi Instance;

        public DataStoreSopralluoghi()
        {
        }

        /// <summary>
        /// Creates the instance the first time the property is read and returns that same object
        /// afterwards; the constructor is still public, so calling new yields a separate instance
        /// that this property never returns.
        /// </summary>
        public static DataStoreSopralluoghi GetInstance
        {
            get
            {
                if (Instance == null)
                {
                    Instance = new DataStoreSopralluoghi();
                }
                return Instance;
            }
        }

        protected override string GetDBName()
        {
            return DBNAME;
        }

        public override void Init()
        {
            // All CreateTable calls share one transaction, so a failure on any type rolls back the
            // tables created before it in this call.
            BeginTrans();
            try
            {
                Connection.CreateTable<Soggetto>();
                Connection.CreateTable<Edificio>();
                Connection.CreateTable<CentraleElettrica>();
                Connection.CreateTable<GeneratoreElettrico>();
                Connection.CreateTable<CentraleTermica>();
                Connection.CreateTable<GeneratoreTermico>();
                Connection.CreateTable<GruppoDiTrasporto>();
                Connection.CreateTable<ImpiantoDiTrasporto>();
                Connection.CreateTable<PotenzaDatiCopGue>();
                Connection.CreateTable<Accumulo>();
                Connection.CreateTable<UnitaImmobiliare>();
                Connection.CreateTable<Zona>();
                Connection.CreateTable<Tubazione>();
                Connection.CreateTable<ZonaCentraleTermica>();
                Connection.CreateTable<ZonaCentraleElettrica>();
                Connection.CreateTable<ZonaNonRiscaldata>();
                Connection.CreateTable<ZonaRiscaldataNonCalcolata>();
                Connection.CreateTable<ElementoStrutturale>();
                Connection.CreateTable<Quota>();
                Connection.CreateTable<Rapportino>();
                Connection.CreateTable<Immagine>();
                Connection.CreateTable<Sopralluogo>();
                EndTransCommit();
            }
            catch (Exception ex)
            {
                // Rolls back before rethrowing so the caller sees the original exception with no
                // half-finished transaction left open.
                EndTransRollback();
                throw ex;
            }
        }

        /// <summary>
        /// Runs arbitrary SQL on the shared connection and passes back the count that
        /// Connection.Execute returns.
        /// </summary>
        public int ExecuteSQL(string sql)
        {
            return Connection.Execute(sql);
        }

        //##############################################
        //############# ESTENSIONS QUERY ###############
        //##############################################

        #region Soggetto

        public IEnumerable<Soggetto> GetAllSoggetti(Array tipi, int idSopralluogo)
        {
            // Runs one query per type value and appends the results, so the output is grouped in
            // the order of tipi. For example, tipi {2, 0} returns every Tipo 2 row before any Tipo
            // 0 row. An empty array gives an empty list, and a value repeated in tipi repeats its
            // rows.
            List<Soggetto> list = new List<Soggetto>();
            for (int i = 0; i < tipi.Length; i++)
            {
                int tipo = (int)tipi.GetValue(i);
                list.AddRange(Connection.Table<Soggetto>().OrderBy(o => o.Tipo).Where(DataStore.GetWhere<Soggetto>())
                    .Where(w => w.Tipo == tipo && w.IDSopralluogo == idSopralluogo));
            }
            return list;
        }

        public IEnumerable<Soggetto> GetAllSoggetti(int idSopralluogo)
        {
            // Passes every TipoSoggetto value, so subjects of all types come back, grouped by enum
            // order.
            return GetAllSoggetti(Enum.GetValues(typeof(TipoSoggetto)), idSopralluogo);
        }

        #endregion

        #region Edificio

        /// <summary>
        /// Returns null when no row passes both filters; with no ordering applied, the row chosen
        /// among several matches is whatever the query yields first.
        /// </summary>
        public Edificio GetEdificioOfSopralluogo(int idSopralluogo)
        {
            return Connection.Table<Edificio>().Where(DataStore.GetWhere<Edificio>())
                .Where(f => f.IDSopralluogo == idSopralluogo).FirstOrDefault();
        }

        #endregion

        #region GeneratoreElettrico

        public IEnumerable<GeneratoreElettrico> GetAllGeneratoriOfCentraleElettrica(int idCentrale)
        {
            // The query is returned unevaluated, so it runs again on each enumeration and reflects
            // the table's state at that moment.
            return Connection.Table<GeneratoreElettrico>().OrderBy(o => o.KeyId).Where(DataStore.GetWhere<GeneratoreElettrico>())
                .Where(w => w.IDCentrale == idCentrale);
        }

        #endregion

        #region GeneratoreTermico

        public IEnumerable<GeneratoreTermico> GetAllGeneratoriOfCentraleTermica(int idCentrale)
        {
            // Sorts by posizione, with KeyId breaking ties between generators at the same
            // position.
            return Connection.Table<GeneratoreTermico>().OrderBy(o => o.posizione).ThenBy(t => t.KeyId).Where(DataStore.GetWhere<GeneratoreTermico>())
                .Where(w => w.IDCentrale == idCentrale);
        }

        #endregion

        #region PotenzaDatiCopGue

        public IEnumerable<PotenzaDatiCopGue> GetAllPrestazioniOfGeneratoreTermico(int idGeneratore)
        {
            return Connection.Table<PotenzaDatiCopGue>().OrderBy(o => o.KeyId).Where(DataStore.GetWhere<PotenzaDatiCopGue>())
                .Where(w => w.IDGeneratoreTermico == idGeneratore);
        }

        #endregion

        #region Accumulo

        public IEnumerable<Accumulo> GetAllAccumuliOfCentraleTermica(int idCentrale)
        {
            return Connection.Table<Accumulo>().OrderBy(o => o.KeyId).Where(DataStore.GetWhere<Accumulo>())
                .Where(w => w.IDCentrale == idCentrale);
        }

        #endregion

        #region Zona

        public IEnumerable<Zona> GetAllZoneOfUnitaImmobiliare(int idUnita)
        {
            return Connection.Table<Zona>().OrderBy(o => o.KeyId).Where(DataStore.GetWhere<Zona>())
                .Where(w => w.IDUnitaImmobiliare == idUnita);
        }

        #endregion

        #region Tubazione

        public IEnumerable<Tubazione> GetAllTubazioniOfZona(int idZona)
        {
            return Connection.Table<Tubazione>().OrderBy(o => o.KeyId).Where(DataStore.GetWhere<Tubazione>())
                .Where(w => w.IDZona == idZona);
        }

        #endregion

        #region CentraleElettrica

        public IEnumerable<CentraleElettrica> GetAllCentraliElettricheOfZona(int idZona)
        {
            // Loads this zone's link rows into memory first, then joins centrals by KeyId =
            // IDCentrale. Centrals are restricted to the globally selected IDSopralluogo rather
            // than one passed in. Each result is a new object carrying only Nome and KeyId; its
            // other fields keep their defaults. If two link rows name the same central, it appears
            // twice.
            List<ZonaCentraleElettrica> join = Connection.Table<ZonaCentraleElettrica>().Where(DataStore.GetWhere<ZonaCentraleElettrica>())
                .Where(w => w.IDZona == idZona).ToList();

            return Connection.Table<CentraleElettrica>().Where(DataStore.GetWhere<CentraleElettrica>())
                .Where(w => w.IDSopralluogo == Statics.StaticUtils.IDSopralluogoSelected).Join(join, c => c.KeyId, j => j.IDCentrale, (c, j) =>
                {
                    return new CentraleElettrica
                    {
                        Nome = c.Nome,
                        KeyId = c.KeyId
                    };
                });
        }

        public IEnumerable<CentraleElettrica> GetAllCentraliElettricheOfZonaSelectable(int idZona)
        {
            List<ZonaCentraleElettrica> join = Connection.Table<ZonaCentraleElettrica>().Where(DataStore.GetWhere<ZonaCentraleElettrica>())
                .Where(w => w.IDZona == idZona).ToList();

            // GroupJoin pairs each central with its link rows for this zone and keeps only those
            // with none. This is the complement of GetAllCentraliElettricheOfZona: centrals of the
            // selected IDSopralluogo not yet linked to the zone, returned as the full stored
            // objects.
            return Connection.Table<CentraleElettrica>().Where(DataStore.GetWhere<CentraleElettrica>())
                .Where(w => w.IDSopralluogo == Statics.StaticUtils.IDSopralluogoSelected).GroupJoin(join, c => c.KeyId, j => j.IDCentrale, (c, s) =>
                {
                    return new
                    {
                        c = c,
                        s = s
                    };
                }).Where(c => !c.s.Any()).Select(c => c.c);
        }

        #endregion

        #region CentraleTermica

        public IEnumerable<CentraleTermica> GetAllCentraliTermicheOfZona(int idZona)
        {
            List<ZonaCentraleTermica> join = Connection.Table<ZonaCentraleTermica>().Where(DataStore.GetWhere<ZonaCentraleTermica>())
                .Where(w => w.IDZona == idZona).ToList();

            // Same join as the electrical version, on the thermal link table, with the same
            // reduced Nome/KeyId objects and the same dependence on the selected IDSopralluogo.
            return Connection.Table<CentraleTermica>().Where(DataStore.GetWhere<CentraleTermica>())
                .Where(w => w.IDSopralluogo == Statics.StaticUtils.IDSopralluogoSelected).Join(join, c => c.KeyId, j => j.IDCentrale, (c, j) =>
                {
                    return new CentraleTermica
                    {
                        Nome = c.Nome,
                        KeyId = c.KeyId
                    };
                });
        }

        public IEnumerable<CentraleTermica> GetAllCentraliTermicheOfZonaSelectable(int idZona)
        {
            List<ZonaCentraleTermica> join = Connection.Table<ZonaCentraleTermica>().Where(DataStore.GetWhere<ZonaCentraleTermica>())
                .Where(w => w.IDZona == idZona).ToList();

            // Returns thermal centrals of the selected IDSopralluogo that have no link row for
            // this zone.
            return Connection.Table<CentraleTermica>().Where(DataStore.GetWhere<CentraleTermica>())
               .Where(w => w.IDSopralluogo == Statics.StaticUtils.IDSopralluogoSelected).GroupJoin(join, c => c.KeyId, j => j.IDCentrale, (c, s) =>
               {
                   return new
                   {
                       c = c,
                       s = s
                   };
               }).Where(c => !c.s.Any()).Select(c => c.c);
        }

        #endregion

        #region Rapportino

        public Rapportino GetFirstRapportinoOfSopralluogo(int idSopralluogo)
        {
            // Only rows flagged Primo qualify; null when none does.
            return Connection.Table<Rapportino>().Where(DataStore.GetWhere<Rapportino>())
                .Where(f => f.IDSopralluogo == idSopralluogo && f.Primo).FirstOrDefault();
        }
        #endregion

        #region System
        public static void CopySqlite()
        {
            // Builds a path to the database file under a "data" folder of the local file path.
            // This path is the first argument to CopyFile.
            string destination = System.IO.Path.Combine(Plugin.DradeVo.FileHelper.CrossFileHelper.Current.GetLocalFilePath(), "data", DBNAME);            
            // Path.Combine with one argument returns it unchanged, so this is just the
            // document-folder path for the database file.
            string sqlite = System.IO.Path.Combine(Plugin.DradeVo.FileHelper.CrossFileHelper.Current.GetDocumentFilePath(DBNAME));
            Plugin.DradeVo.FileHelper.CrossFileHelper.Current.CopyFile(destination, sqlite);
        }
        #endregion

        #region Immagine
        public IEnumerable<Immagine> GetGalleriaOfSopralluogoAndFilter(int idSopralluogo, TipoSezioneImmagine filtro)
        {
            // The enum filter is compared as its int value against the stored TipoSezione column.
            return Connection.Table<Immagine>().OrderBy(o => o.KeyId).Where(DataStore.GetWhere<Immagine>())
                .Where(w => w.IDSopralluogo == idSopralluogo && w.TipoSezione == (int)filtro);
        }
        #endregion

        #region JoinTable

        public void PurgeJoinDetail(int idSopralluogo, string tablename, string field, int valField)
        {
            // Marks matching rows as pending deletion instead of removing them. Table and column
            // names cannot be bound as parameters, so they are quoted into the text, while the
            // three values are bound. For example, ("Zona", "IDCentrale", 5) updates rows of
            // "Zona" whose IDSopralluogo matches and whose "IDCentrale" = 5.
            var sql = $"UPDATE {QuoteIdentifier(tablename)} SET RecordsState = ? WHERE " +
                $" IDSopralluogo = ? AND {QuoteIdentifier(field)} = ?";
            Connection.Execute(sql, RecordState.DeletePendind, idSopralluogo, valField);
        }

        private static string QuoteIdentifier(string name)
        {
            // Wraps the name in double quotes and doubles any quote inside it. For example, a"b
            // becomes "a""b", and null becomes "".
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
        #endregion

        #region ImpiantoDiTrasporto

        public IEnumerable<ImpiantoDiTrasporto> GetAllImpiantiOfGruppoTrasporto(int idGruppo)
        {
            return Connection.Table<ImpiantoDiTrasporto>().OrderBy(o => o.KeyId).Where(DataStore.GetWhere<ImpiantoDiTrasporto>())
                .Where(w => w.IDGruppo == idGruppo);
        }

        #endregion

        #region ElementoStrutturale
        /// <summary>
        /// tipoParent separates elements of different parent zone kinds that share the same IDZona,
        /// so the same id with a different tipo returns a different set.
        /// </summary>
        public IEnumerable<ElementoStrutturale> GetAllElementiStrutturaliOfZona(int IDZona, TipoParentZona tipo)
        {
            return Connection.Table<ElementoStrutturale>().OrderBy(o => o.KeyId).Where(DataStore.GetWhere<ElementoStrutturale>())
                .Where(w => w.IDZona == IDZona && w.tipoParent == (int)tipo);
        }

        public IEnumerable<Quota> GetAllQuoteOfElementoStrutturale(int IDElemento)
        {
            // Returns the quotas of one structural element in KeyId order, after the base filter.
            return Connection.Table<Quota>().OrderBy(o => o.KeyId).Where(DataStore.GetWhere<Quota>())
              .Where(w => w.IDElementoStrutturale == IDElemento);
        }
        #endregion
    }
}
