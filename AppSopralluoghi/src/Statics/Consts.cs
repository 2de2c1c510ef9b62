/*
 * Holds the app's shared constants: icon file names, identifier strings, sizes, Italian option
 * lists and enum-keyed Italian labels, plus two small helpers for timestamps and tab widths. Most
 * label dictionaries pair with an enum declared at the bottom of the class and use that enum cast
 * to int as the key. The enum's declared order therefore fixes which label a stored number maps
 * to, and for ColoreQuote it also fixes which SkiaSharp color it maps to. Plain string arrays
 * carry no keys, so a choice in them is known only by its position. Everything is static and
 * initialized before first use, so no call order is required.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace AppSopralluoghi.Statics
{
    public static class Consts
    {
        /// <summary>
        /// Icon file names; each ends in .png except PlusIconiOS, which is a bare name.
        /// </summary>
        public static readonly string PlusIcon = "fab_add.png";
        public static readonly string PlusIconiOS = "add_ios";
        public static readonly string SopralluogoIcon = "sopralluogo.png";
        public static readonly string ArchiviIcon = "archivi.png";
        public static readonly string EsportazioneIcon = "esportazione.png";
        public static readonly string AgendaIcon = "agenda.png";
        public static readonly string SearchIcon = "search.png";
        public static readonly string ShareIcon = "share.png";
        public static readonly string AddSubjectIcon = "nuovo_soggetto.png";
        public static readonly string RemoveIcon = "delete.png";
        public static readonly string RemoveWhiteIcon = "delete_white.png";
        public static readonly string CheckedIcon = "check_on.png";
        public static readonly string UnCheckedIcon = "check_off.png";
        public static readonly string PeopleIcon = "people.png";
        public static readonly string HomeIcon = "home.png";
        public static readonly string FlashIcon = "flash.png";
        public static readonly string BusinessIcon = "business.png";
        public static readonly string CollectionsIcon = "collections.png";
        public static readonly string AddPicturesIcon = "camera_add.png";
        public static readonly string SettingsIcon = "settings.png";
        public static readonly string ViewListIcon = "viewlist.png";
        public static readonly string ClearIcon = "clear.png";
        public static readonly string PasteIcon = "paste.png";
        public static readonly string EditIcon = "edit.png";
        public static readonly string EditBlackIcon = "edit_black.png";
        public static readonly string RedInfoIcon = "info.png";
        public static readonly string TouchIcon = "touch.png";
        public static readonly string RotateIcon = "rotate90.png";
        public static readonly string ColdIcon = "ac_unit.png";
        public static readonly string HotIcon = "hot.png";
        public static readonly string ElevatorIcon = "elevator.png";
        public static readonly string FloorPlanIcon = "floor_plan.png";
        public static readonly string ReportIcon = "inspectionreport.png";

        /// <summary>
        /// Equals the length of ZoneButtonImages (seven entries), so adding a zone button means
        /// changing both.
        /// </summary>
        public static readonly int ZoneButtonNumber = 7;
        /// <summary>
        /// One image per zone button, by position; three entries reuse the icon fields above and
        /// the rest are literal file names.
        /// </summary>
        public static readonly string[] ZoneButtonImages = new string[]
        {
            Consts.HomeIcon,
            "build.png",
            "sunny.png",
            "opacity.png",
            Consts.ColdIcon,
            "lightbulb.png",
            Consts.FlashIcon,
        };

        public static readonly string AppSicurezzacantieri = "appsicurezzacantieri.png";
        public static readonly string AppLibrettomisure = "applibrettomisure.png";

        /// <summary>
        /// The default file name already carries the same .zip extension that ExportExtension
        /// holds, and the MIME type names that format.
        /// </summary>
        public static readonly string DefaultExportFilename = "Export.zip";
        public static readonly string FileMimeType = "application/zip";
        public static readonly string ExportExtension = ".zip";
        /// <summary>
        /// Identifiers compared as exact strings wherever they are used, so a change belongs here
        /// rather than in a retyped literal.
        /// </summary>
        public static readonly string MessageCreateFileSAF = "CreateFileFromSAF";
        public static readonly string MessageCreateFileSAFOK = "CreateWithSAF_OK";
        public static readonly float AltezzaDefaultPiani = 3;
        public static readonly int NUMEROPIANI = 10;
        /// <summary>
        /// Stored as text, not a number, so numeric use needs parsing.
        /// </summary>
        public static readonly string LarghezzaCampiSorgenteFredda = "40";
        /// <summary>
        /// Same opacity as ImageButtonsOpacityDouble, once as text and once as a double; the two
        /// are separate literals and must be changed together.
        /// </summary>
        public static readonly string ImageButtonsOpacity = "0.7";

        public static readonly double ImageButtonsOpacityDouble = 0.7;
        public static readonly int UIDelayMilliseconds = 50;
        /// <summary>
        /// Verbatim string, so each doubled quote becomes one quote character in the XML
        /// declaration (version 1.0, UTF-8).
        /// </summary>
        public static readonly string XMLIntestazione = @"<?xml version=""1.0"" encoding=""utf-8""?>";

        /// <summary>
        /// Option arrays have no keys, so a stored choice is its index; inserting or reordering
        /// entries changes what existing indexes mean.
        /// </summary>
        public static readonly string[] MetodoDiCalcolo_IT = new string[] {
            "UNI/TS 11300-4",
            "Manuale"
        };

        /// <summary>
        /// Order matches the TipoImpiantoTermico enum (Autonomo = 0, Centralizzato = 1), so an enum
        /// value cast to int indexes the right label.
        /// </summary>
        public static readonly string[] TipoImpiantoTermico_IT = new string[] {
            "Autonomo",
            "Centralizzato",
        };

        public static readonly string[] TipoInstallazioneAccumulo_IT = new string[] {
            "Centrale termica",
            "Ambiente esterno",
            "Zona riscaldata",
            "Zona non riscaldata",
        };

        public static readonly string[] VentilazioneZone_IT = new string[] {
            "Naturale",
            "Meccanica",
            "Ibrida",
        };

        public static readonly string[] CaratteristicheRegolazioneRiscaldamentoZone_IT = new string[] {
            "On off",
            "PI banda proporzionale 2°C",
            "PI banda proporzionale 1°C",
            "PI banda proporzionale 0,5°C",
            "PI o PID"
        };

        public static readonly string[] TipoDistribuzioneZone_IT = new string[] {
            "Automatico",
            "Centralizzato, orizzontale",
            "Centralizzato, verticale: tubazioni installate dopo il 1993",
            "Centralizzato, verticale: tubazioni installate tra il 1977 e il 1993",
            "Centralizzato, verticale: tubazioni precedenti al 1977"
        };

        public static readonly string[] AnnoInstallazioneImpiantoZone_IT = new string[] {
            "Dopo il 1993",
            "Tra il 1977 e il 1993",
            "Tra il 1961 e il 1976",
            "Prima del 1961"
        };

        public static readonly string[] TipoRegolazioneTemperaturaZone_IT = new string[] {
            "Regolazione in base alla temperatura esterna",
            "Regolazione con valvole termostatiche",
            "Regolazione in base alla temperatura ambiente",
        };

        /// <summary>
        /// Index 0 is the user-defined placeholder, so the listed terminal types start at index 1;
        /// one source line holds two entries, giving thirteen in all.
        /// </summary>
        public static readonly string[] TipoTerminaliRaffreddamentoZone_IT = new string[] {
            "<Definito dall'utente>",
            "Ventilconvettori idronici",
            "Terminali ad espansione diretta",
            "Unità interne sistemi split", "Armadi autonomi",
            "Ventilconvettori industriali posti in ambiente",
            "Travi fredde",
            "Bocchette in sistemi ad aria canalizzata",
            "Anemostati",
            "Diffusori lineari a soffitto",
            "Terminali sistemi a dislocamento",
            "Pannelli isolati annegati a pavimento",
            "Pannelli isolati annegati a soffitto",
        };

        /// <summary>
        /// These two texts are also the keys of
        /// ConstsCentraleTermica.RendimentoDistrRaffrTipologiaDistribuzione_IT, so a choice from
        /// this list finds its row there only while the spellings stay identical.
        /// </summary>
        public static readonly string[] TipoDistribuzioneAcquaRaffreddamentoZone_IT = new string[] {
            "Rete ad anello nel piano terreno e montanti verticali",
            "Rete a distribuzione orizzontale di piano",
        };

        public static readonly string[] TipoControlloIlluminazione_IT = new string[] {
            "Manuale",
            "Automatico, con sensore",
        };

        public static readonly string[] TipoSistemaIlluminazione_IT = new string[] {
            "Manuale ON/OFF",
            "Manuale ON/OFF sistema automatico di spegnimento notturno",
            "Auto ON/Variatore di luce",
            "Auto ON/Auto OFF",
            "Manuale ON/Variatore di luce",
            "Manuale ON/Auto OFF"
        };

        /// <summary>
        /// Keys run from 1 to 11, unlike the zero-based arrays above, so a zero-based position
        /// differs from its key by one.
        /// </summary>
        public static readonly Dictionary<int, string> TipologiaZonaNonRiscaldata_IT = new Dictionary<int, string>
        {
            {1, "Ambiente con una parete esterna" },
            {2, "Ambiente senza serramenti esterni e con almeno due pareti esterne" },
            {3, "Ambiente con serramenti esterni e con almeno due pareti esterne" },
            {4, "Ambiente con tre pareti esterne" },
            {5, "Piano interrato o seminterrato senza finestre o serramenti esterni" },
            {6, "Piano interrato o seminterrato con finestre o serramenti esterni" },
            {7, "Sottotetto con tasso di ventilazione elevato senza rivestimento" },
            {8, "Sottotetto non isolato" },
            {9, "Sottotetto isolato" },
            {10, "Aree interne di circolazione (senza muri esterni)" },
            {11, "Aree interne di circolazione liberamente ventilate" }
        };

        public static readonly string[] TipoSezioneImmagine_IT = new string[] {
            "Galleria",
            "Geolocalizzazione",
            "Soggetti",
            "Edificio",
            "Centrali elettriche",
            "Centrali termiche",
            "Unita immobiliari",
            "Gruppi di trasporto",
            
        };

        /// <summary>
        /// Keys 0 and 1 follow the order of the TipoCatasto enum but are written as literals rather
        /// than cast from it, so reordering the enum would not update them.
        /// </summary>
        public static Dictionary<int, string> TipoCatasto_IT = new Dictionary<int, string>
        {
            {0, "Catasto terreni"},
            {1, "Catasto fabbricati"},
        };

        /// <summary>
        /// Keys come from casting TipologiaEdificio, so they are 0 and 1 and follow the enum's
        /// declared order; the next two dictionaries use the same pattern.
        /// </summary>
        public static Dictionary<int, string> TipologiaEdificio_IT = new Dictionary<int, string>
        {
            { (int)TipologiaEdificio.Monofamiliare, "Edificio monofamiliare" },
            { (int)TipologiaEdificio.MultifamiliareONonResidenziale, "Edificio multifamiliare o non residenziale" },
        };


        public static Dictionary<int, string> FacciateEsposteAlVento_IT = new Dictionary<int, string>
        {
            { (int)FacciateEsposteAlVento.PiuDiUna, "Più di una facciata esposta" },
            { (int)FacciateEsposteAlVento.SoloUna, "Solo una facciata esposta" },
        };

        public static Dictionary<int, string> PermeabilitaEdificio_IT = new Dictionary<int, string>
        {
            { (int)PermeabilitaEdificio.Bassa, "Bassa" },
            { (int)PermeabilitaEdificio.Media, "Media" },
            { (int)PermeabilitaEdificio.Alta, "Alta" },
        };

        public static readonly DateTime UnixEpoch =
          new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Returns whole milliseconds since UnixEpoch; the cast to long truncates the fraction
        /// toward zero, and earlier instants give negative values. DateTime subtraction compares
        /// ticks and ignores Kind, so a local-time argument is measured as if it were UTC. Example:
        /// one second and 0.4 ms after UnixEpoch gives 1000.
        /// </summary>
        public static long GetUnixTimestamp(DateTime date)
        {
            return (long)(date - UnixEpoch).TotalMilliseconds;
        }

        public static readonly float ThumbRequestSize = 200.0f;
        public static readonly float ThumbRequestAspectRatio = 1.3f;

        /// <summary>
        /// Keys 0–8 come from Esposizione; 0 means none, and the rest are compass abbreviations
        /// running clockwise from south through west, north and east.
        /// </summary>
        public static readonly Dictionary<int, string> Esposizione_IT = new Dictionary<int, string>
        {
            { (int)Esposizione.Nessuna, "Nessuna" },
            { (int)Esposizione.Sud, "S" },
            { (int)Esposizione.SudOvest, "SO" },
            { (int)Esposizione.Ovest, "O" },
            { (int)Esposizione.NordOvest, "NO" },
            { (int)Esposizione.Nord, "N" },
            { (int)Esposizione.NordEst, "NE" },
            { (int)Esposizione.Est, "E" },
            { (int)Esposizione.SudEst, "SE" },
        };

        /// <summary>
        /// Returns a fixed width of 180 on every idiom other than Phone (tablet, desktop, TV and
        /// the rest); on phones the column is auto-sized to its content.
        /// </summary>
        public static GridLength GetTabHeaderWidth()
        {
            if (Xamarin.Forms.Device.Idiom != TargetIdiom.Phone)
            {
                return new GridLength(180);
            }
            else
            {
                return GridLength.Auto;
            }
        }

        /// <summary>
        /// Indexed by (int)ColoreQuote: positions 0–4 hold white, yellow, blue, red and light
        /// green, matching Bianco through Verde. The enum, this array and ColoreQuote_IT must keep
        /// the same order and length. Example: ColoreQuote.Rosso is 3, which selects Color.Red.
        /// </summary>
        public static SKColor[] ColoreQuoteToSKColor =
        {
            Color.White.ToSKColor(),
            Color.Yellow.ToSKColor(),
            Color.Blue.ToSKColor(),
            Color.Red.ToSKColor(),
            Color.LightGreen.ToSKColor()
        };

        public static readonly Dictionary<int, string> ColoreQuote_IT = new Dictionary<int, string>
        {
            { (int)ColoreQuote.Bianco, "Bianco" },
            { (int)ColoreQuote.Giallo, "Giallo" },
            { (int)ColoreQuote.Blu, "Blu" },
            { (int)ColoreQuote.Rosso, "Rosso" },
            { (int)ColoreQuote.Verde, "Verde" },
        };

        public static readonly string MessFixPortrait = "FixPortrait";
        public static readonly string MessFixLandscape = "FixLandscape";
        public static readonly string MessAllowBothOrientation = "AllowBothOrientation";

        /// <summary>
        /// Enum values here are implicit and start at 0, so inserting a member shifts every later
        /// value and changes what stored numbers and dictionary keys mean.
        /// </summary>
        public enum TipologiaEdificio {
            Monofamiliare,
            MultifamiliareONonResidenziale,
        }

        public enum ColoreQuote
        {
            Bianco,
            Giallo,
            Blu,
            Rosso,
            Verde
        }

        public enum PermeabilitaEdificio
        {
            Bassa,
            Media,
            Alta,
        }

        public enum FacciateEsposteAlVento
        {
            PiuDiUna,
            SoloUna,
        }

        public enum TipoCatasto {
            CatastoTerreni,
            CatastoFabbricati,
        }

        public enum TipoImpiantoTermico {
            Autonomo,
            Centralizzato,
        }

        /// <summary>
        /// Nessuna is 0, so default(Esposizione) means no exposure.
        /// </summary>
        public enum Esposizione
        {
            Nessuna,
            Sud,
            SudOvest,
            Ovest,
            NordOvest,
            Nord,
            NordEst,
            Est,
            SudEst
        }
    }
}
