/*
 * Context menu for choosing a recorder. The recorder logic object is chosen by Guid, an exclusive
 * serial number can be passed in, and the view binds LinkToRecCommand.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlRecorderSelection : ICtrlContextMenuBase,
                                                ICtrlLogicActionView
    {
        #region Methods
        void SetCtrlLogicRecorderSF(System.Guid _CtrlLogicRecorderSFGuid);
        /// <summary>
        /// The serial number is a signed int here, while the playlist menu's CurrentLsmSerialNum is
        /// a uint.
        /// </summary>
        void SetExclusifRecorderSerialNumber(int _ExclusifRecorderSerialNumber);
        #endregion Methods

        #region Extra Properties
        bool ShowLoRes { get; set; }
        #endregion Extra Properties
        
        #region Commands
        ICommand LinkToRecCommand { get; }
        #endregion Commands
    }
}
