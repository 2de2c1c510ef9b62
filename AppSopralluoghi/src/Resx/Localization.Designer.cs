namespace AppSopralluoghi.Resx {
    using System.Reflection;
    
    
    /// <summary>
    ///   Una classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un associato, modificare il file con estensione ResX e quindi rieseguire ResGen
    // con l'opzione /str o ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Localization {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localization() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AppSopralluoghi.Resx.Localization", typeof(Localization).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Annulla.
        /// </summary>
        internal static string ButtonCancel {
            get {
                return ResourceManager.GetString("ButtonCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella.
        /// </summary>
        internal static string ButtonDeleteElement {
            get {
                return ResourceManager.GetString("ButtonDeleteElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella documento.
        /// </summary>
        internal static string ButtonDeleteImage {
            get {
                return ResourceManager.GetString("ButtonDeleteImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modifica.
        /// </summary>
        internal static string ButtonEditElement {
            get {
                return ResourceManager.GetString("ButtonEditElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a OK.
        /// </summary>
        internal static string ButtonInformationAlert {
            get {
                return ResourceManager.GetString("ButtonInformationAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nuovo.
        /// </summary>
        internal static string ButtonNewElement {
            get {
                return ResourceManager.GetString("ButtonNewElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a No.
        /// </summary>
        internal static string ButtonNo {
            get {
                return ResourceManager.GetString("ButtonNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scatta foto.
        /// </summary>
        internal static string ButtonPickImageFromCamera {
            get {
                return ResourceManager.GetString("ButtonPickImageFromCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Libreria foto.
        /// </summary>
        internal static string ButtonPickImageFromDevice {
            get {
                return ResourceManager.GetString("ButtonPickImageFromDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ricarica tecnici abilitati.
        /// </summary>
        internal static string ButtonReloadTechnician {
            get {
                return ResourceManager.GetString("ButtonReloadTechnician", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salva e nuova.
        /// </summary>
        internal static string ButtonSaveAndNew {
            get {
                return ResourceManager.GetString("ButtonSaveAndNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Salva su dispositivo.
        /// </summary>
        internal static string ButtonSaveToDevice {
            get {
                return ResourceManager.GetString("ButtonSaveToDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invia email.
        /// </summary>
        internal static string ButtonShareDocument {
            get {
                return ResourceManager.GetString("ButtonShareDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Continua.
        /// </summary>
        internal static string ButtonWarningAlert {
            get {
                return ResourceManager.GetString("ButtonWarningAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Si.
        /// </summary>
        internal static string ButtonYes {
            get {
                return ResourceManager.GetString("ButtonYes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Accumulatore.
        /// </summary>
        internal static string DataLabelAccumulator {
            get {
                return ResourceManager.GetString("DataLabelAccumulator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Accumulo solare.
        /// </summary>
        internal static string DataLabelAccumuloSolare {
            get {
                return ResourceManager.GetString("DataLabelAccumuloSolare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Informazioni aggiuntive.
        /// </summary>
        internal static string DataLabelAdditionalInformations {
            get {
                return ResourceManager.GetString("DataLabelAdditionalInformations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Indirizzo.
        /// </summary>
        internal static string DataLabelAddress {
            get {
                return ResourceManager.GetString("DataLabelAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Capacità.
        /// </summary>
        internal static string DataLabelAirCapacity {
            get {
                return ResourceManager.GetString("DataLabelAirCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Servizio.
        /// </summary>
        internal static string DataLabelAirHandling {
            get {
                return ResourceManager.GetString("DataLabelAirHandling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Altezza dal suolo.
        /// </summary>
        internal static string DataLabelAltezzaSuolo {
            get {
                return ResourceManager.GetString("DataLabelAltezzaSuolo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Altezza dal suolo complessiva (m).
        /// </summary>
        internal static string DataLabelAltezzaSuoloComplessiva {
            get {
                return ResourceManager.GetString("DataLabelAltezzaSuoloComplessiva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Angolo di inclinazione.
        /// </summary>
        internal static string DataLabelAngoloInclinazione {
            get {
                return ResourceManager.GetString("DataLabelAngoloInclinazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Anteprima numero della quota:.
        /// </summary>
        internal static string DataLabelAnteprimaQuota {
            get {
                return ResourceManager.GetString("DataLabelAnteprimaQuota", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Codice Ateco.
        /// </summary>
        internal static string DataLabelAssociation {
            get {
                return ResourceManager.GetString("DataLabelAssociation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza elettrica degli ausiliari totale (kW).
        /// </summary>
        internal static string DataLabelAuxiliaryPower {
            get {
                return ResourceManager.GetString("DataLabelAuxiliaryPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Marca.
        /// </summary>
        internal static string DataLabelBrand {
            get {
                return ResourceManager.GetString("DataLabelBrand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Calcolo automatico perdite di ripartizione.
        /// </summary>
        internal static string DataLabelCalcoloAutomaticoRipartizione {
            get {
                return ResourceManager.GetString("DataLabelCalcoloAutomaticoRipartizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Camino maggiore di 10 m.
        /// </summary>
        internal static string DataLabelCaminoMaggiore10m {
            get {
                return ResourceManager.GetString("DataLabelCaminoMaggiore10m", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a CAP:.
        /// </summary>
        internal static string DataLabelCAP {
            get {
                return ResourceManager.GetString("DataLabelCAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Carico minimo di modulazione dichiarato dal costruttore.
        /// </summary>
        internal static string DataLabelCaricoMinimoModulazione {
            get {
                return ResourceManager.GetString("DataLabelCaricoMinimoModulazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Certificazione.
        /// </summary>
        internal static string DataLabelCertificazioneTeleriscaldamento {
            get {
                return ResourceManager.GetString("DataLabelCertificazioneTeleriscaldamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza elettrica assorbita(kW).
        /// </summary>
        internal static string DataLabelCirculatorPower {
            get {
                return ResourceManager.GetString("DataLabelCirculatorPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Collegamento ascensori in gruppo.
        /// </summary>
        internal static string DataLabelCollegamentoInGruppo {
            get {
                return ResourceManager.GetString("DataLabelCollegamentoInGruppo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Colore.
        /// </summary>
        internal static string DataLabelColore {
            get {
                return ResourceManager.GetString("DataLabelColore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Conduttività dell&apos;isolante.
        /// </summary>
        internal static string DataLabelConduttivitaIsolante {
            get {
                return ResourceManager.GetString("DataLabelConduttivitaIsolante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di controllo.
        /// </summary>
        internal static string DataLabelControlType {
            get {
                return ResourceManager.GetString("DataLabelControlType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Raffrescamento.
        /// </summary>
        internal static string DataLabelCooling {
            get {
                return ResourceManager.GetString("DataLabelCooling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Data.
        /// </summary>
        internal static string DataLabelDate {
            get {
                return ResourceManager.GetString("DataLabelDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dati COP GUE.
        /// </summary>
        internal static string DataLabelDatiCopGue {
            get {
                return ResourceManager.GetString("DataLabelDatiCopGue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura di mandata dell&apos;acqua limite di esercizio (°C).
        /// </summary>
        internal static string DataLabelDeliveryTemperature {
            get {
                return ResourceManager.GetString("DataLabelDeliveryTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Diametro (mm).
        /// </summary>
        internal static string DataLabelDiameter {
            get {
                return ResourceManager.GetString("DataLabelDiameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Diff Temp Fumi.
        /// </summary>
        internal static string DataLabelDiffTempFumi {
            get {
                return ResourceManager.GetString("DataLabelDiffTempFumi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Direzione prevalente dei flussi d&apos;aria.
        /// </summary>
        internal static string DataLabelDirezioneFlusso {
            get {
                return ResourceManager.GetString("DataLabelDirezioneFlusso", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dislivello (m).
        /// </summary>
        internal static string DataLabelDislivello {
            get {
                return ResourceManager.GetString("DataLabelDislivello", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dislivello geodetico (distanza verticale tra il piano del pavimento e il centro del generatore, espresso in m,).
        /// </summary>
        internal static string DataLabelDislivelloOrizzontale {
            get {
                return ResourceManager.GetString("DataLabelDislivelloOrizzontale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rendimento termico di distribuzione.
        /// </summary>
        internal static string DataLabelDistributionEfficiency {
            get {
                return ResourceManager.GetString("DataLabelDistributionEfficiency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di distribuzione.
        /// </summary>
        internal static string DataLabelDistributionType {
            get {
                return ResourceManager.GetString("DataLabelDistributionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza elettrica assorbita (kW).
        /// </summary>
        internal static string DataLabelElectricAbsorption {
            get {
                return ResourceManager.GetString("DataLabelElectricAbsorption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Email.
        /// </summary>
        internal static string DataLabelEmail {
            get {
                return ResourceManager.GetString("DataLabelEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Esposizione.
        /// </summary>
        internal static string DataLabelEsposizione {
            get {
                return ResourceManager.GetString("DataLabelEsposizione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fabbisogno servizi accessori.
        /// </summary>
        internal static string DataLabelFabbisognoServiziAccessori {
            get {
                return ResourceManager.GetString("DataLabelFabbisognoServiziAccessori", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Facciate esposte.
        /// </summary>
        internal static string DataLabelFacciateEsposte {
            get {
                return ResourceManager.GetString("DataLabelFacciateEsposte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fattore di carico.
        /// </summary>
        internal static string DataLabelFattoreCarico {
            get {
                return ResourceManager.GetString("DataLabelFattoreCarico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fattore di carico elettrico minimo sopra il quale si sviluppa il picco di potenza.
        /// </summary>
        internal static string DataLabelFattoreCaricoElettricoMinimo {
            get {
                return ResourceManager.GetString("DataLabelFattoreCaricoElettricoMinimo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fattore di carico termico minimo sopra il quale si sviluppa il picco di potenza.
        /// </summary>
        internal static string DataLabelFattoreCaricoTermicoMinimo {
            get {
                return ResourceManager.GetString("DataLabelFattoreCaricoTermicoMinimo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fattore correttivo.
        /// </summary>
        internal static string DataLabelFattoreCorrettivo {
            get {
                return ResourceManager.GetString("DataLabelFattoreCorrettivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fattore per calcolo perdita Kss.
        /// </summary>
        internal static string DataLabelFattorePerditaKss {
            get {
                return ResourceManager.GetString("DataLabelFattorePerditaKss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a f_Cve.
        /// </summary>
        internal static string DataLabelFCve {
            get {
                return ResourceManager.GetString("DataLabelFCve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Caratteristiche.
        /// </summary>
        internal static string DataLabelFeatures {
            get {
                return ResourceManager.GetString("DataLabelFeatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Piano.
        /// </summary>
        internal static string DataLabelFloor {
            get {
                return ResourceManager.GetString("DataLabelFloor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pavimento.
        /// </summary>
        internal static string DataLabelFloorEqual {
            get {
                return ResourceManager.GetString("DataLabelFloorEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Altezza ambiente (m),.
        /// </summary>
        internal static string DataLabelFloorHeight {
            get {
                return ResourceManager.GetString("DataLabelFloorHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero di piani dell&apos;immobile.
        /// </summary>
        internal static string DataLabelFloorsNumber {
            get {
                return ResourceManager.GetString("DataLabelFloorsNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Free cooling.
        /// </summary>
        internal static string DataLabelFreeCooling {
            get {
                return ResourceManager.GetString("DataLabelFreeCooling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Combustibile.
        /// </summary>
        internal static string DataLabelFuel {
            get {
                return ResourceManager.GetString("DataLabelFuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Funzionamento.
        /// </summary>
        internal static string DataLabelFunzionamento {
            get {
                return ResourceManager.GetString("DataLabelFunzionamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di generatore.
        /// </summary>
        internal static string DataLabelGeneratorType {
            get {
                return ResourceManager.GetString("DataLabelGeneratorType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia Generatore.
        /// </summary>
        internal static string DataLabelGeneratorTypology {
            get {
                return ResourceManager.GetString("DataLabelGeneratorTypology", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Grado di esposizione al vento.
        /// </summary>
        internal static string DataLabelGroundLevel {
            get {
                return ResourceManager.GetString("DataLabelGroundLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Riscaldamento.
        /// </summary>
        internal static string DataLabelHeating {
            get {
                return ResourceManager.GetString("DataLabelHeating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Umidificazione.
        /// </summary>
        internal static string DataLabelHeatingCoilHumidification {
            get {
                return ResourceManager.GetString("DataLabelHeatingCoilHumidification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Recupero di calore.
        /// </summary>
        internal static string DataLabelHeatRecovery {
            get {
                return ResourceManager.GetString("DataLabelHeatRecovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ACS.
        /// </summary>
        internal static string DataLabelHotWater {
            get {
                return ResourceManager.GetString("DataLabelHotWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ore.
        /// </summary>
        internal static string DataLabelHours {
            get {
                return ResourceManager.GetString("DataLabelHours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ore di punto di fiamma.
        /// </summary>
        internal static string DataLabelHoursOfIngnition {
            get {
                return ResourceManager.GetString("DataLabelHoursOfIngnition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Id. mappale \ Indir. fisico.
        /// </summary>
        internal static string DataLabelIdentification {
            get {
                return ResourceManager.GetString("DataLabelIdentification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impianto di raffrescamento.
        /// </summary>
        internal static string DataLabelImpianto {
            get {
                return ResourceManager.GetString("DataLabelImpianto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impianto di riscaldamento.
        /// </summary>
        internal static string DataLabelImpiantoRiscaldamento {
            get {
                return ResourceManager.GetString("DataLabelImpiantoRiscaldamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia d&apos;installazione.
        /// </summary>
        internal static string DataLabelInstallationType {
            get {
                return ResourceManager.GetString("DataLabelInstallationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Anno di installazione.
        /// </summary>
        internal static string DataLabelInstallationYear {
            get {
                return ResourceManager.GetString("DataLabelInstallationYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Zone installazione bruciatori.
        /// </summary>
        internal static string DataLabelInstallationZones {
            get {
                return ResourceManager.GetString("DataLabelInstallationZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Centrale termica installata all&apos;esterno.
        /// </summary>
        internal static string DataLabelInstallazioneEsterno {
            get {
                return ResourceManager.GetString("DataLabelInstallazioneEsterno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Interno.
        /// </summary>
        internal static string DataLabelIntern {
            get {
                return ResourceManager.GetString("DataLabelIntern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distribuizione.
        /// </summary>
        internal static string DataLabelIsolationDistrRisc {
            get {
                return ResourceManager.GetString("DataLabelIsolationDistrRisc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lunghezza.
        /// </summary>
        internal static string DataLabelLenght {
            get {
                return ResourceManager.GetString("DataLabelLenght", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Livello.
        /// </summary>
        internal static string DataLabelLevel {
            get {
                return ResourceManager.GetString("DataLabelLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Metodo di calcolo del carico di punta (BTU-NBR).
        /// </summary>
        internal static string DataLabelLoadingType {
            get {
                return ResourceManager.GetString("DataLabelLoadingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero di generatori in carico 
        ///contemporaneo nell&apos;impianto.
        /// </summary>
        internal static string DataLabelLoadSharing {
            get {
                return ResourceManager.GetString("DataLabelLoadSharing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numerosità unità sistemi manutenibili (nastri, MMP,...).
        /// </summary>
        internal static string DataLabelManteinanceSystems {
            get {
                return ResourceManager.GetString("DataLabelManteinanceSystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Massa di bilanciamento (kg).
        /// </summary>
        internal static string DataLabelMassaDiBilanciamento {
            get {
                return ResourceManager.GetString("DataLabelMassaDiBilanciamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ventilazione meccanica.
        /// </summary>
        internal static string DataLabelMechanicVentilation {
            get {
                return ResourceManager.GetString("DataLabelMechanicVentilation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a m² di proprietà.
        /// </summary>
        internal static string DataLabelMillesimiProprieta {
            get {
                return ResourceManager.GetString("DataLabelMillesimiProprieta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a m² di proprietà (al 300,0770)
        ///Tabella generale millesimi edifici.
        /// </summary>
        internal static string DataLabelMillesimiProprietaComplessivi {
            get {
                return ResourceManager.GetString("DataLabelMillesimiProprietaComplessivi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modalità.
        /// </summary>
        internal static string DataLabelModalita {
            get {
                return ResourceManager.GetString("DataLabelModalita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Modello.
        /// </summary>
        internal static string DataLabelModel {
            get {
                return ResourceManager.GetString("DataLabelModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome.
        /// </summary>
        internal static string DataLabelName {
            get {
                return ResourceManager.GetString("DataLabelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Altezza netta standard (m).
        /// </summary>
        internal static string DataLabelNetHeight {
            get {
                return ResourceManager.GetString("DataLabelNetHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rendimento nominale dichiarato dal costruttore.
        /// </summary>
        internal static string DataLabelNominalEfficiency {
            get {
                return ResourceManager.GetString("DataLabelNominalEfficiency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Portata nominale dichiaratadal costruttore.
        /// </summary>
        internal static string DataLabelNominalFlow {
            get {
                return ResourceManager.GetString("DataLabelNominalFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Note.
        /// </summary>
        internal static string DataLabelNote {
            get {
                return ResourceManager.GetString("DataLabelNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero di ascensori del gruppo.
        /// </summary>
        internal static string DataLabelNumAscensoriGruppo {
            get {
                return ResourceManager.GetString("DataLabelNumAscensoriGruppo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero di piani dell&apos;edificio.
        /// </summary>
        internal static string DataLabelNumberOfFloor {
            get {
                return ResourceManager.GetString("DataLabelNumberOfFloor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero massimo di persone trasportabili.
        /// </summary>
        internal static string DataLabelNumberPerson {
            get {
                return ResourceManager.GetString("DataLabelNumberPerson", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero di moduli totali.
        /// </summary>
        internal static string DataLabelNumeroModuli {
            get {
                return ResourceManager.GetString("DataLabelNumeroModuli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero medio di corse giornaliere.
        /// </summary>
        internal static string DataLabelNumMedioCorseGiornaliere {
            get {
                return ResourceManager.GetString("DataLabelNumMedioCorseGiornaliere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a PM.
        /// </summary>
        internal static string DataLabelParticle {
            get {
                return ResourceManager.GetString("DataLabelParticle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Permeabilità su tutto l&apos;edificio (infiltrazione a 50 Pa).
        /// </summary>
        internal static string DataLabelPermeabilitaEdificio {
            get {
                return ResourceManager.GetString("DataLabelPermeabilitaEdificio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Telefono.
        /// </summary>
        internal static string DataLabelPhoneNumber {
            get {
                return ResourceManager.GetString("DataLabelPhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di impianto.
        /// </summary>
        internal static string DataLabelPlantType {
            get {
                return ResourceManager.GetString("DataLabelPlantType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Portata totale di progetto (con asse di riferimento).
        /// </summary>
        internal static string DataLabelPortata {
            get {
                return ResourceManager.GetString("DataLabelPortata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Portata aria notturna (fruizione non continuativa).
        /// </summary>
        internal static string DataLabelPortataAriaNotturna {
            get {
                return ResourceManager.GetString("DataLabelPortataAriaNotturna", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza elettrica degli ausiliari (kW).
        /// </summary>
        internal static string DataLabelPotenzaElettricaAusiliari {
            get {
                return ResourceManager.GetString("DataLabelPotenzaElettricaAusiliari", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza elettrica erogata (kW).
        /// </summary>
        internal static string DataLabelPotenzaElettricaErogata {
            get {
                return ResourceManager.GetString("DataLabelPotenzaElettricaErogata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza focolare nominale (kW).
        /// </summary>
        internal static string DataLabelPotenzaFocolareNominale {
            get {
                return ResourceManager.GetString("DataLabelPotenzaFocolareNominale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza nominale motore (kW).
        /// </summary>
        internal static string DataLabelPotenzaMotore {
            get {
                return ResourceManager.GetString("DataLabelPotenzaMotore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a P0 (kW).
        /// </summary>
        internal static string DataLabelPotenzaSenzaCarico {
            get {
                return ResourceManager.GetString("DataLabelPotenzaSenzaCarico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a P10 (kW).
        /// </summary>
        internal static string DataLabelPotenzaTermicaErogata {
            get {
                return ResourceManager.GetString("DataLabelPotenzaTermicaErogata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pn (kW).
        /// </summary>
        internal static string DataLabelPotenzaTermicaNominale {
            get {
                return ResourceManager.GetString("DataLabelPotenzaTermicaNominale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza utile nominale (kW).
        /// </summary>
        internal static string DataLabelPotenzaUtileNominale {
            get {
                return ResourceManager.GetString("DataLabelPotenzaUtileNominale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Alimentato da impianto termico interno.
        /// </summary>
        internal static string DataLabelPowerPlantInsideThermalPlant {
            get {
                return ResourceManager.GetString("DataLabelPowerPlantInsideThermalPlant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Prerisc/Praffr.
        /// </summary>
        internal static string DataLabelPreriscPreraffr {
            get {
                return ResourceManager.GetString("DataLabelPreriscPreraffr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Argano inverter.
        /// </summary>
        internal static string DataLabelPresenzaArganoInverter {
            get {
                return ResourceManager.GetString("DataLabelPresenzaArganoInverter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inverter.
        /// </summary>
        internal static string DataLabelPresenzaInverter {
            get {
                return ResourceManager.GetString("DataLabelPresenzaInverter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gruppo e classifica.
        /// </summary>
        internal static string DataLabelProtocollo {
            get {
                return ResourceManager.GetString("DataLabelProtocollo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quota (espressione ortogonale alla tessitura della parete).
        /// </summary>
        internal static string DataLabelQuotaOrtogonale {
            get {
                return ResourceManager.GetString("DataLabelQuotaOrtogonale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Intervallo.
        /// </summary>
        internal static string DataLabelRange {
            get {
                return ResourceManager.GetString("DataLabelRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rapporto di potenze Pnb/Pnr.
        /// </summary>
        internal static string DataLabelRapportoPotenza {
            get {
                return ResourceManager.GetString("DataLabelRapportoPotenza", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Recupero di calore.
        /// </summary>
        internal static string DataLabelRecuperatoreCalore {
            get {
                return ResourceManager.GetString("DataLabelRecuperatoreCalore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Registrazione.
        /// </summary>
        internal static string DataLabelRegistrationNumber {
            get {
                return ResourceManager.GetString("DataLabelRegistrationNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rendimento 100% del carico.
        /// </summary>
        internal static string DataLabelRendimento100 {
            get {
                return ResourceManager.GetString("DataLabelRendimento100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rendimento 30% del carico.
        /// </summary>
        internal static string DataLabelRendimento30 {
            get {
                return ResourceManager.GetString("DataLabelRendimento30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rendimento elettrico.
        /// </summary>
        internal static string DataLabelRendimentoElettrico {
            get {
                return ResourceManager.GetString("DataLabelRendimentoElettrico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rendimento di generazione fonte di alimentazione.
        /// </summary>
        internal static string DataLabelRendimentoGenerazione {
            get {
                return ResourceManager.GetString("DataLabelRendimentoGenerazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rendimento termico.
        /// </summary>
        internal static string DataLabelRendimentoTermico {
            get {
                return ResourceManager.GetString("DataLabelRendimentoTermico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura di ritorno dell&apos;acqua limite di 
        ///esercizio (°C).
        /// </summary>
        internal static string DataLabelReturnTemperature {
            get {
                return ResourceManager.GetString("DataLabelReturnTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ruolo.
        /// </summary>
        internal static string DataLabelRole {
            get {
                return ResourceManager.GetString("DataLabelRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia sezione.
        /// </summary>
        internal static string DataLabelSectionType {
            get {
                return ResourceManager.GetString("DataLabelSectionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Serra solare.
        /// </summary>
        internal static string DataLabelSerraSolare {
            get {
                return ResourceManager.GetString("DataLabelSerraSolare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Servizi serviti.
        /// </summary>
        internal static string DataLabelServices {
            get {
                return ResourceManager.GetString("DataLabelServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia del sistema.
        /// </summary>
        internal static string DataLabelServiceType {
            get {
                return ResourceManager.GetString("DataLabelServiceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di regolazione.
        /// </summary>
        internal static string DataLabelSettingType {
            get {
                return ResourceManager.GetString("DataLabelSettingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sez. Foglio Part.
        /// </summary>
        internal static string DataLabelSezione {
            get {
                return ResourceManager.GetString("DataLabelSezione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Foglio.
        /// </summary>
        internal static string DataLabelSheet {
            get {
                return ResourceManager.GetString("DataLabelSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sistema di emissione.
        /// </summary>
        internal static string DataLabelSistemaEmissione {
            get {
                return ResourceManager.GetString("DataLabelSistemaEmissione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Istat.
        /// </summary>
        internal static string DataLabelSite {
            get {
                return ResourceManager.GetString("DataLabelSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ubicazione impianto.
        /// </summary>
        internal static string DataLabelSorgenteAria {
            get {
                return ResourceManager.GetString("DataLabelSorgenteAria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sorgente aria riprese (aria prelevata).
        /// </summary>
        internal static string DataLabelSorgenteAriaPrelievoAria {
            get {
                return ResourceManager.GetString("DataLabelSorgenteAriaPrelievoAria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Spessore isolamento (cm).
        /// </summary>
        internal static string DataLabelSpessoreIsolante {
            get {
                return ResourceManager.GetString("DataLabelSpessoreIsolante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Subalt. Imm./Sup. cat.
        /// </summary>
        internal static string DataLabelSubaltern {
            get {
                return ResourceManager.GetString("DataLabelSubaltern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo Soggetto.
        /// </summary>
        internal static string DataLabelSubjectType {
            get {
                return ResourceManager.GetString("DataLabelSubjectType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Superficie disperdente.
        /// </summary>
        internal static string DataLabelSuperficieDisperdente {
            get {
                return ResourceManager.GetString("DataLabelSuperficieDisperdente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cognome.
        /// </summary>
        internal static string DataLabelSurname {
            get {
                return ResourceManager.GetString("DataLabelSurname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sistema.
        /// </summary>
        internal static string DataLabelSystemType {
            get {
                return ResourceManager.GetString("DataLabelSystemType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tcutoff.
        /// </summary>
        internal static string DataLabelTcutoff {
            get {
                return ResourceManager.GetString("DataLabelTcutoff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Caratteristica Tecnica.
        /// </summary>
        internal static string DataLabelTechnicalFeature {
            get {
                return ResourceManager.GetString("DataLabelTechnicalFeature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura bivalente (tipica del luogo (°C).
        /// </summary>
        internal static string DataLabelTemperaturaBivalente {
            get {
                return ResourceManager.GetString("DataLabelTemperaturaBivalente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura media del fluido (°C).
        /// </summary>
        internal static string DataLabelTemperaturaMediaFluido {
            get {
                return ResourceManager.GetString("DataLabelTemperaturaMediaFluido", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di regolazione temperatura.
        /// </summary>
        internal static string DataLabelTemperatureRegulationType {
            get {
                return ResourceManager.GetString("DataLabelTemperatureRegulationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperature.
        /// </summary>
        internal static string DataLabelTemperatures {
            get {
                return ResourceManager.GetString("DataLabelTemperatures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura media dell&apos;aria immessa in stagione estiva (°C).
        /// </summary>
        internal static string DataLabelTempImmissioneAriaEstiva {
            get {
                return ResourceManager.GetString("DataLabelTempImmissioneAriaEstiva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura media dell&apos;aria immessa in stagione invernale (°C).
        /// </summary>
        internal static string DataLabelTempImmissioneAriaInvernale {
            get {
                return ResourceManager.GetString("DataLabelTempImmissioneAriaInvernale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temp. ing. acqua condens.
        /// </summary>
        internal static string DataLabelTempIngrAcquaCondens {
            get {
                return ResourceManager.GetString("DataLabelTempIngrAcquaCondens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura massima di mandata (°C).
        /// </summary>
        internal static string DataLabelTempMassimaMandata {
            get {
                return ResourceManager.GetString("DataLabelTempMassimaMandata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura media (W/strato)&gt;65 °C sul volume 
        ///dell&apos;accumulatore.
        /// </summary>
        internal static string DataLabelTempMediaMaggiore65 {
            get {
                return ResourceManager.GetString("DataLabelTempMediaMaggiore65", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura media di ritorno (°C).
        /// </summary>
        internal static string DataLabelTempMediaRitorno {
            get {
                return ResourceManager.GetString("DataLabelTempMediaRitorno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo di bassa velocità (s).
        /// </summary>
        internal static string DataLabelTempoBassaVelocita {
            get {
                return ResourceManager.GetString("DataLabelTempoBassaVelocita", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo di attesa apertura porte piano (s).
        /// </summary>
        internal static string DataLabelTempoDiAttesa {
            get {
                return ResourceManager.GetString("DataLabelTempoDiAttesa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo di avviamento automatico (s).
        /// </summary>
        internal static string DataLabelTempoDiAvviamentoAutomatico {
            get {
                return ResourceManager.GetString("DataLabelTempoDiAvviamentoAutomatico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tempo di velocità nominale (s).
        /// </summary>
        internal static string DataLabelTempoVelocitaNominale {
            get {
                return ResourceManager.GetString("DataLabelTempoVelocitaNominale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura esterna di progetto in stagione estiva (°C).
        /// </summary>
        internal static string DataLabelTempProgettoEstiva {
            get {
                return ResourceManager.GetString("DataLabelTempProgettoEstiva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura esterna di progetto in stagione invernale (°C).
        /// </summary>
        internal static string DataLabelTempProgettoInvernale {
            get {
                return ResourceManager.GetString("DataLabelTempProgettoInvernale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura media dell&apos;acqua di ritorno del mese più freddo (°C).
        /// </summary>
        internal static string DataLabelTempRitornoMeseFreddo {
            get {
                return ResourceManager.GetString("DataLabelTempRitornoMeseFreddo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temp. usc. acqua evaporat.
        /// </summary>
        internal static string DataLabelTempUscAcquaEvaporatore {
            get {
                return ResourceManager.GetString("DataLabelTempUscAcquaEvaporatore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di terminali.
        /// </summary>
        internal static string DataLabelTerminalsType {
            get {
                return ResourceManager.GetString("DataLabelTerminalsType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo Bruciatore.
        /// </summary>
        internal static string DataLabelTipoBruciatore {
            get {
                return ResourceManager.GetString("DataLabelTipoBruciatore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo particella catastale codificato in base al tipo elemento regionale.
        /// </summary>
        internal static string DataLabelTipoCatasto {
            get {
                return ResourceManager.GetString("DataLabelTipoCatasto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo apparecchio.
        /// </summary>
        internal static string DataLabelTipoDiApparecchio {
            get {
                return ResourceManager.GetString("DataLabelTipoDiApparecchio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di collettore.
        /// </summary>
        internal static string DataLabelTipoDiCollettore {
            get {
                return ResourceManager.GetString("DataLabelTipoDiCollettore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di generatore.
        /// </summary>
        internal static string DataLabelTipoGeneratore {
            get {
                return ResourceManager.GetString("DataLabelTipoGeneratore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo integrazione.
        /// </summary>
        internal static string DataLabelTipoIntegrazione {
            get {
                return ResourceManager.GetString("DataLabelTipoIntegrazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Catetegoria locale.
        /// </summary>
        internal static string DataLabelTipoLocale {
            get {
                return ResourceManager.GetString("DataLabelTipoLocale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia del sistema.
        /// </summary>
        internal static string DataLabelTipologiaDelSistema {
            get {
                return ResourceManager.GetString("DataLabelTipologiaDelSistema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia edificio.
        /// </summary>
        internal static string DataLabelTipologiaEdificio {
            get {
                return ResourceManager.GetString("DataLabelTipologiaEdificio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia segnalamento.
        /// </summary>
        internal static string DataLabelTipologiaIlluminazione {
            get {
                return ResourceManager.GetString("DataLabelTipologiaIlluminazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia d&apos;impianto.
        /// </summary>
        internal static string DataLabelTipologiaImpianto {
            get {
                return ResourceManager.GetString("DataLabelTipologiaImpianto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia quadro.
        /// </summary>
        internal static string DataLabelTipologiaQuadro {
            get {
                return ResourceManager.GetString("DataLabelTipologiaQuadro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia Quadro Elettrico.
        /// </summary>
        internal static string DataLabelTipologiaQuadro2 {
            get {
                return ResourceManager.GetString("DataLabelTipologiaQuadro2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia Sistema Solare.
        /// </summary>
        internal static string DataLabelTipologiaST {
            get {
                return ResourceManager.GetString("DataLabelTipologiaST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di macchina.
        /// </summary>
        internal static string DataLabelTipoMacchina {
            get {
                return ResourceManager.GetString("DataLabelTipoMacchina", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di motore.
        /// </summary>
        internal static string DataLabelTipoMotore {
            get {
                return ResourceManager.GetString("DataLabelTipoMotore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di pompa.
        /// </summary>
        internal static string DataLabelTipoPompa {
            get {
                return ResourceManager.GetString("DataLabelTipoPompa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo sensore.
        /// </summary>
        internal static string DataLabelTipoSensore {
            get {
                return ResourceManager.GetString("DataLabelTipoSensore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia di montaggio.
        /// </summary>
        internal static string DataLabelTipoSupporto {
            get {
                return ResourceManager.GetString("DataLabelTipoSupporto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di installazione dei dispositvi emettitori terminali.
        /// </summary>
        internal static string DataLabelTipoTubazioni {
            get {
                return ResourceManager.GetString("DataLabelTipoTubazioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Titolo.
        /// </summary>
        internal static string DataLabelTitle {
            get {
                return ResourceManager.GetString("DataLabelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Toff.
        /// </summary>
        internal static string DataLabelToff {
            get {
                return ResourceManager.GetString("DataLabelToff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a TOL.
        /// </summary>
        internal static string DataLabelTOL {
            get {
                return ResourceManager.GetString("DataLabelTOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo.
        /// </summary>
        internal static string DataLabelType {
            get {
                return ResourceManager.GetString("DataLabelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unità per arresto ventilatori.
        /// </summary>
        internal static string DataLabelUnitaArrestoVentilatore {
            get {
                return ResourceManager.GetString("DataLabelUnitaArrestoVentilatore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza termica unitaria (kW).
        /// </summary>
        internal static string DataLabelUnitaryThermalPower {
            get {
                return ResourceManager.GetString("DataLabelUnitaryThermalPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Numero di unità.
        /// </summary>
        internal static string DataLabelUnityNumber {
            get {
                return ResourceManager.GetString("DataLabelUnityNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia di montanti.
        /// </summary>
        internal static string DataLabelUprightsType {
            get {
                return ResourceManager.GetString("DataLabelUprightsType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Valore quota.
        /// </summary>
        internal static string DataLabelValoreQuota {
            get {
                return ResourceManager.GetString("DataLabelValoreQuota", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Variable Speed.
        /// </summary>
        internal static string DataLabelVariableSpeed {
            get {
                return ResourceManager.GetString("DataLabelVariableSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Pompa a portata variabile.
        /// </summary>
        internal static string DataLabelVariableSpeedPump {
            get {
                return ResourceManager.GetString("DataLabelVariableSpeedPump", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Velocità impianto (m/s).
        /// </summary>
        internal static string DataLabelVelocitaImpianto {
            get {
                return ResourceManager.GetString("DataLabelVelocitaImpianto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Servizi VAN serviti.
        /// </summary>
        internal static string DataLabelVentilationServices {
            get {
                return ResourceManager.GetString("DataLabelVentilationServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Versione.
        /// </summary>
        internal static string DataLabelVersioneScaldaAcqua {
            get {
                return ResourceManager.GetString("DataLabelVersioneScaldaAcqua", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Volume utile dell&apos;accumulatore (l).
        /// </summary>
        internal static string DataLabelVolume {
            get {
                return ResourceManager.GetString("DataLabelVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Volume serbatoio di backup dei circuiti in cui è utilizzata acqua sanitaria.
        /// </summary>
        internal static string DataLabelVolumeBackup {
            get {
                return ResourceManager.GetString("DataLabelVolumeBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Zona climatica ai fini della classificazione.
        /// </summary>
        internal static string DataLabelZonaClassification {
            get {
                return ResourceManager.GetString("DataLabelZonaClassification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Zone climatica nel luogo di installazione.
        /// </summary>
        internal static string DataLabelZonaHotWater {
            get {
                return ResourceManager.GetString("DataLabelZonaHotWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Zona millesimi.
        /// </summary>
        internal static string DataLabelZonaMillesimi {
            get {
                return ResourceManager.GetString("DataLabelZonaMillesimi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Prima Legge 373/76.
        /// </summary>
        internal static string DataPanelBeforeLaw376 {
            get {
                return ResourceManager.GetString("DataPanelBeforeLaw376", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Altezza netta.
        /// </summary>
        internal static string DataPanelNetHeight {
            get {
                return ResourceManager.GetString("DataPanelNetHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sopralluogo campi obbligatori.
        /// </summary>
        internal static string DefaultNewDocumentWorkDescription {
            get {
                return ResourceManager.GetString("DefaultNewDocumentWorkDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore durante l&apos;esportazione del JSON.
        /// </summary>
        internal static string ErrorDuringJSONExport {
            get {
                return ResourceManager.GetString("ErrorDuringJSONExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore durante l&apos;importazione del token.
        /// </summary>
        internal static string ErrorDuringJSONImport {
            get {
                return ResourceManager.GetString("ErrorDuringJSONImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Problemi durante la preparazione del documento JSON.
        /// </summary>
        internal static string ErrorDuringJSONPrepare {
            get {
                return ResourceManager.GetString("ErrorDuringJSONPrepare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Le immagini possono essere inserite solo in modalità landscape.
        /// </summary>
        internal static string ErrorImageInPortraitiOS {
            get {
                return ResourceManager.GetString("ErrorImageInPortraitiOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossibile inserire la quota in modalità portrait.
        /// </summary>
        internal static string ErrorQuotaInPortraitiOS {
            get {
                return ResourceManager.GetString("ErrorQuotaInPortraitiOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il nome del file è vuoto, o esiste già un file con questo nome. 
        ///Inserire un nuovo nome file e riprovare.
        /// </summary>
        internal static string ErrorZipFilenameExists {
            get {
                return ResourceManager.GetString("ErrorZipFilenameExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Descrizione generale.
        /// </summary>
        internal static string GeneralDescription {
            get {
                return ResourceManager.GetString("GeneralDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Comune.
        /// </summary>
        internal static string GeolocationLabelCommon {
            get {
                return ResourceManager.GetString("GeolocationLabelCommon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Provincia.
        /// </summary>
        internal static string GeolocationLabelProvince {
            get {
                return ResourceManager.GetString("GeolocationLabelProvince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ubicazione.
        /// </summary>
        internal static string GeolocationTitle {
            get {
                return ResourceManager.GetString("GeolocationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Documento esportato.
        /// </summary>
        internal static string InformationAlertDocumentExported {
            get {
                return ResourceManager.GetString("InformationAlertDocumentExported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Le operazioni sono terminate correttamente
        ///\n
        ///\n  Per visualizzare il documento seguire il percorso: App file
        ///\n
        ///\n  My iPhone
        ///\n  -AppSopralluoghi
        ///\n  --Documents
        ///\n  --imported
        ///\n  --open 
        ///\n  ---VISUALIZZAZIONE FILE .ZIP.
        /// </summary>
        internal static string InformationAlertDocumentExportedDeviceiOS {
            get {
                return ResourceManager.GetString("InformationAlertDocumentExportedDeviceiOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elemento correttamente importato.
        /// </summary>
        internal static string InformationAlertElementImported {
            get {
                return ResourceManager.GetString("InformationAlertElementImported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Accumulatore.
        /// </summary>
        internal static string LabelAccumulator {
            get {
                return ResourceManager.GetString("LabelAccumulator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Contabilizzazione ACS.
        /// </summary>
        internal static string LabelAcsAccounting {
            get {
                return ResourceManager.GetString("LabelAcsAccounting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attivazione ACS per temperatura fluido termovettore.
        /// </summary>
        internal static string LabelActivationTypeAcsDelivery {
            get {
                return ResourceManager.GetString("LabelActivationTypeAcsDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza ausiliari.
        /// </summary>
        internal static string LabelAuxiliarPower {
            get {
                return ResourceManager.GetString("LabelAuxiliarPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Albedo medio.
        /// </summary>
        internal static string LabelAverageAlbedo {
            get {
                return ResourceManager.GetString("LabelAverageAlbedo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Superficie di captazione.
        /// </summary>
        internal static string LabelCaptatingSurface {
            get {
                return ResourceManager.GetString("LabelCaptatingSurface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Contabilizzazione Raffrescamento.
        /// </summary>
        internal static string LabelColdAccounting {
            get {
                return ResourceManager.GetString("LabelColdAccounting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Portata circuito.
        /// </summary>
        internal static string LabelDeliveryFlow {
            get {
                return ResourceManager.GetString("LabelDeliveryFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura di mandata.
        /// </summary>
        internal static string LabelDeliveryTemperature {
            get {
                return ResourceManager.GetString("LabelDeliveryTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Contabilizzazione ACS dell&apos;energia termica diretta.
        /// </summary>
        internal static string LabelDirectAcsAccounting {
            get {
                return ResourceManager.GetString("LabelDirectAcsAccounting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Contabilizzazione Raffrescamento dell&apos;energia termica diretta.
        /// </summary>
        internal static string LabelDirectColdAccounting {
            get {
                return ResourceManager.GetString("LabelDirectColdAccounting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Contabilizzazione Riscaldamento dell&apos;energia termica diretta.
        /// </summary>
        internal static string LabelDirectHeatAccounting {
            get {
                return ResourceManager.GetString("LabelDirectHeatAccounting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Generatore elettrico.
        /// </summary>
        internal static string LabelElectricGenerator {
            get {
                return ResourceManager.GetString("LabelElectricGenerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Energia prodotta.
        /// </summary>
        internal static string LabelEnergyProducted {
            get {
                return ResourceManager.GetString("LabelEnergyProducted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fluido.
        /// </summary>
        internal static string LabelFluid {
            get {
                return ResourceManager.GetString("LabelFluid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dati Generali.
        /// </summary>
        internal static string LabelGeneralData {
            get {
                return ResourceManager.GetString("LabelGeneralData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Contabilizzazione Riscaldamento.
        /// </summary>
        internal static string LabelHeatAccounting {
            get {
                return ResourceManager.GetString("LabelHeatAccounting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Metodo di calcolo delle perdite.
        /// </summary>
        internal static string LabelLossesCalcMethos {
            get {
                return ResourceManager.GetString("LabelLossesCalcMethos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Geolocalizzazione.
        /// </summary>
        internal static string LabelMenuGeolocation {
            get {
                return ResourceManager.GetString("LabelMenuGeolocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Licenza d&apos;ufficio.
        /// </summary>
        internal static string LabelMenuLicense {
            get {
                return ResourceManager.GetString("LabelMenuLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Galleria immagini.
        /// </summary>
        internal static string LabelMenuPicturesGallery {
            get {
                return ResourceManager.GetString("LabelMenuPicturesGallery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Locali.
        /// </summary>
        internal static string LabelMenuUnheatedAreas {
            get {
                return ResourceManager.GetString("LabelMenuUnheatedAreas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Zone non riscaldate non calcolate.
        /// </summary>
        internal static string LabelMenuZoneRiscaldateNonCalcolate {
            get {
                return ResourceManager.GetString("LabelMenuZoneRiscaldateNonCalcolate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Metodo di calcolo.
        /// </summary>
        internal static string LabelMethodOfCalculation {
            get {
                return ResourceManager.GetString("LabelMethodOfCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Integrazione con moduli.
        /// </summary>
        internal static string LabelModuleIntegration {
            get {
                return ResourceManager.GetString("LabelModuleIntegration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Exposizione.
        /// </summary>
        internal static string LabelOrientation {
            get {
                return ResourceManager.GetString("LabelOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Orientamento:.
        /// </summary>
        internal static string LabelOrientationPicker {
            get {
                return ResourceManager.GetString("LabelOrientationPicker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Parametri di funzionamento ACS.
        /// </summary>
        internal static string LabelParametriAcquaCalda {
            get {
                return ResourceManager.GetString("LabelParametriAcquaCalda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Parametri di funzionamento Riscaldamento.
        /// </summary>
        internal static string LabelParametriRiscaldamento {
            get {
                return ResourceManager.GetString("LabelParametriRiscaldamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Potenza di picco.
        /// </summary>
        internal static string LabelPeakPower {
            get {
                return ResourceManager.GetString("LabelPeakPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non selezionato.
        /// </summary>
        internal static string LabelPickerNotSelected {
            get {
                return ResourceManager.GetString("LabelPickerNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipo di impianto.
        /// </summary>
        internal static string LabelPlantType {
            get {
                return ResourceManager.GetString("LabelPlantType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Quota.
        /// </summary>
        internal static string LabelQuote {
            get {
                return ResourceManager.GetString("LabelQuote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Temperatura di ritorno.
        /// </summary>
        internal static string LabelReturnTemperature {
            get {
                return ResourceManager.GetString("LabelReturnTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia Di Servizio.
        /// </summary>
        internal static string LabelServiceType {
            get {
                return ResourceManager.GetString("LabelServiceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Acc..
        /// </summary>
        internal static string LabelShortAccumulator {
            get {
                return ResourceManager.GetString("LabelShortAccumulator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Accumulatori.
        /// </summary>
        internal static string LabelShortAccumulators {
            get {
                return ResourceManager.GetString("LabelShortAccumulators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Apr..
        /// </summary>
        internal static string LabelShortApril {
            get {
                return ResourceManager.GetString("LabelShortApril", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ago..
        /// </summary>
        internal static string LabelShortAugust {
            get {
                return ResourceManager.GetString("LabelShortAugust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dic..
        /// </summary>
        internal static string LabelShortDecember {
            get {
                return ResourceManager.GetString("LabelShortDecember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Feb..
        /// </summary>
        internal static string LabelShortFebruary {
            get {
                return ResourceManager.GetString("LabelShortFebruary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gen. .
        /// </summary>
        internal static string LabelShortGenerator {
            get {
                return ResourceManager.GetString("LabelShortGenerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gen El.
        /// </summary>
        internal static string LabelShortGeneratoreElettrico {
            get {
                return ResourceManager.GetString("LabelShortGeneratoreElettrico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gen..
        /// </summary>
        internal static string LabelShortGenerators {
            get {
                return ResourceManager.GetString("LabelShortGenerators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gru Trasp.
        /// </summary>
        internal static string LabelShortGruppoTrasporto {
            get {
                return ResourceManager.GetString("LabelShortGruppoTrasporto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impi..
        /// </summary>
        internal static string LabelShortImpianti {
            get {
                return ResourceManager.GetString("LabelShortImpianti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Imp Trasp.
        /// </summary>
        internal static string LabelShortImpiantoTrasporto {
            get {
                return ResourceManager.GetString("LabelShortImpiantoTrasporto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gen..
        /// </summary>
        internal static string LabelShortJanuary {
            get {
                return ResourceManager.GetString("LabelShortJanuary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Lug..
        /// </summary>
        internal static string LabelShortJuly {
            get {
                return ResourceManager.GetString("LabelShortJuly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Giu..
        /// </summary>
        internal static string LabelShortJune {
            get {
                return ResourceManager.GetString("LabelShortJune", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mar..
        /// </summary>
        internal static string LabelShortMarch {
            get {
                return ResourceManager.GetString("LabelShortMarch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mag..
        /// </summary>
        internal static string LabelShortMay {
            get {
                return ResourceManager.GetString("LabelShortMay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nov..
        /// </summary>
        internal static string LabelShortNovember {
            get {
                return ResourceManager.GetString("LabelShortNovember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ott..
        /// </summary>
        internal static string LabelShortOctober {
            get {
                return ResourceManager.GetString("LabelShortOctober", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a P Calore.
        /// </summary>
        internal static string LabelShortPompaDiCalore {
            get {
                return ResourceManager.GetString("LabelShortPompaDiCalore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Imp E..
        /// </summary>
        internal static string LabelShortPowerPlant {
            get {
                return ResourceManager.GetString("LabelShortPowerPlant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a UI..
        /// </summary>
        internal static string LabelShortRealEstateUnit {
            get {
                return ResourceManager.GetString("LabelShortRealEstateUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a S Acqua.
        /// </summary>
        internal static string LabelShortScaldaAcqua {
            get {
                return ResourceManager.GetString("LabelShortScaldaAcqua", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sett..
        /// </summary>
        internal static string LabelShortSeptember {
            get {
                return ResourceManager.GetString("LabelShortSeptember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a SolT.
        /// </summary>
        internal static string LabelShortSolareTermico {
            get {
                return ResourceManager.GetString("LabelShortSolareTermico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sopr ..
        /// </summary>
        internal static string LabelShortSopralluogo {
            get {
                return ResourceManager.GetString("LabelShortSopralluogo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sogg ..
        /// </summary>
        internal static string LabelShortSubject {
            get {
                return ResourceManager.GetString("LabelShortSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a tlrc.
        /// </summary>
        internal static string LabelShortTeleriscaldamento {
            get {
                return ResourceManager.GetString("LabelShortTeleriscaldamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Imp Term.
        /// </summary>
        internal static string LabelShortThermalPlant {
            get {
                return ResourceManager.GetString("LabelShortThermalPlant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Z non risc.
        /// </summary>
        internal static string LabelShortZonaNonRiscaldata {
            get {
                return ResourceManager.GetString("LabelShortZonaNonRiscaldata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Z Risc non c.
        /// </summary>
        internal static string LabelShortZonaRiscaldataNonCalcolata {
            get {
                return ResourceManager.GetString("LabelShortZonaRiscaldataNonCalcolata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Z..
        /// </summary>
        internal static string LabelShortZone {
            get {
                return ResourceManager.GetString("LabelShortZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Zon..
        /// </summary>
        internal static string LabelShortZones {
            get {
                return ResourceManager.GetString("LabelShortZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Arresto pompa partenza produzione.
        /// </summary>
        internal static string LabelStopPumpDelivery {
            get {
                return ResourceManager.GetString("LabelStopPumpDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Metodo di calcolo temperature.
        /// </summary>
        internal static string LabelTemperaturesCalculateMethod {
            get {
                return ResourceManager.GetString("LabelTemperaturesCalculateMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Generatore termico.
        /// </summary>
        internal static string LabelTermicGenerator {
            get {
                return ResourceManager.GetString("LabelTermicGenerator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Inclinazione.
        /// </summary>
        internal static string LabelTilt {
            get {
                return ResourceManager.GetString("LabelTilt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Usa come dati Impianto Nominali.
        /// </summary>
        internal static string LabelUseDefaultDataWater {
            get {
                return ResourceManager.GetString("LabelUseDefaultDataWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elimina.
        /// </summary>
        internal static string ListItemContextualDelete {
            get {
                return ResourceManager.GetString("ListItemContextualDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scarica.
        /// </summary>
        internal static string ListItemContextualExport {
            get {
                return ResourceManager.GetString("ListItemContextualExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dettagli.
        /// </summary>
        internal static string ListItemContextualMore {
            get {
                return ResourceManager.GetString("ListItemContextualMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Accumulatore Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsAccumulationMessage {
            get {
                return ResourceManager.GetString("ListNoItemsAccumulationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessuna Distribuzioni Aria Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsAirDistributionMessage {
            get {
                return ResourceManager.GetString("ListNoItemsAirDistributionMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Elemento Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsDefaultMessage {
            get {
                return ResourceManager.GetString("ListNoItemsDefaultMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Generatore Elettrico Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsElectricGeneratorsMessage {
            get {
                return ResourceManager.GetString("ListNoItemsElectricGeneratorsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Elemento Strutturale Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsElementoStrutturale {
            get {
                return ResourceManager.GetString("ListNoItemsElementoStrutturale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Gruppo di Trasporto Presente, aggiungi&apos; un gruppo tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsGruppiTrasporto {
            get {
                return ResourceManager.GetString("ListNoItemsGruppiTrasporto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Gruppo di Trasporto Presente in questo Impianto, aggiungi&apos; un gruppo tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsImagesMessage {
            get {
                return ResourceManager.GetString("ListNoItemsImagesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Impianto di Trasporto Presente, aggiungi&apos; un impianto tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsImpiantiDiTrasportoMessage {
            get {
                return ResourceManager.GetString("ListNoItemsImpiantiDiTrasportoMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessuna immagine Presente, prendi un immagine tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsInspectionsMessage {
            get {
                return ResourceManager.GetString("ListNoItemsInspectionsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Rapportino Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsMeasuresMessage {
            get {
                return ResourceManager.GetString("ListNoItemsMeasuresMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Impianto Presente, aggiungi&apos; un impianto tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsPowerPlantsMessage {
            get {
                return ResourceManager.GetString("ListNoItemsPowerPlantsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun quota presente, aggiungi&apos; una quota tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsQuote {
            get {
                return ResourceManager.GetString("ListNoItemsQuote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessuna Unità Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsRealEstatesMessage {
            get {
                return ResourceManager.GetString("ListNoItemsRealEstatesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il soggetto selezionato non ha ancora condiviso verbali con te, o hai appena creato un nuovo soggetto.
        /// </summary>
        internal static string ListNoItemsShared {
            get {
                return ResourceManager.GetString("ListNoItemsShared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Soggetto Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsSubjectsMessage {
            get {
                return ResourceManager.GetString("ListNoItemsSubjectsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Generatore Termico, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsTermicGeneratorsMessage {
            get {
                return ResourceManager.GetString("ListNoItemsTermicGeneratorsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Impianto Termico, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsTermicPlantsMessage {
            get {
                return ResourceManager.GetString("ListNoItemsTermicPlantsMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Locale Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsUnheatedAreasMessage {
            get {
                return ResourceManager.GetString("ListNoItemsUnheatedAreasMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessun Elemento Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsZoneRiscaldateNonCalcolateMessage {
            get {
                return ResourceManager.GetString("ListNoItemsZoneRiscaldateNonCalcolateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nessuna Zona Presente, aggiungi&apos; un elemento tramite &apos;+&apos; in alto.
        /// </summary>
        internal static string ListNoItemsZonesMessage {
            get {
                return ResourceManager.GetString("ListNoItemsZonesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Gruppo Di Trasporto.
        /// </summary>
        internal static string ListTitleGruppiTrasporto {
            get {
                return ResourceManager.GetString("ListTitleGruppiTrasporto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Generatore Elettrico.
        /// </summary>
        internal static string ListTitlePowerGenerators {
            get {
                return ResourceManager.GetString("ListTitlePowerGenerators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impianto Elettrico.
        /// </summary>
        internal static string ListTitlePowerPlants {
            get {
                return ResourceManager.GetString("ListTitlePowerPlants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unità Immobiliari.
        /// </summary>
        internal static string ListTitleRealEstateUnits {
            get {
                return ResourceManager.GetString("ListTitleRealEstateUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impianto Termico.
        /// </summary>
        internal static string ListTitleTermicPlants {
            get {
                return ResourceManager.GetString("ListTitleTermicPlants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sopralluoghi.
        /// </summary>
        internal static string MenuTitle01 {
            get {
                return ResourceManager.GetString("MenuTitle01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Soggetti.
        /// </summary>
        internal static string MenuTitle02 {
            get {
                return ResourceManager.GetString("MenuTitle02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rapportini.
        /// </summary>
        internal static string MenuTitle03 {
            get {
                return ResourceManager.GetString("MenuTitle03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Alivello di Umidità.
        /// </summary>
        internal static string MenuTitle04 {
            get {
                return ResourceManager.GetString("MenuTitle04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rapportino Pozzo Caldo.
        /// </summary>
        internal static string MenuTitle05 {
            get {
                return ResourceManager.GetString("MenuTitle05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Il campo &apos;Totale da ripartire&apos; deve sempre essere uguale a 100%.
        /// </summary>
        internal static string MessageInvalidTotal {
            get {
                return ResourceManager.GetString("MessageInvalidTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Clicca e tieni premuto su un punto per spostarne la posizione.
        /// </summary>
        internal static string MessagePressAndHoldToMoveVertex {
            get {
                return ResourceManager.GetString("MessagePressAndHoldToMoveVertex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Premi su una posizione della mappa per determinare la posizione scelta.
        /// </summary>
        internal static string MessagePressMapTogetPosition {
            get {
                return ResourceManager.GetString("MessagePressMapTogetPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ruota il dispositivo in landscape per continuare.
        /// </summary>
        internal static string MessageRotateDevice {
            get {
                return ResourceManager.GetString("MessageRotateDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Documento.
        /// </summary>
        internal static string ModelDocument {
            get {
                return ResourceManager.GetString("ModelDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Immagine.
        /// </summary>
        internal static string ModelPicture {
            get {
                return ResourceManager.GetString("ModelPicture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Altro.
        /// </summary>
        internal static string OtherAppMenuLabel {
            get {
                return ResourceManager.GetString("OtherAppMenuLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Nome Immagine.
        /// </summary>
        internal static string PicturesLabelName {
            get {
                return ResourceManager.GetString("PicturesLabelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Architetto/Progettista.
        /// </summary>
        internal static string SubjectType01ArchDesigner {
            get {
                return ResourceManager.GetString("SubjectType01ArchDesigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Progettista/Impiantista.
        /// </summary>
        internal static string SubjectType02DesignerEquipment {
            get {
                return ResourceManager.GetString("SubjectType02DesignerEquipment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Costruttore/Installatore.
        /// </summary>
        internal static string SubjectType03Builder {
            get {
                return ResourceManager.GetString("SubjectType03Builder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Direttore dei Lavori.
        /// </summary>
        internal static string SubjectType04WorkManager {
            get {
                return ResourceManager.GetString("SubjectType04WorkManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tecnico Abilitato.
        /// </summary>
        internal static string SubjectType05TechEnabled {
            get {
                return ResourceManager.GetString("SubjectType05TechEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Altro.
        /// </summary>
        internal static string SubjectType06Others {
            get {
                return ResourceManager.GetString("SubjectType06Others", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distribuzione Aria.
        /// </summary>
        internal static string TitleAirDistribution {
            get {
                return ResourceManager.GetString("TitleAirDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scegli come esportare il documento.
        /// </summary>
        internal static string TitleChooseActionExportDocument {
            get {
                return ResourceManager.GetString("TitleChooseActionExportDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scegli come aggiungere un nuovo documento.
        /// </summary>
        internal static string TitleChooseActionNewDocument {
            get {
                return ResourceManager.GetString("TitleChooseActionNewDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scegli come aggiungere.
        /// </summary>
        internal static string TitleChooseActionNewPhoto {
            get {
                return ResourceManager.GetString("TitleChooseActionNewPhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cosa vuoi modificare per il Pozzo Caldo?.
        /// </summary>
        internal static string TitleChooseActionPozzoCaldoEdit {
            get {
                return ResourceManager.GetString("TitleChooseActionPozzoCaldoEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cosa vuoi rimuovere dal Pozzo Caldo?.
        /// </summary>
        internal static string TitleChooseActionPozzoCaldoRemove {
            get {
                return ResourceManager.GetString("TitleChooseActionPozzoCaldoRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cosa vuoi modificare per la Sorgente Fredda?.
        /// </summary>
        internal static string TitleChooseActionSorgFreddaEdit {
            get {
                return ResourceManager.GetString("TitleChooseActionSorgFreddaEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cosa vuoi rimuovere dalla Sorgente Fredda?.
        /// </summary>
        internal static string TitleChooseActionSorgFreddaRemove {
            get {
                return ResourceManager.GetString("TitleChooseActionSorgFreddaRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cosa hai inserito?.
        /// </summary>
        internal static string TitleChooseWichType {
            get {
                return ResourceManager.GetString("TitleChooseWichType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancella elemento.
        /// </summary>
        internal static string TitleConfirmDelete {
            get {
                return ResourceManager.GetString("TitleConfirmDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Cancellare elemento?.
        /// </summary>
        internal static string TitleConfirmDeletePlural {
            get {
                return ResourceManager.GetString("TitleConfirmDeletePlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dati Catastali.
        /// </summary>
        internal static string TitleDatiCatastali {
            get {
                return ResourceManager.GetString("TitleDatiCatastali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Elementi Strutturali.
        /// </summary>
        internal static string TitleElementiStrutturali {
            get {
                return ResourceManager.GetString("TitleElementiStrutturali", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Giorni di funzionamento.
        /// </summary>
        internal static string TitleGiorniFunzionamento {
            get {
                return ResourceManager.GetString("TitleGiorniFunzionamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Informazione.
        /// </summary>
        internal static string TitleInformationAlert {
            get {
                return ResourceManager.GetString("TitleInformationAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Misure.
        /// </summary>
        internal static string TitleMisurePage {
            get {
                return ResourceManager.GetString("TitleMisurePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rapportini.
        /// </summary>
        internal static string TitlePageRapportini {
            get {
                return ResourceManager.GetString("TitlePageRapportini", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Soggetti.
        /// </summary>
        internal static string TitlePageSoggetti {
            get {
                return ResourceManager.GetString("TitlePageSoggetti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sopralluoghi.
        /// </summary>
        internal static string TitlePageSopralluoghi {
            get {
                return ResourceManager.GetString("TitlePageSopralluoghi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Funzionamento Distribuzione Aria.
        /// </summary>
        internal static string TitlePanelAirDistribution {
            get {
                return ResourceManager.GetString("TitlePanelAirDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Classificazione Edificio.
        /// </summary>
        internal static string TitlePanelBuilding {
            get {
                return ResourceManager.GetString("TitlePanelBuilding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sezione Climatizzazione.
        /// </summary>
        internal static string TitlePanelConduit {
            get {
                return ResourceManager.GetString("TitlePanelConduit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Raffrescamento.
        /// </summary>
        internal static string TitlePanelCooling {
            get {
                return ResourceManager.GetString("TitlePanelCooling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Raffrescamento.
        /// </summary>
        internal static string TitlePanelCoolingCapacity {
            get {
                return ResourceManager.GetString("TitlePanelCoolingCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rete Distribuzione.
        /// </summary>
        internal static string TitlePanelDistribution {
            get {
                return ResourceManager.GetString("TitlePanelDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Terminali di erogazione.
        /// </summary>
        internal static string TitlePanelEmission {
            get {
                return ResourceManager.GetString("TitlePanelEmission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Fattori Correttivi.
        /// </summary>
        internal static string TitlePanelFattoriCorrettivi {
            get {
                return ResourceManager.GetString("TitlePanelFattoriCorrettivi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Piano.
        /// </summary>
        internal static string TitlePanelFloor {
            get {
                return ResourceManager.GetString("TitlePanelFloor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a mandata.
        /// </summary>
        internal static string TitlePanelFlow {
            get {
                return ResourceManager.GetString("TitlePanelFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Riscaldamento.
        /// </summary>
        internal static string TitlePanelHeating {
            get {
                return ResourceManager.GetString("TitlePanelHeating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Riscaldamento.
        /// </summary>
        internal static string TitlePanelHeatingCapacity {
            get {
                return ResourceManager.GetString("TitlePanelHeatingCapacity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Caratteristiche impianto.
        /// </summary>
        internal static string TitlePanelHotWater {
            get {
                return ResourceManager.GetString("TitlePanelHotWater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Integrazione Edificio.
        /// </summary>
        internal static string TitlePanelIntegrazione {
            get {
                return ResourceManager.GetString("TitlePanelIntegrazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Illuminazione.
        /// </summary>
        internal static string TitlePanelLighting {
            get {
                return ResourceManager.GetString("TitlePanelLighting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impianto.
        /// </summary>
        internal static string TitlePanelPlant {
            get {
                return ResourceManager.GetString("TitlePanelPlant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distribuzione primaria ACS.
        /// </summary>
        internal static string TitlePanelPrimaryAcsDistribution {
            get {
                return ResourceManager.GetString("TitlePanelPrimaryAcsDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distribuzione primaria Raffrescamento.
        /// </summary>
        internal static string TitlePanelPrimaryCoolingDistribution {
            get {
                return ResourceManager.GetString("TitlePanelPrimaryCoolingDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distribuzione primaria Riscaldamento.
        /// </summary>
        internal static string TitlePanelPrimaryHeatingDistribution {
            get {
                return ResourceManager.GetString("TitlePanelPrimaryHeatingDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Regolazione.
        /// </summary>
        internal static string TitlePanelSetting {
            get {
                return ResourceManager.GetString("TitlePanelSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Involucro.
        /// </summary>
        internal static string TitlePanelShell {
            get {
                return ResourceManager.GetString("TitlePanelShell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ventilatori di ripresa impianto.
        /// </summary>
        internal static string TitlePanelShootingFan {
            get {
                return ResourceManager.GetString("TitlePanelShootingFan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Sorgente Fredda.
        /// </summary>
        internal static string TitlePanelSorgenteFredda {
            get {
                return ResourceManager.GetString("TitlePanelSorgenteFredda", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ventilatori di mandata impianto.
        /// </summary>
        internal static string TitlePanelSupplyFan {
            get {
                return ResourceManager.GetString("TitlePanelSupplyFan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ventilazione.
        /// </summary>
        internal static string TitlePanelVentilation {
            get {
                return ResourceManager.GetString("TitlePanelVentilation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distribuzione acqua.
        /// </summary>
        internal static string TitlePanelWaterDistribution {
            get {
                return ResourceManager.GetString("TitlePanelWaterDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia distribuzione ACS.
        /// </summary>
        internal static string TitlePopupAcsSemplifiedDelivery {
            get {
                return ResourceManager.GetString("TitlePopupAcsSemplifiedDelivery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia Del Generatore Elettrico.
        /// </summary>
        internal static string TitlePopupElectricGeneratorType {
            get {
                return ResourceManager.GetString("TitlePopupElectricGeneratorType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Giorni di ore di funzionamento.
        /// </summary>
        internal static string TitlePopupHoursReports {
            get {
                return ResourceManager.GetString("TitlePopupHoursReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia del gruppo di trasporto.
        /// </summary>
        internal static string TitlePopupImpiantoTrasportoType {
            get {
                return ResourceManager.GetString("TitlePopupImpiantoTrasportoType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Rendimento Generazione.
        /// </summary>
        internal static string TitlePopupRendimentoGenerazione {
            get {
                return ResourceManager.GetString("TitlePopupRendimentoGenerazione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Tipologia Del Generatore.
        /// </summary>
        internal static string TitlePopupThermalGeneratorType {
            get {
                return ResourceManager.GetString("TitlePopupThermalGeneratorType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Prestazioni.
        /// </summary>
        internal static string TitlePrestazioni {
            get {
                return ResourceManager.GetString("TitlePrestazioni", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Ripartizione tra servizi.
        /// </summary>
        internal static string TitleRipartizioneServizioTrasporto {
            get {
                return ResourceManager.GetString("TitleRipartizioneServizioTrasporto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Dati Tecnici.
        /// </summary>
        internal static string TitleTechnicalData {
            get {
                return ResourceManager.GetString("TitleTechnicalData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione.
        /// </summary>
        internal static string TitleWarningAlert {
            get {
                return ResourceManager.GetString("TitleWarningAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Distribuzione Acqua.
        /// </summary>
        internal static string TitleWaterDistribution {
            get {
                return ResourceManager.GetString("TitleWaterDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non è possibile aggiungere un elemento ulteriore.
        /// </summary>
        internal static string WarningAlertCannotAddItem {
            get {
                return ResourceManager.GetString("WarningAlertCannotAddItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Problemi con la scelta dell&apos;immagine, assicurarsi di aver fornito i permessi necessari.
        /// </summary>
        internal static string WarningAlertCantPickImage {
            get {
                return ResourceManager.GetString("WarningAlertCantPickImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Problemi durante lo scatto della foto, assicurarsi di aver fornito i permessi necessari.
        /// </summary>
        internal static string WarningAlertCantTakePhoto {
            get {
                return ResourceManager.GetString("WarningAlertCantTakePhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Hai cambiato dei campi, vuoi perdere le modifiche?.
        /// </summary>
        internal static string WarningAlertCentraleZonaCambiata {
            get {
                return ResourceManager.GetString("WarningAlertCentraleZonaCambiata", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione: Formula non valida per il calcolo della Trasmittanza Termica.
        /// </summary>
        internal static string WarningAlertFormulaInvalid {
            get {
                return ResourceManager.GetString("WarningAlertFormulaInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non ci sono elementi selezionati.
        /// </summary>
        internal static string WarningAlertItemNotSelected {
            get {
                return ResourceManager.GetString("WarningAlertItemNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non ci sono camere disponibili per questa operazione.
        /// </summary>
        internal static string WarningAlertNoCameraAvailable {
            get {
                return ResourceManager.GetString("WarningAlertNoCameraAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a C&apos;è qualcosa di errato nella porzione d: &apos;Informazioni di progetto&apos;.
        /// </summary>
        internal static string WarningAlertNothingToExport {
            get {
                return ResourceManager.GetString("WarningAlertNothingToExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Non è possibile inserire un valore superiore alle 24h.
        /// </summary>
        internal static string WarningAlertOltre24Ore {
            get {
                return ResourceManager.GetString("WarningAlertOltre24Ore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Problemi relativi alla geolocalizzazione.
        /// </summary>
        internal static string WarningAlertProblemiGeoloc {
            get {
                return ResourceManager.GetString("WarningAlertProblemiGeoloc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Per le sezioni di altezza maggiore di 5m è possibile usare valori di: quota ortogonale, altezze, profondità.
        /// </summary>
        internal static string WarningAlertSezioneMaggiore5 {
            get {
                return ResourceManager.GetString("WarningAlertSezioneMaggiore5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Hai inserito una temperatura, vuoi perdere le modifiche?.
        /// </summary>
        internal static string WarningAlertTemperaturaPresente {
            get {
                return ResourceManager.GetString("WarningAlertTemperaturaPresente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione: valore massimo superato nel campo.
        /// </summary>
        internal static string WarningAlertValoreMassimoOltrepassato {
            get {
                return ResourceManager.GetString("WarningAlertValoreMassimoOltrepassato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione: valore minimo superato nel campo.
        /// </summary>
        internal static string WarningAlertValoreMinimoOltrepassato {
            get {
                return ResourceManager.GetString("WarningAlertValoreMinimoOltrepassato", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Attenzione: il volume del SC non può superare quello del SDA.
        /// </summary>
        internal static string WarningAlertVolumeSerbatoioBackup {
            get {
                return ResourceManager.GetString("WarningAlertVolumeSerbatoioBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Verbale.
        /// </summary>
        internal static string LabelMenuVerbale {
            get {
                return ResourceManager.GetString("LabelMenuVerbale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Firma.
        /// </summary>
        internal static string ButtonSignature {
            get {
                return ResourceManager.GetString("ButtonSignature", resourceCulture);
            }
        }
    }
}
