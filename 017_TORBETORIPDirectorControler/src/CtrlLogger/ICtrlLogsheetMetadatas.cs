/*
 * View contract for editing a logsheet's metadata, holding the logsheet and a ProfileUF profile,
 * with OK and Cancel commands.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlLogger
{
    internal interface ICtrlLogsheetMetadatas : ICtrlLogicActionView
    {
        ICommand CancelCommand { get; }

        ICommand OKCommand { get; }

        ICtrlLogsheet Logsheet { get; set; }

        ICtrlMetaDataProfile ProfileUF { get; set; }
    }
}
