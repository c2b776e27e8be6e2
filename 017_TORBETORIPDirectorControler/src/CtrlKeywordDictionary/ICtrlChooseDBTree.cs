/*
 * Contract for a dialog controller that lists dictionaries to pick from, with OK and Cancel
 * commands; SelectedDictionary has no setter here.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordDictionary
{
    interface ICtrlChooseDBTree : IGfxDialogUserControlController
    {
        ICommand CancelCommand { get; }
        bool IsDelete { get; set; }
        ICommand OKCommand { get; }
        ICtrlObservableCollection<ICtrlDictionary> DictionaryList { get; }
        string WindowTitle { get; }
        ICtrlDictionary SelectedDictionary { get; }
    }
}
