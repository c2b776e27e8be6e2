/*
 * Internal network element for the logger: a storage, its media collection and a checked flag.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlLoggerNetworkElem
    {
        ICtrlObservableCollection<ICtrlMedia> Medias { get; set; }
        ICtrlStorage Storage { get; set; }
        Boolean IsChecked { get; set; }
    }
}
