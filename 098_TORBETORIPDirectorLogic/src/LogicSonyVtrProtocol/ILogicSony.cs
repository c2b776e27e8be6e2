/*
 * Contract for one serially connected VTR controller. It is set up through Init, using either a
 * serial settings object or explicit port, baud, data-bit, parity and stop-bit values, and then
 * opened and closed. Once open, it is driven by SendCommand and its state is read back through the
 * status flags and timecode properties. Received commands, changes of link state and requests for
 * the next tape are reported through three events. It also carries the current job list and job
 * item, and a Recorder of type ILogicRecorder whose batch methods take an ILogicSony back, so the
 * two objects are used as a pair.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraSerial;
using System.IO.Ports;
using TORBETOR.IPDirector.Logic.LogicIpdp;

namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    internal interface ILogicSony
    {
        void AutoEdit();
        string AutoEditError
        {
            get;
        }
        CIPRemoteConstants.VtrAutoEditMode AutoEditMode
        {
            get;
        }
        void BatchDigitize();
        uint BaudRate
        {
            get;
        }
        ILogicClipVtrManager ClipManager
        {
            // Write-only: the clip manager can be assigned but not read back through this
            // interface.
            set;
        }
        void Close();

        string ComPort
        {
            get;
        }
        string ConfigError
        {
            get;
            set;
        }
        bool Continue
        {
            get;
            set;
        }
        TimeCode InDataSense
        {
            get;
            set;
        }
        /// <summary>
        /// Both Init overloads return a string, whereas Open returns a bool. Beyond the serial
        /// parameters, both take the same name, id and VITCRefreshRate. Parity and StopBits are the
        /// System.IO.Ports types.
        /// </summary>
        string Init(InfraSerialSettings settings, string name, int id, int VITCRefreshRate);
        string Init(string portName, string name, int id, uint baudRate, uint dataBits, Parity parity, StopBits stopBits, int VITCRefreshRate);

        /// <summary>
        /// Abort is split into several settable flags, one general and others named for Multicam
        /// and SynchroDb, plus a refusal flag and a DerushError value, so each cause is kept in its
        /// own member.
        /// </summary>
        bool IsAbort
        {
            get;
            set;
        }
        bool IsAbortByMulticam
        {
            get;
            set;
        }
        bool IsAbortBySynchroDb
        {
            get;
            set;
        }
        bool IsRefusedBySynchroDb
        {
            get;
            set;
        }
        DerushErrorSynchroDB DerushError
        {
            get;
            set;
        }

        /// <summary>
        /// The transport and link state flags from here down are get-only, so callers can read them
        /// but cannot set them through this interface.
        /// </summary>
        bool IsCassetteOut
        {
            get;
        }
        bool IsCueUpComplete
        {
            get;
        }
        bool IsEditMode
        {
            get;
        }
        bool IsFastForward
        {
            get;
        }
        bool IsHardError
        {
            get;
        }
        bool IsIn
        {
            get;
        }
        bool IsInOut
        {
            get;
        }
        bool IsLocal
        {
            get;
        }
        bool IsLocked
        {
            get;
        }
        bool IsNoCtrl
        {
            get;
        }
        bool IsOpen
        {
            get;
        }
        bool IsOut
        {
            get;
        }
        bool IsPlay
        {
            get;
        }
        bool IsPrerollOrCueUp
        {
            get;
        }
        bool IsReferenceVideoMissing
        {
            get;
        }
        bool IsRewind
        {
            get;
        }
        bool IsSearch
        {
            get;
        }
        bool IsStandByOn
        {
            get;
        }
        bool IsStill
        {
            get;
        }
        bool IsStop
        {
            get;
        }
        bool IsVtrLinkOk
        {
            get;
        }

        ILogicJobItem JobItem
        {
            get;
            set;
        }
        ILogicJobList JobList
        {
            get;
            set;
        }
        int LockUserID
        {
            get;
            set;
        }

        /// <summary>
        /// The two command events carry an ILogicSonyCommandEventArgs along with the sender, while
        /// eOnAskNextTape carries a uint.
        /// </summary>
        event IPEvent<ILogicSony, ILogicSonyCommandEventArgs>.IPEventEventHandler eOnCommandReceived;
        event IPEvent<ILogicSony, ILogicSonyCommandEventArgs>.IPEventEventHandler eOnVtrLinkOKChanged;
        event IPEvent<ILogicSony, uint>.IPEventEventHandler eOnAskNextTape;
        bool Open();
        TimeCode OutDataSense
        {
            get;
            set;
        }
        TimeCode PreRoll
        {
            get;
        }
        bool ReadTimeOut
        {
            get;
        }
        ILogicRecorder Recorder
        {
            get;
            set;
        }
        CIPRemoteConstants.VtrRunningMode RunningMode
        {
            get;
        }
        bool SendCommand(LogicCommand2 command);
        /// <summary>
        /// The second overload adds a raw byte payload to the command. Both overloads return a
        /// bool.
        /// </summary>
        bool SendCommand(LogicCommand2 command, byte[] data);
        IDAVtrStatus Status
        {
            get;
        }
        TimeCode TimeCode
        {
            get;
        }

        string ToString();
        

        IDAVtrDevice VtrDevice
        {
            get;
        }
        byte VtrId
        {
            get;
        }
        string VtrName
        {
            get;
        }
    }
}
