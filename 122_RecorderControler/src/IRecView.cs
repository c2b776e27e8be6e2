using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using IpdDataObject;

using RenlaNix;

namespace RecorderControler
{
    /// <summary>
    /// Values are explicit and not contiguous (2 and 4 are unused), so code that stores or
    /// exchanges the numbers relies on them; renumbering or inserting members would change their
    /// meaning.
    /// </summary>
    public enum StateRecorder
    {
        REC_NOK = 0,
        REC_IDLE = 1,
        RECORDING = 3,
        INIT_REC = 5,
        WAIT_INIT_REC = 6,
        DESINIT_REC = 7,
        ERROR = 8,
        // the recorder panel's names; marks, save errors and a full disk are panel states
        Closed = REC_NOK, Connected = REC_IDLE, Recording = RECORDING, ErrorSaving = ERROR,
        MarkIn = 20, MarkOut = 21, Capacity = 22,
        UNKNOWN = REC_NOK, None = REC_NOK, Record = RECORDING,
        Idle = REC_IDLE, IDLE = REC_IDLE, Armed = INIT_REC, IPState_Ok = INIT_REC, Unknown = ERROR,
    }

    public enum LockState
    {
        None,
        PartialLock,
        FullLock,
        Locked = FullLock,
    }

    /// <summary>
    /// public enum for the Multicam Recorder state received by the IPDirector via ReredNotifyCommand2
    /// </summary>
    public enum StateMulticamRecorder : byte
    {
        /// <summary>
        /// Byte values differ from StateRecorder's REC_IDLE and RECORDING, so the two enums cannot
        /// be cast into each other.
        /// </summary>
        REC_IDLE = 3,
        RECORDING = 12
    }

    public interface IRecView
    {
        /// <summary>
        /// Tells the view whether the recorder is ready.
        /// </summary>
        void RecorderReadyStateChanged(bool _RecReady);
        void CapacityChanged(TimeCode _TimeCode);
        void StateChanged(StateRecorder _State);
        void LockChanged(LockState _LockState);

        /// <summary>
        /// generic event called for both Multicam and Recorder
        /// </summary>
        void TimeCodeChanged(TimeCodeGlobalInfo _TimeCode);        
        void TcInChanged(TimeCode _TimeCode);
        void TcOutChanged(TimeCode _TimeCode);
        void HasControlChanged(bool _HasControl);
        void DisplayTCTypeChanged(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType);
    }
}
