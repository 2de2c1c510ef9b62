/*
 * Detail view model for a building (Edificio) whose floors (Piano) are kept as a JSON string on
 * the model. The constructor deserializes that string into Piani and links each floor back to its
 * list and survey. AddOrUpdate serializes Piani again before updating the store. Tap handling maps
 * a canvas point to a floor through ListaRectPiani, whose rectangles must line up index by index
 * with Piani.
 */
using AppSopralluoghi.Helpers;
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using AppSopralluoghi.Statics;
using AppSopralluoghi.ViewModels;
using AppSopralluoghi.Views;
using Plugin.DradeVo.Media;
using SkiaSharp;
using System.Collections.Generic;
using Xamarin.Forms;

namespace AppSopralluoghi.ViewModels.Sopralluoghi
{
    public class EdificioViewModel : ItemDetailViewModel
    {
        public Edificio SpecificModel
        {
            get { return Item as Edificio; }
        }
        /// <summary>
        /// Starts empty; CanvasTapped selects nothing until rectangles have been added.
        /// </summary>
        public List <SKRect> ListaRectPiani { get; set; }
        /// <summary>
        /// While true, ChangeNumPiano ignores move requests.
        /// </summary>
        public bool IsLoadingPiano { get; set; }
        /// <summary>
        /// On tablets the count comes from this building's own Piani. On other idioms it is the
        /// NumeroPiani of the survey whose id is StaticUtils.IDSopralluogoSelected, so the two
        /// sources can disagree.
        /// </summary>
        public int NumeroPiani { get {
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    if (SpecificModel.Piani != null)
                    {
                        return SpecificModel.Piani.Count;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else {
                    Sopralluogo s = DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(StaticUtils.IDSopralluogoSelected);
                    if (s != null)
                    {
                        return s.NumeroPiani;
                    }
                    else
                    {
                        return 0;
                    }
                }
            } }

        public EdificioViewModel(Item item, bool isNew, ItemsViewModel listViewModel = null):base(item,isNew,listViewModel)
        {
            // A new building has no stored JSON yet, so Piani is read back only for existing ones.
            if (!isNew && !string.IsNullOrEmpty(SpecificModel.PianiSerialized))
            {
                SpecificModel.Piani = Newtonsoft.Json.JsonConvert.DeserializeObject<ObservableRangeCollection<Piano>>(SpecificModel.PianiSerialized);                       
            }
            if (SpecificModel.Piani == null)
                SpecificModel.Piani = new ObservableRangeCollection<Piano>();
            else
            {
                foreach (Piano piano in SpecificModel.Piani)
                {
                    // Deserialized floors lack their back-reference; ChangeNumPiano reads
                    // ParentList.Count to bound its moves.
                    piano.ParentList = SpecificModel.Piani;
                    piano.IDSopralluogo = SpecificModel.IDSopralluogo;
                }
            }
                ListaRectPiani = new List<SKRect>();
            IsLoadingPiano = false;

        }
        /// <summary>
        /// override apposito per edificio
        /// </summary>
        protected override void AddModelToList(Item item)
        {
           //edificio viene salvato due volte se si fa filtraggio nelle viste ed è nuovo, quindi doppione item edificio
        }
        /// <summary>
        /// override apposito per edificio
        /// </summary>
        public override int AddOrUpdate()
        {
            // The constructor restores Piani only from this JSON, so it is refreshed before every
            // store write or floor edits would be lost.
            SpecificModel.PianiSerialized= Newtonsoft.Json.JsonConvert.SerializeObject(SpecificModel.Piani);
            // Always an update, never an insert, even when IsNew is true; IsNew and Title are left
            // unchanged.
            DataStoreSopralluoghi.GetInstance.UpdateModel(Item);
            return Item.KeyId;
        }
        public void CanvasTapped(object sender,CanvasTappedEventArgs e)
        {
            // The first rectangle containing the point wins, and all four bounds are inclusive, so
            // a tap exactly at (Right, Bottom) still selects that floor.
            for (int i = 0; i < ListaRectPiani.Count; i++)
            {
                if (e.Point.X >= ListaRectPiani[i].Left)
                {
                    if (e.Point.X <= ListaRectPiani[i].Right)
                    {
                        if (e.Point.Y >= ListaRectPiani[i].Top)
                        {
                            if (e.Point.Y <= ListaRectPiani[i].Bottom)
                            {
                                SpecificModel.SetPianoSelected(SpecificModel.Piani[i]);
                                break;
                            }
                        }
                    }
                }
            }
        }
        public Piano GetSelectedPiano()
        {
            Piano pianoElementoNel = null;
            // Returns the first floor with IsSelected set, or null when none is.
            foreach(Piano piano in SpecificModel.Piani)
            {
                if (piano.IsSelected)
                {
                    pianoElementoNel = piano;
                    break; 
                }
            }
            return pianoElementoNel;
        }
        public void ChangeNumPiano(Piano piano,int deltapiano)
        {
            if (!IsLoadingPiano)
            {
                // NumPiano is taken as the floor's current index. Example: with three floors,
                // NumPiano 2 and delta +1 gives 3, which is not below Count, so nothing moves;
                // delta -1 moves index 2 to 1.
                if (piano.ParentList.Count>(piano.NumPiano + deltapiano)&& (piano.NumPiano + deltapiano)>=0)
                {
                    SpecificModel.Piani.Move(piano.NumPiano, (piano.NumPiano + deltapiano));
                }
            }
        }
    }
}
