/*
 * Context menu that lists storage entries from XTList. The owner passes a configuration Guid
 * through SetXTConfigGuid, and the view offers SetXTCommand for a choice alongside NoneCommand.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlXTListContextMenu : ICtrlContextMenuBase,
                                                ICtrlLogicActionView
    {
        #region Properties
        ICtrlObservableCollection<ICtrlStorage> XTList { get; }
        #endregion Properties

        #region Methods
        void SetXTConfigGuid(System.Guid _SetXTConfigGuid);
        #endregion Methods

        #region Commands
        ICommand SetXTCommand { get; }
        ICommand NoneCommand { get; }
        #endregion Commands
    }
}
