/*
 * Declares the auxiliary track page: a set-only storage list and a settable ObservableCollection
 * of ICtrlStorageConfigAuxClipOutput entries, which raises change notifications when items are
 * added or removed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlSettings
{
    internal interface ICtrlPLAuxiliaryTrack : ICtrlLogicActionView, IGfxViewModelView , IGfxViewModelSF, IGfxViewModelSL, IGfxViewModelBase
    {
        IList<ICtrlStorage> XTList { set; }
        ObservableCollection<ICtrlStorageConfigAuxClipOutput> XTsAuxiliaryTracks { get; set; }
    }
}
