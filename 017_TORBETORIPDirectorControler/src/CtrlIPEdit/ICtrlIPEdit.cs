using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlClientDB;
using TORBETOR.IPDirector.Controler.CtrlLogicTimelineSF;
using System.Windows.Input;

namespace TORBETOR.IPDirector.Controler.CtrlIPEdit
{
    /// <summary>
    /// Timeline editing module, also exchanging data with remote control.
    /// </summary>
    internal interface ICtrlIPEdit : IGfxWPFModuleController, ICtrlExchangeRemote
    {
		/// <summary>
        /// Event that is triggered when the lock state changes
        /// </summary>
        event IPEvent<ICtrlIPEdit, bool>.IPEventEventHandler eLockChanged;
		
        /// <summary>
        /// Setting this is expected to raise eLockChanged.
        /// </summary>
        bool Locked { get; set; }

        /// <summary>
        /// Return interface on the logic
        /// </summary>
        ICtrlLogicTimelineSF CtrlLogicTimelineSF { get; }
		
        /// <summary>
        /// Set UserControl Cursor
        /// </summary>
        void setCursor(Cursor _cursor);

        /// <summary>
        /// Shortcuts management
        /// </summary>
        bool DoShortcut(int _ShortcutListCommand);

        void SetClientDBController(ICtrlClientDB _clientDBController);

        /// <summary>
        /// Called once a train is chosen, with the camera letter and the serial number.
        /// </summary>
        void SelectTrainDone(char _camera, uint _serialNumber);
    }
}
