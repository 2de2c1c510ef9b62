/*
 * Supplies the rows of a building-category popup for a transport plant. A Montascale gets four
 * rows keyed "1H" to "4H", and every other type gets seven rows keyed "1A" to "7A". Each row is a
 * TipologiaEdificioItem whose KeyId equals its position in Items, holding a key and one to seven
 * description lines. Taps are handed to the command the caller passes in.
 */
using System.Collections.Generic;
using AppSopralluoghi.Statics;
using System.Windows.Input;
namespace AppSopralluoghi.ViewModels.GruppiTrasporto
{
    /// <summary>
    /// One popup row. KeyId, Chiave and Dettaglio1 are fixed by the constructor. Dettaglio2 to
    /// Dettaglio7 have public setters so rows can add extra lines through object initializers, and
    /// any left unset stay null.
    /// </summary>
    public class TipologiaEdificioItem
    {
        public int KeyId { get; private set; }
        public string Chiave { get; private set; }

        public string Dettaglio1 { get; private set; }
        public string Dettaglio2 { get; set; }
        public string Dettaglio3 { get; set; }
        public string Dettaglio4 { get; set; }
        public string Dettaglio5 { get; set; }
        public string Dettaglio6 { get; set; }
        public string Dettaglio7 { get; set; }

        public TipologiaEdificioItem(int id, string chiave, string dettaglio)
        {
            KeyId = id;
            Chiave = chiave;
            Dettaglio1 = dettaglio;
        }
    }

    public class PopupTipologiaEdificioViewModel : BaseViewModel
    {
        public ICommand ItemTappedCommand { get; set; }
        /// <summary>
        /// A plain List filled once by the constructor, so later changes raise no collection
        /// notifications for bound views.
        /// </summary>
        public List<TipologiaEdificioItem> Items = new List<TipologiaEdificioItem>();
        /// <summary>
        /// The set of rows depends only on the type given here. In both sets, row order and KeyId
        /// run from 0 upward.
        /// </summary>
        public PopupTipologiaEdificioViewModel(TipoImpiantoTrasporto tipoimpianto, ICommand itemtappedcommand) : base()
        {
            ItemTappedCommand = itemtappedcommand;
            if (tipoimpianto == TipoImpiantoTrasporto.Montascale)
            {
                Items.Add(new TipologiaEdificioItem(0, "1H", "Edificio monofamiliare o servizio di accessibilità pubblica in negozi o enti pubblici"));
                Items.Add(new TipologiaEdificioItem(1, "2H", "Edificio pluirifamiliare o servizio di accessibilità pubblica in uffici o centri commerciali, stazioni e aeroporti"));
                Items.Add(new TipologiaEdificioItem(2, "3H", "Casa di riposo per anziani e/o accessibilità pubblica in uffici e aziende sanitarie"));
                Items.Add(new TipologiaEdificioItem(3, "4H", "Casa di riposo per anziani e/o accessibilità pubblica in uffici e aziende sanitarie specifiche per disabili"));

            }
            else
            {
                // Extra lines fill Dettaglio2 onward in order. "1A" uses two lines, "5A" uses all
                // seven, and "7A" has only Dettaglio1.
                Items.Add(new TipologiaEdificioItem(0, "1A", "- edifici fino a 4 unità immobiliari") {Dettaglio2 = "- stazioni ferroviarie secondarie suburbane" });
                Items.Add(new TipologiaEdificioItem(1, "2A", "- edifici fino a 10 unità immobiliari") {Dettaglio2 = "- residenze per anziani, case famiglia, ecc.fino a 10 camere", Dettaglio3 = "- stazioni ferroviarie suburbane" });
                Items.Add(new TipologiaEdificioItem(2, "3A", "- edifici fino a 20 unità immobiliari") {Dettaglio2 = "- uffici fino a 4 piani di un'unica società con ridotta operatività verso il pubblico", Dettaglio3 = "- residenze per anziani, case famiglia, ecc.fino a 30 camere", Dettaglio4 = "- edifici scolastici e biblioteche", Dettaglio5 = "- stazioni ferroviarie principali"});
                Items.Add(new TipologiaEdificioItem(3, "4A", "- edifici fino a 30 unità immobiliari") {Dettaglio2 = "- uffici fino a 6 piani di un'unica società con ridotta operatività verso il pubblico", Dettaglio3 = "- uffici fino a 4 piani di più società con operatività verso il pubblico", Dettaglio4 = "- alberghi fino a 20 camere", Dettaglio5 = "- parcheggi",Dettaglio6 = "- edifici per attività ricreative e / o sportive"});
                Items.Add(new TipologiaEdificioItem(4, "5A", "- edifici fino a 50 unità residenziali") {Dettaglio2 = "- uffici fino a 10 piani", Dettaglio3 = "- alberghi fino a 40 camere", Dettaglio4 = "- piccoli ospedali", Dettaglio5 = "- aeroporti", Dettaglio6 = "- università",Dettaglio7 = "- centri commerciali" });
                Items.Add(new TipologiaEdificioItem(5, "6A", "- edifici con più di 50 unità residenziali") {Dettaglio2 = "- uffici con più di 10 piani", Dettaglio3 = "- alberghi con più di 40 camere", Dettaglio4 = "- ospedali" });
                Items.Add(new TipologiaEdificioItem(6, "7A", "- uffici in edifici con più di 100 m di altezza"));
            }
        }
    }
}
