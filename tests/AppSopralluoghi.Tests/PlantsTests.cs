using Xunit;

namespace AppSopralluoghi.Tests
{
    /// <summary>
    /// Thermal plants (generators, storage tanks, yields) and electrical plants (generators) of an inspection.
    /// </summary>
    public class PlantsTests
    {
        const string Live = "RecordsState < 3";

        /// <summary>A new inspection "Casa" (with these unheated zones) and a thermal plant "CT1" for heating and hot water, left open on its edit page.</summary>
        static void StartThermalPlant(TabletSession tablet, params string[] unheatedZones)
        {
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Casa");
            tablet.Send("back");
            tablet.Send("tap Casa");
            if (unheatedZones.Length > 0)
            {
                tablet.Send("tap Locali (0)");
                foreach (var zone in unheatedZones)
                {
                    tablet.Send("tap fab_add.png");
                    tablet.Send("type EntryNome " + zone);
                    tablet.Send("back");
                }
                tablet.Send("back");
            }
            tablet.Send("tap Impianto Termico (0)");
            tablet.Send("tap fab_add.png");
            tablet.Send("pick tipoServizio Riscaldamento + ACS");
            tablet.Send("type EntryNome CT1");
        }

        /// <summary>The plant's heating water distribution, its losses by the simplified tables.</summary>
        static void StartSimplifiedHeatingDistribution(TabletSession tablet)
        {
            StartThermalPlant(tablet);
            tablet.Send("pick pickerFluidoRisc Acqua");
            tablet.Send("pick pickerMetodoCalcoloPerditeRisc UNI/TS 11300-2 - Prospetti 21/22/23 - Semplificato");
        }

        /// <summary>The plant saved and selected, the add of its generators tab asked for a generator of that kind.</summary>
        static void AddThermalGenerator(TabletSession tablet, string kind)
        {
            tablet.Send("back");
            tablet.Send("tap CT1");
            tablet.Send("tap GEN.");
            tablet.Send("tap fab_add.png #2");
            tablet.Send("answer " + kind);
        }

        [Fact]
        public void AThermalPlantWithACombustionGeneratorAndAStorageTankIsSavedAndSummed()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "A combustione");
                // the instant hot-water check is named as such, not as a variable speed
                Assert.Contains("label: ACS Istantanea Sì/No", tablet.Screen);
                tablet.Send("type EntryNome Caldaia");
                tablet.Send("pick Servizi_serviti Riscaldamento + acqua calda");
                tablet.Send("pick Combustibile Metano");
                tablet.Send("type Potenza_utile_nominale_(kW) 24");
                tablet.Send("back");
                tablet.Send("tap ACCUMULATORI");
                tablet.Send("tap fab_add.png #2");
                tablet.Send("type EntryNome Boiler");
                tablet.Send("pick tipoServizio Solo acqua calda");
                tablet.Send("type Volume_utile_dell'accumulatore_(l) 200");
                var list = tablet.Send("back");

                Assert.Contains("row: CT1 | 1 Gen. ,1 Acc.", list);
                Assert.Contains("row: Boiler | Solo acqua calda", list);
                using (var store = tablet.Store())
                {
                    var plant = store.ExecuteScalar<int>("select KeyId from CentraliTermiche where Nome = 'CT1' and TipoServizio = 3 and " + Live);
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from GeneratoriTermici where IDCentrale = ? and Nome = 'Caldaia' and TipoGeneratoreTermico = 1 and ServiziGeneratoreTermico = 3 and Combustibile = 3 and PotenzaUtileNominale = 24 and Detail = 'A combustione - Metano'", plant));
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from Accumuli where IDCentrale = ? and Nome = 'Boiler' and TipoServizio = 2 and Volume = 200", plant));
                }
            }
        }

        [Fact]
        public void TheHeatingYieldOfAnAutonomousPlantIsTheTableValueOfTheChosenDistributionAndInsulation()
        {
            using (var tablet = new TabletSession())
            {
                StartSimplifiedHeatingDistribution(tablet);
                var popup = tablet.Send("tap viewlist.png #2");
                Assert.Contains("-- popup PopupRendDistrSemplificato", popup);
                tablet.Send("pick pickerTipoDistribuzioneB Impianto autonomo a piano terreno con distribuzione monotubo");
                tablet.Send("pick pickerLivelloIsolamento Isolamento scadente o inesistente");
                tablet.Send("tap OK");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Equal(95.0, store.ExecuteScalar<double>("select RendimentoDistribuzioneRisc from CentraliTermiche where Nome = 'CT1' and TipoImpianto = 0"));
            }
        }

        [Fact]
        public void AComputedYieldWithMoreDecimalsThanTheEntryTakesKeepsItsValueAlsoWhenALayoutIsChangedWithNoInsulationPicked()
        {
            using (var tablet = new TabletSession())
            {
                StartSimplifiedHeatingDistribution(tablet);
                tablet.Send("tap viewlist.png #2");
                tablet.Send("pick pickerTipoDistribuzioneA Impianti autonomi in edificio singolo (1 piano)");
                tablet.Send("pick pickerTipoDistribuzioneB Tubazioni correnti nel cantinato");
                tablet.Send("pick pickerLivelloIsolamento Isolamento conforme al DPR 412/93");
                tablet.Send("tap OK");
                tablet.Send("tap viewlist.png #2");
                tablet.Send("pick pickerTipoDistribuzioneB Tubazioni incassate a pavimento con distribuzione monotubo");
                tablet.Send("tap OK");
                tablet.Send("back");

                using (var store = tablet.Store())
                {
                    Assert.Equal(96.4, store.ExecuteScalar<double>("select RendimentoDistribuzioneRisc from CentraliTermiche where Nome = 'CT1'"), 9);
                    Assert.Equal(0, store.ExecuteScalar<int>("select RendimentoRiscProspettiTipoIsolamento from CentraliTermiche where Nome = 'CT1'"));
                }
            }
        }

        [Fact]
        public void CancellingTheSimplifiedDistributionPopupPutsBackTheYieldAndTheChoicesItFoundOnOpening()
        {
            using (var tablet = new TabletSession())
            {
                StartSimplifiedHeatingDistribution(tablet);
                tablet.Send("tap viewlist.png #2");
                tablet.Send("pick pickerTipoDistribuzioneB Impianto autonomo a piano terreno con distribuzione monotubo");
                tablet.Send("pick pickerLivelloIsolamento Isolamento scadente o inesistente");
                tablet.Send("tap OK");
                tablet.Send("type Rendimento_termico_di_distribuzione 90");
                tablet.Send("tap viewlist.png #2");
                tablet.Send("pick pickerLivelloIsolamento Isolamento conforme al DPR 412/93");
                tablet.Send("tap Cancel");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select RendimentoRiscProspettiTipoIsolamento from CentraliTermiche where Nome = 'CT1' and RendimentoDistribuzioneRisc = 90"));
            }
        }

        [Fact]
        public void TheGenerationEfficiencyPopupWritesTheTableValueOfTheChosenGeneratorType()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "A combustione");
                tablet.Send("type EntryNome Caldaia");
                tablet.Send("pick Metodo_di_calcolo UNI/TS 11300-2 - Semplificato");
                tablet.Send("tap viewlist.png");
                var popup = tablet.Send("pick pickerTipoGeneratore a camera stagna tipo C classificato ***");
                Assert.Contains("entry : 93", popup);
                tablet.Send("tap OK");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Equal(93.0, store.ExecuteScalar<double>("select RendimentoGenerazione from GeneratoriTermici where Nome = 'Caldaia' and PopupTipoGeneratore = 3 and MetodoDiCalcolo = 2"));
            }
        }

        [Fact]
        public void CancellingTheGenerationEfficiencyPopupPutsBackTheChoicesItFoundOnOpening()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "A combustione");
                tablet.Send("type EntryNome Caldaia");
                tablet.Send("pick Metodo_di_calcolo UNI/TS 11300-2 - Semplificato");
                tablet.Send("tap viewlist.png");
                tablet.Send("pick pickerTipoGeneratore a camera stagna tipo C classificato ***");
                tablet.Send("pick pickerRapportoPotenza 2");
                tablet.Send("tap OK");
                tablet.Send("tap viewlist.png");
                tablet.Send("pick pickerRapportoPotenza 4");
                tablet.Send("tap Cancel");
                Assert.Contains("entry : 91", tablet.Send("tap viewlist.png"));
                tablet.Send("tap OK");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from GeneratoriTermici where Nome = 'Caldaia' and RendimentoGenerazione = 91 and PopupRapportoPotInstallataProgetto = 1"));
            }
        }

        [Fact]
        public void ADeletedGeneratorIsConfirmedSoftDeletedAndNoLongerCounted()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "A combustione");
                tablet.Send("type EntryNome Caldaia");
                tablet.Send("back");
                Assert.Contains("-- alert:  / Cancella elemento [Si] [No]", tablet.Send("tap delete.png #2"));
                var list = tablet.Send("answer Si");

                Assert.Contains("row: CT1 | 0 Gen.,0 Accumulatori", list);
                Assert.DoesNotContain("row: Caldaia", list);
                using (var store = tablet.Store())
                    Assert.Equal(3, store.ExecuteScalar<int>("select RecordsState from GeneratoriTermici where Nome = 'Caldaia'"));
            }
        }

        [Fact]
        public void ADeletedThermalPlantTakesItsGeneratorsAndStorageTanksWithIt()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "Cogeneratore");
                tablet.Send("type EntryNome Cogen");
                tablet.Send("back");
                tablet.Send("tap ACCUMULATORI");
                tablet.Send("tap fab_add.png #2");
                tablet.Send("type EntryNome Boiler");
                tablet.Send("back");
                // the plant edited from the toolbar first: back on the list, it is still the one the delete clears
                tablet.Send("tap Modifica");
                tablet.Send("back");
                var list = tablet.Send("tap delete.png");

                Assert.DoesNotContain("row: CT1", list);
                Assert.DoesNotContain("label: DATI GENERALI", list);
                using (var store = tablet.Store())
                {
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from CentraliTermiche where " + Live));
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from GeneratoriTermici where " + Live));
                    Assert.Equal(0, store.ExecuteScalar<int>("select count(*) from Accumuli where " + Live));
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from GeneratoriTermici where Nome = 'Cogen'"));
                }
            }
        }

        [Fact]
        public void ANewHeatPumpIsSavedAtOnceWithItsTwelvePerformanceRows()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "Pompa di calore");

                Assert.Contains("entry EntryNome: Nuova pompa di calore", tablet.Screen);
                Assert.Contains("label: 55°C", tablet.Screen);
                Assert.Contains("label: 12°C", tablet.Screen);
                using (var store = tablet.Store())
                {
                    var pump = store.ExecuteScalar<int>("select KeyId from GeneratoriTermici where TipoGeneratoreTermico = 2");
                    Assert.Equal(12, store.ExecuteScalar<int>("select count(*) from PotenzaDatiCopGue where IDGeneratoreTermico = ?", pump));
                    Assert.Equal(4, store.ExecuteScalar<int>("select count(distinct RigaPotenza) from PotenzaDatiCopGue where IDGeneratoreTermico = ?", pump));
                }
            }
        }

        [Fact]
        public void AHeatPumpReopenedForCoolingAloneShowsItsPerformanceTableOnceHeatingIsChosen()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                tablet.Send("pick tipoServizio Riscaldamento + ACS + raffrescamento");
                AddThermalGenerator(tablet, "Pompa di calore");
                tablet.Send("pick tipoServizi Solo raffrescamento");
                tablet.Send("back");
                tablet.Send("tap Nuova pompa di calore");

                var pump = tablet.Send("pick tipoServizi Riscaldamento + ACS");
                Assert.Contains("label: 55°C", pump);
                Assert.Contains("label: 12°C", pump);
            }
        }

        [Fact]
        public void APlantOffersOnlyTheServicesItsGeneratorsNeed()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "A combustione");
                tablet.Send("type EntryNome Caldaia");
                tablet.Send("pick Servizi_serviti Riscaldamento + acqua calda");
                tablet.Send("back");
                tablet.Send("tap Modifica");
                var refused = tablet.Send("pick tipoServizio Solo riscaldamento");

                Assert.Contains("is not among Riscaldamento + ACS, Riscaldamento + ACS + raffrescamento", refused);
            }
        }

        [Fact]
        public void ASimplifiedHeatingDistributionStillShowsItsYieldWhenReopened()
        {
            using (var tablet = new TabletSession())
            {
                StartSimplifiedHeatingDistribution(tablet);
                tablet.Send("type Rendimento_termico_di_distribuzione 90");
                // the circuit's flow is a whole number: a decimal is refused, not silently lost
                Assert.Contains("label: Portata circuito\nentry entryNumeric: 0\n", tablet.Send("type Portata_circuito 12,5").Replace("\r", ""));
                tablet.Send("back");
                tablet.Send("tap CT1");

                Assert.Contains("label: Rendimento termico di distribuzione\nentry entryNumeric: 90", tablet.Send("tap Modifica").Replace("\r", ""));
            }
        }

        [Fact]
        public void ASimplifiedCoolingDistributionKeepsItsTypeWhenReopened()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                tablet.Send("pick tipoServizio Riscaldamento + ACS + raffrescamento");
                tablet.Send("pick pickerFluidoRaffr Acqua");
                tablet.Send("pick pickerMetodoCalcoloPerditeRaffr UNI/TS 11300-2 - Prospetti 21/22/23 - Semplificato");
                tablet.Send("tap viewlist.png #2");
                tablet.Send("pick pickerTipoDistribuzioneRaffr Rete a distribuzione orizzontale di piano");
                tablet.Send("tap OK");
                tablet.Send("back");
                using (var store = tablet.Store())
                    Assert.Equal(1, store.ExecuteScalar<int>("select TipologiaDistribuzioneRaffr from CentraliTermiche where Nome = 'CT1' and RendimentoDistribuzioneRaffr = 98"));

                tablet.Send("tap CT1");
                tablet.Send("tap Modifica");
                var popup = tablet.Send("tap viewlist.png #2").Replace("\r", "");
                Assert.Contains("picker pickerTipoDistribuzioneRaffr: Rete a distribuzione orizzontale di piano", popup);
                Assert.Contains("label: Rendimento termico di distribuzione\nentry : 98", popup);
            }
        }

        [Fact]
        public void AStorageTankInAnUnheatedZoneReopensOnThatZone()
        {
            using (var tablet = new TabletSession())
            {
                // three zones: the second one's key (2) is also a valid index, of the third
                StartThermalPlant(tablet, "Garage", "Cantina", "Soffitta");
                tablet.Send("back");
                tablet.Send("tap CT1");
                tablet.Send("tap ACCUMULATORI");
                tablet.Send("tap fab_add.png #2");
                tablet.Send("pick tipoInstallazione Zona non riscaldata");
                tablet.Send("pick zoneInstallazione Cantina");
                tablet.Send("back");

                Assert.Contains("picker zoneInstallazione: Cantina", tablet.Send("tap acc."));
                tablet.Send("back");
                using (var store = tablet.Store())
                {
                    var zone = store.ExecuteScalar<int>("select KeyId from ZoneNonRiscaldate where Nome = 'Cantina'");
                    Assert.Equal(zone, store.ExecuteScalar<int>("select IDZonaInstallazione from Accumuli where TipoZonaInstallazione = 3"));
                }
            }
        }

        [Fact]
        public void AHeatPumpKeepsTheUnheatedZoneItDrawsAirFromAndAnElectricGeneratorIsNamedAsAGenerator()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet, "Garage", "Cantina");
                AddThermalGenerator(tablet, "Pompa di calore");
                tablet.Send("pick pickerSorgenteAria Aria interna a temperatura variabile");
                tablet.Send("pick pickerZonaPrelievoTemperaturaVariabile Cantina");
                tablet.Send("back");
                tablet.Send("tap fab_add.png #2");

                Assert.Contains("entry EntryNome: gen.", tablet.Send("answer Generatore elettrico"));
                using (var store = tablet.Store())
                {
                    var zone = store.ExecuteScalar<int>("select KeyId from ZoneNonRiscaldate where Nome = 'Cantina'");
                    Assert.Equal(zone, store.ExecuteScalar<int>("select ZonaPrelievoAriaPDC from GeneratoriTermici where TipoGeneratoreTermico = 2"));
                }
            }
        }

        [Fact]
        public void AHeatPumpsHotSinkTakesOneDecimalAndIsRemovedUnderItsOwnTitle()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "Pompa di calore");
                tablet.Send("tap fab_add.png #2");
                Assert.DoesNotContain("12.345", tablet.Send("type entryNumeric 12.345"));
                tablet.Send("type entryNumeric 12.3");
                Assert.Contains("label: 12,3°C", tablet.Send("tap OK"));

                Assert.Contains("-- choose: Cosa vuoi rimuovere dal Pozzo Caldo? [35][45][55][12,3] [Annulla]", tablet.Send("tap delete.png #2"));
                // an edit sheet dismissed with back, as a remove sheet, changes nothing and opens no popup
                tablet.Send("back");
                tablet.Send("tap edit_black.png #2");
                Assert.DoesNotContain("-- popup", tablet.Send("back"));
            }
        }

        [Fact]
        public void AHeatPumpsDecimalColdSourceIsWrittenWithADotInItsPerformanceText()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "Pompa di calore");
                tablet.Send("tap fab_add.png");
                tablet.Send("type entryNumeric -2,5");
                tablet.Send("tap OK");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Contains("<item>-2.5</item></tf>", store.ExecuteScalar<string>("select CopGuePDC from GeneratoriTermici where TipoGeneratoreTermico = 2"));
            }
        }

        [Fact]
        public void AHeatPumpTemperatureOfALoneMinusSignAddsNothingAndOneWithADotIsReadOnATabletThatWritesDecimalsWithADot()
        {
            using (var tablet = new TabletSession("locale = en_US"))
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "Pompa di calore");
                tablet.Send("tap fab_add.png");
                tablet.Send("type entryNumeric -");
                Assert.DoesNotContain("-- the app has crashed", tablet.Send("tap OK"));
                tablet.Send("tap fab_add.png");
                tablet.Send("type entryNumeric -2.5");
                tablet.Send("tap OK");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Contains("<item>-2.5</item></tf>", store.ExecuteScalar<string>("select CopGuePDC from GeneratoriTermici where TipoGeneratoreTermico = 2"));
            }
        }

        [Fact]
        public void ACancelledHeatPumpPerformanceCellLeavesNothingInThePerformanceText()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "Pompa di calore");
                tablet.Send("tap edit_black.png #3");
                tablet.Send("type P10_(kW) 5,5");
                tablet.Send("tap Cancel");
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Contains("<data><row><col><P/><COP/></col>", store.ExecuteScalar<string>("select CopGuePDC from GeneratoriTermici where TipoGeneratoreTermico = 2"));
            }
        }

            /// <summary>A new inspection "Casa" with an electrical plant "CE1", its generators tab asked for a photovoltaic generator "PV1".</summary>
        static void StartPhotovoltaicGenerator(TabletSession tablet)
        {
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome Casa");
            tablet.Send("back");
            tablet.Send("tap Casa");
            tablet.Send("tap Impianto Elettrico (0)");
            tablet.Send("tap fab_add.png");
            tablet.Send("type EntryNome CE1");
            tablet.Send("type editorNote tetto");
            tablet.Send("back");
            tablet.Send("tap CE1");
            tablet.Send("tap GEN.");
            Assert.Contains("-- choose: Tipologia Del Generatore Elettrico [Fotovoltaico][Eolico][Idroelettrico]", tablet.Send("tap fab_add.png #2"));
            tablet.Send("answer Fotovoltaico");
            tablet.Send("type EntryNome PV1");
        }

        [Fact]
        public void TheSolarAuxiliaryPowerEstimateFillsItsWholeNumberField()
        {
            using (var tablet = new TabletSession())
            {
                StartThermalPlant(tablet);
                AddThermalGenerator(tablet, "Solare termico");
                tablet.Send("type entrySuperficieCaptante 12,5");

                Assert.Contains("label: Potenza elettrica degli ausiliari totale (kW)\nentry entryNumeric: 112\n", tablet.Send("tap viewlist.png #2").Replace("\r", ""));
            }
        }

        [Fact]
        public void AnElectricalPlantWithAPhotovoltaicGeneratorIsSavedAndSummed()
        {
            using (var tablet = new TabletSession())
            {
                StartPhotovoltaicGenerator(tablet);
                tablet.Send("type Superficie_di_captazione 30");
                tablet.Send("type Potenza_di_picco 4,5");
                tablet.Send("type Inclinazione 30");
                tablet.Send("pick Integrazione_con_moduli Moduli molto ventilati");
                var list = tablet.Send("back");

                Assert.Contains("row: CE1 | 1 Gen.", list);
                Assert.Contains("row: PV1 | Fotovoltaico", list);
                using (var store = tablet.Store())
                {
                    var plant = store.ExecuteScalar<int>("select KeyId from CentraliElettriche where Nome = 'CE1' and Note = 'tetto' and " + Live);
                    Assert.Equal(1, store.ExecuteScalar<int>("select count(*) from GeneratoriElettrici where IDCentrale = ? and Nome = 'PV1' and TipoGeneratoreElettrico = 1 and MetodoDiCalcolo = 0 and SuperficieCaptante = 30 and PotenzaDiPicco = 4.5 and Inclinazione = 30 and IntegrazioneModuli = 2", plant));
                }
            }
        }

        [Fact]
        public void AnOrientationPickedFromThePresetsLandsInTheFieldAndIsSaved()
        {
            using (var tablet = new TabletSession())
            {
                StartPhotovoltaicGenerator(tablet);
                var presets = tablet.Send("tap viewlist.png");
                Assert.Contains("row: Est | -90", presets);
                var page = tablet.Send("tap Est");
                Assert.DoesNotContain("-- popup", page);
                Assert.Contains("label: Exposizione\nentry entryNumeric: -90", page.Replace("\r", ""));
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Equal(-90.0, store.ExecuteScalar<double>("select Orientamento from GeneratoriElettrici where Nome = 'PV1'"));
            }
        }

        [Fact]
        public void AValueOverItsMaximumIsClampedOnSave()
        {
            using (var tablet = new TabletSession())
            {
                StartPhotovoltaicGenerator(tablet);
                Assert.Contains("valore massimo superato nel campo 90", tablet.Send("type Inclinazione 120"));
                tablet.Send("type Superficie_di_captazione -5");
                tablet.Send("type Potenza_di_picco -2");
                tablet.Send("back");

                using (var store = tablet.Store())
                {
                    Assert.Equal(90.0, store.ExecuteScalar<double>("select Inclinazione from GeneratoriElettrici where Nome = 'PV1'"));
                    Assert.Equal(0.0, store.ExecuteScalar<double>("select SuperficieCaptante from GeneratoriElettrici where Nome = 'PV1'"));
                    Assert.Equal(0.0, store.ExecuteScalar<double>("select PotenzaDiPicco from GeneratoriElettrici where Nome = 'PV1'"));
                }
            }
        }

        [Fact]
        public void AValueWithADotOnATabletThatWritesDecimalsWithADotIsNeitherFlaggedNorClamped()
        {
            using (var tablet = new TabletSession("locale = en_US"))
            {
                StartPhotovoltaicGenerator(tablet);
                Assert.DoesNotContain("valore massimo superato", tablet.Send("type Inclinazione 45.5"));
                tablet.Send("back");

                using (var store = tablet.Store())
                    Assert.Equal(45.5, store.ExecuteScalar<double>("select Inclinazione from GeneratoriElettrici where Nome = 'PV1'"));
            }
        }
    }
}
