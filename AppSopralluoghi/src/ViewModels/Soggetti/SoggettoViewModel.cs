/*
 * Detail view model for a single Soggetto. It exposes the item cast to Soggetto and fills one set
 * of localized field labels in the constructor. When the edited subject is new, it appends it to
 * the owning list view model, so the list shows it without a reload.
 */
#region Using

using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using static AppSopralluoghi.Resx.Localization;

#endregion

namespace AppSopralluoghi.ViewModels.Soggetti
{
    public class SoggettoViewModel : ItemDetailViewModel
    {
        /// <summary>
        /// Returns null when Item is not a Soggetto, because the cast uses as.
        /// </summary>
        public Soggetto SpecificModel
        {
            get { return Item as Soggetto; }
        }
        public string LABEL_NOME { get; private set; }
        public string LABEL_COGNOME { get; private set; }
        public string LABEL_INDIRIZZO { get; private set; }
        public string LABEL_TELEFONO { get; private set; }
        public string LABEL_EMAIL { get; private set; }
        public string LABEL_TYPE { get; private set; }
        public string LABEL_TITOLO { get; private set; }
        public string LABEL_ORDINE { get; private set; }
        public string LABEL_NUMEROISCRIZIONE { get; private set; }
        public string LABEL_INFOAGGIUNTIVE { get; private set; }
        #region Ctor
        /// <summary>
        /// The labels are plain properties without change notification, so they keep the values
        /// read here for the life of the view model.
        /// </summary>
        public SoggettoViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null) : base(item, isNew, listViewModel)
        {
            LABEL_NOME = DataLabelName;
            LABEL_COGNOME = DataLabelSurname;
            LABEL_INDIRIZZO = DataLabelAddress;
            LABEL_TELEFONO = DataLabelPhoneNumber;
            LABEL_EMAIL = DataLabelEmail;
            LABEL_TYPE = DataLabelSubjectType;
            LABEL_TITOLO = DataLabelTitle;
            LABEL_ORDINE = DataLabelAssociation;
            LABEL_NUMEROISCRIZIONE = DataLabelRegistrationNumber;
            LABEL_INFOAGGIUNTIVE = DataLabelAdditionalInformations;
        }
        #endregion

        /// <summary>
        /// Only new subjects are appended, since an edited one is already in the list. The item is
        /// wrapped in a one-element collection so AddRange raises a single Add notification.
        /// Nothing happens when no list view model was passed.
        /// </summary>
        protected override void AddModelToList(Item item)
        {
            if (IsNew)
            {
                var soggetti = new ObservableRangeCollection<Soggetto>();
                soggetti.Add(item as Soggetto);
                ListViewModel?.Items.AddRange(items: soggetti, notificationMode: System.Collections.Specialized.NotifyCollectionChangedAction.Add);
            }
        }
    }
}
