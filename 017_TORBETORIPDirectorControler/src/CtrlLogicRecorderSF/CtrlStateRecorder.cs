using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlLogicRecorderSF
{
    /// <summary>
    /// Values are fixed numbers with gaps, and REC_IDLE is 1 by position; keep explicit values when
    /// adding states so stored or exchanged numbers keep their meaning.
    /// </summary>
    public enum CtrlStateRecorder
    {
        /// <summary>
        /// Recorder not OK, maybe not started
        /// </summary>
        REC_NOK = 0,                                
        /// <summary>
        /// Normal state
        /// </summary>
        REC_IDLE,                                   
        /// <summary>
        /// Record started
        /// </summary>
        RECORDING = 3,                              
        /// <summary>
        /// Recorder request channel initialization
        /// </summary>
        INIT_REC = 5,                               
        /// <summary>
        /// Waiting for the Recorder to actually initialize the channel
        /// </summary>
        WAIT_INIT_REC = 6,                          
        /// <summary>
        /// Recorder requested channel desinitialization
        /// </summary>
        DESINIT_REC = 7,                            
        /// <summary>
        /// Problem with recording server
        /// </summary>
        ERROR = 8,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        kInvalid = 9,
        kPlay = 10,
        kRecording = 11,
        kDisconnected = 12,
        kOffline = 13,
        kSearching = 14,
        kNotAvailable = 15,                                   
    }
}
