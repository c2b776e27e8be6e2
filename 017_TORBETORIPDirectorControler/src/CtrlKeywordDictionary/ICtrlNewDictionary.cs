/*
 * Contract for a dialog controller editing a keyword tree's name and description, keeping the
 * previous values in the Old* properties beside the edited ones.
 */
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlKeywordDictionary
{
    interface ICtrlNewDictionary : IGfxDialogUserControlController

    {
        ICommand CancelCommand { get; }
        ICommand OKCommand { get; }
        string KWTreeDescription { get; set; }
        string KWTreeName { get; set; }
        string OldKWTreeDescription { get; set; }
        string OldKWTreeName { get; set; }
    }
}
