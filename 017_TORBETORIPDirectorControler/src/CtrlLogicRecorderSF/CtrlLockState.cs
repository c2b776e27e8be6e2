using TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlData;


namespace TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF
{
    /// <summary>
    /// State of the Lock of the Recorder
    /// </summary>
    public enum CtrlLockState
    {
        /// <summary>
        /// None
        /// </summary>
        None,
        /// <summary>
        /// Partial : I have  one instance Linked in this Pane
        /// </summary>
        PartialLock, 
        /// <summary>
        /// Full: I Have An Instance Linked in Another Pane
        /// </summary>
        FullLock,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        kInitTLI = 3,
        kLockBack = 4,
        kLockForward = 5,
    }
}
