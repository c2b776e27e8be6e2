/*
 * Drives one vtr over a serial link with two worker threads and a polling job runner. The send
 * thread repeats a three-step cycle: at most one queued command, a status request, then a current
 * time request. The decode thread turns the returned bytes into frames that update the shared
 * status, timecode, preroll and device fields. AutoEdit and BatchDigitize run a step-by-step state
 * machine that reads those fields through properties to cue, play, stop and hand the result to a
 * clip manager and a recorder. Init must succeed before Open, because Open, ComPort and ToString
 * read the settings Init stores; Close stops both threads and gives back the instance slot.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using TorbetorSerial;
using IPClipManager;
using IpdDataObject;
using Log;
using RenlaNix;
using StatusPollingII;
using VtrRunningMode = RenlaNix.CIPRemoteConstants.VtrRunningMode;
using VtrAutoEditMode = RenlaNix.CIPRemoteConstants.VtrAutoEditMode;
using VtrBatchStatus = RenlaNix.CIPRemoteConstants.VtrBatchStatus;
using VtrDeviceType = RenlaNix.CIPRemoteConstants.VtrDeviceType;
using LSM_Video = RenlaNix.CIPRemoteConstants.LSM_Video;

namespace SonyProtocol
{
    /// <summary>
    /// Represent a Sony vtr object
    /// </summary>
    public class Sony
    {
        #region Constants
        /// <summary>
        /// lenght of the timecode for the vtr
        /// </summary>
        public const int TimeCodeLength = 4;
        /// <summary>
        /// lenght of the device type for the vtr
        /// </summary>
        public const int DeviceTypeLength = 2;
        /// <summary>
        /// timeout for the answer from the vtr
        /// </summary>
        public const int WaitAnswerTimeout = 100;
        /// <summary>
        /// Rate between send commands
        /// </summary>
        public const int SendRate = 50;
        /// <summary>
        /// maximum number of vtr connections allowed
        /// </summary>
        public const int MaxVtrConnection = 5;
        /// <summary>
        /// log source id of sony class in log
        /// </summary>
        public const int LogSource = 53;
        #endregion

        #region Events

        /// <summary>
        /// Raised when a command is received from the Vtr.
        /// </summary>
        public event EventHandler OnCommandReceived;
        /// <summary>
        /// Raised when the vtr link has changed
        /// </summary>
        public event EventHandler OnVtrLinkOKChanged;
        /// <summary>
        /// Raised request to check next tape awaiting
        /// </summary>
        public event EventHandler OnAskNextTape;

        #endregion

        #region private fields

        /// <summary>
        /// Number of passes through the Command step of SendProc after which a timecode delta
        /// request thread is started. Set in Init from the refresh rate, and 30 when that rate is
        /// zero or negative.
        /// </summary>
        private int _sentCountBeforeGetDelta;
        /// <summary>
        /// Created in Open, and used by Write and Close, so neither of them can reach the port
        /// before Open has run.
        /// </summary>
        private TorbetorSerialPort _serialPort;
        /// <summary>
        /// Current step of the send cycle in SendProc. The steps run Command, then Status, then
        /// TimeCode, then back to Command.
        /// </summary>
        private SendStatus _sendStatus;
        /// <summary>
        /// Position of the decode thread inside an incoming frame. It survives between received
        /// chunks, so a frame split across several OnData calls is still assembled.
        /// </summary>
        private ReadStatus _readStatus;
        /// <summary>
        /// First and second header bytes of the frame being decoded. The low nibble of the first
        /// byte gives the number of data bytes that follow the second.
        /// </summary>
        private byte _command1;
        private byte _command2;
        /// <summary>
        /// Running byte sum of every header and data byte of the current frame, wrapping at 256. It
        /// is compared with the trailing checksum byte and reset to zero when a frame ends.
        /// </summary>
        private byte _checkSum;
        /// <summary>
        /// Data bytes still expected for the current frame; it counts down in the Data state.
        /// </summary>
        private byte _dataCount;
        /// <summary>
        /// Data bytes of the last decoded frame. It is reallocated at each first header byte, so
        /// frames without data leave an empty array here.
        /// </summary>
        private byte[] _data;
        /// <summary>
        /// Write position in _data, reset to zero at the end of each frame.
        /// </summary>
        private byte _index;
        /// <summary>
        /// Frames built by SendCommand and waiting to be written. SendProc takes at most one per
        /// cycle, under the queue's SyncRoot lock.
        /// </summary>
        private Queue<byte[]> _commands = new Queue<byte[]>();
        /// <summary>
        /// Status bits filled from each StatusSenseAnswer; the Is... status properties read from
        /// it.
        /// </summary>
        private VtrStatus _status = new VtrStatus();
        /// <summary>
        /// Raw four bytes of the last current time answer, converted to a TimeCode only when the
        /// TimeCode property is read.
        /// </summary>
        private byte[] _timeCode = new byte[TimeCodeLength];
        /// <summary>
        /// Holds the device type and video mode. The video mode decides how stored timecode bytes
        /// are converted.
        /// </summary>
        private VtrDevice _vtrDevice = new VtrDevice();
        /// <summary>
        /// Raw preroll bytes from the PreRollTimeSenseAnswer that InitVars requests.
        /// </summary>
        private byte[] _preRoll = new byte[TimeCodeLength];
        /// <summary>
        /// Mark in. It is set from InDataSenseAnswer frames or by the state machine from the job
        /// item, and IsIn is true while it is not null.
        /// </summary>
        private TimeCode _inDataSense = new TimeCode();
        /// <summary>
        /// Mark out, set the same ways as the mark in; IsOut tests it.
        /// </summary>
        private TimeCode _outDataSense = new TimeCode();
        /// <summary>
        /// -1 until LockUserID is set; nothing else in this class reads it.
        /// </summary>
        private int _lockUserID = -1;
        /// <summary>
        /// One of 1, 2, 4, 8 or 16, the only values Init accepts.
        /// </summary>
        private byte _vtrId;
        /// <summary>
        /// Cleared only by Close. Both worker loops and the autoedit loop test it to end, and
        /// volatile lets them see the change without a lock.
        /// </summary>
        private volatile bool _mustRun = true;
        /// <summary>
        /// Signalled by the serial OnData handler and by Close; it wakes the decode thread.
        /// </summary>
        private ManualResetEvent _dataReceived = new ManualResetEvent(false);
        /// <summary>
        /// Reset by SendProc before each write and set by the decode thread when a frame's checksum
        /// byte arrives. The send thread waits on it to detect a missing answer.
        /// </summary>
        private ManualResetEvent _waitAnswer = new ManualResetEvent(false);
        /// <summary>
        /// Raw chunks from the serial port waiting for the decode thread, guarded by the queue's
        /// SyncRoot.
        /// </summary>
        private Queue<byte[]> _inQueue = new Queue<byte[]>();
        /// <summary>
        /// Stored by Init; Open, ComPort, BaudRate and ToString read it.
        /// </summary>
        private TorbetorSerialSettings _serialSettings;
        private string _vtrName = string.Empty;
        /// <summary>
        /// True until the first frame that is not a Nak is decoded, so IsVtrLinkOk reports false
        /// right after Open.
        /// </summary>
        private bool _nak = true;
        /// <summary>
        /// True after a send got no complete frame within WaitAnswerTimeout. Each change of this
        /// flag raises OnVtrLinkOKChanged.
        /// </summary>
        private bool _readTimeOut;
        /// <summary>
        /// Last autoedit error text. It is cleared at the start of each InternalAutoEdit and passed
        /// to Recorder.JobFinished.
        /// </summary>
        private string _autoEditError = string.Empty;
        /// <summary>
        /// Normal when idle. AutoEdit and BatchDigitize only start from Normal and set Simple,
        /// FullImport or Batch while they run.
        /// </summary>
        private VtrRunningMode _runningMode = VtrRunningMode.Normal;
        /// <summary>
        /// Current step of InternalAutoEdit, readable through AutoEditMode. It is set to Init at
        /// the start and end of each attempt.
        /// </summary>
        private VtrAutoEditMode _autoEditMode = VtrAutoEditMode.Init;
        /// <summary>
        /// Static, so it counts the Sony objects in the whole process that passed Init with a valid
        /// id; Init refuses new ones at MaxVtrConnection.
        /// </summary>
        private static byte _instances;
        /// <summary>
        /// Makes sure this object adds one to _instances at most once and removes it only once, in
        /// Close.
        /// </summary>
        private bool _counted;
        /// <summary>
        /// Set through ClipManager; InternalAutoEdit ends its Init step with an error while it is
        /// null.
        /// </summary>
        private IClipManager _clipManager;
        private IRecorder _recorder;
        /// <summary>
        /// Guards the running mode checks in AutoEdit and BatchDigitize. BatchDigitize holds it for
        /// the whole batch.
        /// </summary>
        private object _forLocking = new object();
        /// <summary>
        /// Started in Open and joined in Close.
        /// </summary>
        private Thread _decodeThread;
        private Thread _sendThread;
        /// <summary>
        /// Set through IsAbort; the autoedit loop and the batch loop stop when it is true.
        /// InternalAutoEdit clears it outside batch mode, and BatchDigitize clears it itself.
        /// </summary>
        private bool _isAbort;
        /// <summary>
        /// Set through Continue to end the wait for the next tape in BatchDigitize.
        /// </summary>
        private bool _continue;
        /// <summary>
        /// Only stored and returned by ConfigError.
        /// </summary>
        private string _configError = string.Empty;
        /// <summary>
        /// Item being processed. AutoEdit reads its job type, and InternalAutoEdit reads and writes
        /// its timecodes.
        /// </summary>
        private IJobItem _jobItem;
        /// <summary>
        /// BatchDigitize iterates its JobItems, and InternalAutoEdit reports its JobListId in batch
        /// mode.
        /// </summary>
        private IJobList _jobList;
        #endregion

        #region Functions

        /// <summary>
        /// Initialize the vtr class from the serial port name
        /// </summary>
        /// <param name="portName">serial port name</param>
        /// <param name="name">vtr name</param>
        /// <param name="id">vtr id</param>
        /// <param name="baudRate">baud rate to use</param>
        /// <param name="dataBits">data bits used</param>
        /// <param name="parity">parity used</param>
        /// <param name="stopBits">stop bits used</param>
        /// <param name="VITCRefreshRate">TimeCode Refresh Rate</param>
        /// <returns>null if initialisation succeeded, a string explaining the error otherwise</returns>
        public string Init(string portName, string name, int id, uint baudRate, uint dataBits, Parity parity, StopBits stopBits,int VITCRefreshRate)
        {
            string result;

            // A null name is rejected before any string method is called on it.
            if (portName == null)
            {
                result = "No portName defined";
                CLog.Log.AddError(LogSource, "Sony::Init: "+result);
                return result;
            }

            //COM X Y, USB X Y
            if (portName.Length != 4)
            {
                // Only names of exactly four characters pass, so the port number is a single
                // digit, as in "COM1" to "COM9" or "USB1" to "USB9".
                result = "Invalid portName " + portName;
                CLog.Log.AddError(LogSource, "Sony::Init: " + result);
                return result;
            }

            uint portNb;
            try
            {
                // The fourth character is the one-based port number, while PortNb is zero-based:
                // "COM3" gives 3 - 1 = 2. A non-digit such as "COMX" makes Parse throw, and that
                // is reported as an invalid port number.
                portNb = UInt32.Parse(portName.Substring(3, 1))-1;
            }
            catch (Exception)
            {
                result = "Invalid port number " + portName;
                CLog.Log.AddError(LogSource, "Sony::Init: " + result);
                return result;
            }

            // Filled only after the number parsed, then handed to the settings overload, which
            // stores it.
            TorbetorSerialSettings tmpSettings = new TorbetorSerialSettings();

            //COM
            if (portName.IndexOf("COM") != -1)
            {
                // The type comes from whichever prefix the name contains: "USB2" gives USB with
                // PortNb 1, and any other prefix is rejected below.
                tmpSettings.SerialType = SerialType.COM;
            }
            else if (portName.IndexOf("USB") != -1)
            {
                tmpSettings.SerialType = SerialType.USB;
            }
            else
            {
                result = "Invalid port type " + portName;
                CLog.Log.AddError(LogSource, "Sony::Init: " + result);
                return result;
            }

            tmpSettings.PortNb = (int)portNb;
            tmpSettings.BaudRate = baudRate;
            tmpSettings.DataBits = dataBits;
            tmpSettings.Parity = parity;
            tmpSettings.StopBits = stopBits;

            // The instance limit, the id check and the refresh rate are handled by the settings
            // overload, and its result is returned unchanged.
            return Init(tmpSettings, name, id,VITCRefreshRate);
        }
        /// <summary>
        /// Initialize the vtr class from the serial settings
        /// </summary>
        /// <param name="settings">settings of the communication port</param>
        /// <param name="name">vtr name</param>
        /// <param name="id">vtr id</param>
        /// <param name="VITCRefreshRate">TimeCode Refresh Rate</param>
        /// <returns>null if initialisation succeeded, a string explaining the error otherwise</returns>
        public string Init(TorbetorSerialSettings settings, string name, int id, int VITCRefreshRate)
        {
            // Success returns this empty string; each failure returns its own message.
            string result = string.Empty;

            try
            {
                // _instances is static, so the limit of MaxVtrConnection applies to all Sony
                // objects in the process together. The counter is incremented once per object
                // for a valid id and decremented again in Close.
                if (!_counted && _instances >= MaxVtrConnection)
                {
                    // An object already counted skips this check, so calling Init again on it
                    // never fails on the limit.
                    result = "maximum VtrDevice connections reached " + MaxVtrConnection;
                    CLog.Log.AddError(LogSource, "Sony::Init: " + result);
                    return result;
                }

                // Only single-bit ids are accepted. Values such as 0 or 3 fall to the default case
                // and leave the object unchanged.
                switch (id)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 8:
                    case 16:
                        _vtrId = (byte)id;
                        if (!_counted)
                        {
                            // Counted once per object; Close gives the slot back.
                            _instances++;
                            _counted = true;
                        }
                        // The refresh rate sets how many send cycles pass between timecode delta
                        // requests in SendProc. A rate of 10 gives (20 * 10) / 3.78 = 52.9,
                        // truncated to 52.
                        if (VITCRefreshRate <= 0)
                            _sentCountBeforeGetDelta = 30;
                        else
                            _sentCountBeforeGetDelta = (int)((20*VITCRefreshRate)/3.78);
                        // Settings and name are stored only for a valid id; Open and ComPort
                        // depend on these settings.
                        _serialSettings = settings;
                        _vtrName = name;
                        break;
                    default:
                        result = "Invalid Vtr ID (must be a power of 2) " + id;
                        CLog.Log.AddError(LogSource, "Sony::Init: " + result);
                        return result;
                }
            }
            catch (Exception e)
            {
                // An exception is logged, and its text is returned as the error.
                CLog.Log.AddException(LogSource, e);
                result = e.ToString();
            }

            return result;
        }
        /// <summary>
        /// BatchDigitize mode
        /// </summary>
        public void BatchDigitize()
        {
            // Tape id of the previous job item. It is null before the first item, so no tape
            // change prompt is raised for that item.
            string currentTape = null;
            try
            {
                Int32 cue;
                // The lock is held for the whole batch, so AutoEdit or BatchDigitize calls from
                // other threads block until the batch ends.
                lock (_forLocking)
                {
                    // Starts only from Normal. Any other mode refuses the batch, and the reason is
                    // kept in AutoEditError.
                    if (_runningMode != VtrRunningMode.Normal)
                    {
                        _autoEditError = "Invalid running mode " + _runningMode;
                        CLog.Log.AddError(LogSource, "Sony::BatchDigitize: " + _autoEditError);
                        return;
                    }
                    //batch mode
                    _runningMode = VtrRunningMode.Batch;

                    // An empty string counts as success. Any other text is logged, and the batch
                    // ends without processing items but still returns to Normal below.
                    string result = Recorder.GetBatchList(this);
                    if (result != "")
                    {
                        CLog.Log.AddError(LogSource, "Sony::BatchDigitize: " + result);
                    }
                    else
                    {
                        // Items are processed in list order, each through RetryAutoEdit in batch
                        // mode.
                        foreach (IJobItem tmpJobItem in _jobList.JobItems)
                        {
                            _jobItem = tmpJobItem;

                            if (currentTape != null)
                            {
                                // A different tape id from the previous item counts as a tape
                                // change. OnAskNextTape listeners get the item's AvspTicket, and
                                // the loop waits for Continue or IsAbort.
                                if (currentTape != _jobItem.TapeID)
                                {
                                    // Cleared before asking, so a Continue left over from an
                                    // earlier change does not skip the wait.
                                    _continue = false;
                                    cue = 0;
                                    if (OnAskNextTape != null)
                                        OnAskNextTape(this, new CEventData(0, new object[] { _jobItem.AvspTicket }));
                                    // Checks every 5 s for at most 60 checks, about five minutes.
                                    // If neither flag is set in time, processing goes on with the
                                    // item anyway.
                                    while ((cue < 60) && (!_continue))
                                    {
                                        Thread.Sleep((int)(5 * 1000));
                                        if (_isAbort)
                                        {
                                            CLog.Log.AddLog(LogSource, "Sony::BatchDigitize: aborted by user");
                                            // Abort is left set here, so the check below sees it
                                            // and stops the batch after a user abort during the
                                            // tape wait.
                                            break;
                                        }
                                        ++cue;
                                    }
                                }
                            }
                            // Recorded before the abort check, so the next item compares against
                            // this tape.
                            currentTape = _jobItem.TapeID;

                            // Checked before each item, so an abort during the tape wait or during
                            // the previous item stops the batch. The flag is cleared so later runs
                            // start clean.
                            if (_isAbort)
                            {
                                CLog.Log.AddLog(LogSource, "Sony::BatchDigitize: aborted by user");
                                _isAbort = false;
                                break;
                            }

                            // InternalAutoEdit does not clear IsAbort in batch mode, so an abort
                            // during this item is still seen by the next check.
                            RetryAutoEdit(true);
                        }
                        // Catches an abort during the last item, since no further pass of the loop
                        // runs to clear it.
                        if (_isAbort)
                        {
                            CLog.Log.AddLog(LogSource, "Sony::BatchDigitize: aborted by user on last item");
                            _isAbort = false;
                        }
                    }

                    lock (_forLocking)
                    {
                        // Reached whether or not the batch list loaded, so the object returns to
                        // Normal. The inner lock re-enters the monitor this thread already holds,
                        // which C# monitors allow.
                        _runningMode = VtrRunningMode.Normal;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown to the caller.
                CLog.Log.AddException(LogSource, e);
            }
        }
        /// <summary>
        /// AutoEdit mode
        /// </summary>
        public void AutoEdit()
        {
            try
            {
                lock (_forLocking)
                {
                    // A batch or another autoedit already running makes this call return at once,
                    // with the reason in AutoEditError.
                    if (_runningMode != VtrRunningMode.Normal)
                    {
                        _autoEditError = "Invalid running mode " + _runningMode;
                        CLog.Log.AddError(LogSource, "Sony::AutoEdit: " + _autoEditError);
                        return;
                    }

                    //simple autoedit
                    if (_jobItem != null)
                    {
                        if (_jobItem.Job == JobType.AutoEdit)
                        {
                            _runningMode = VtrRunningMode.Simple;
                        }
                        if (_jobItem.Job == JobType.FullImport)
                        {
                            _runningMode = VtrRunningMode.FullImport;
                        }
                    }

                }
                //retry autoedit 2 times
                RetryAutoEdit(false);

                // The lock is not held during RetryAutoEdit; it is taken again only to return to
                // Normal once all attempts are over.
                lock (_forLocking)
                {
                    //fin de l'opération revient en mode normal
                    _runningMode = VtrRunningMode.Normal;
                }
            }
            catch (Exception e)
            {
                // Exceptions, including ones thrown out of RetryAutoEdit, are logged here and not
                // rethrown.
                CLog.Log.AddException(LogSource, e);
            }
        }
        /// <summary>
        /// Retry a AutoEdit 2 times if fail
        /// </summary>
        /// <param name="batchMode">boolean for batch mode</param>
        private void RetryAutoEdit(bool batchMode)
        {
            // Counts retries. The first attempt runs before the loop, so at most three
            // InternalAutoEdit calls happen: failures move jobPhase from 0 to 1 and from 1 to 2,
            // and 2 ends the loop.
            uint jobPhase = 0;
            CLog.Log.AddLog(LogSource, "RetryAutoEdit: try #" + jobPhase + ", item # " + JobItem.JobItemId);
            VtrBatchStatus status = InternalAutoEdit(batchMode);
            while (jobPhase < 2)
            {
                // Pauses 500 ms before judging each result, including the last one.
                Thread.Sleep(500);
                switch (status)
                {
                    // These results end the job for good. Error, Timeout and any other status lead
                    // to another attempt while retries remain.
                    case VtrBatchStatus.Complete:
                    case VtrBatchStatus.Aborted:
                    case VtrBatchStatus.Duplicate:
                    case VtrBatchStatus.Warning:
                        return;
                    default:
                        jobPhase++;
                        CLog.Log.AddError(LogSource, string.Format("Sony::RetryAutoEdit: InternalAutoEdit failed status {0} retry #{1}",status,jobPhase));
                        // The result of the third attempt is not examined here; InternalAutoEdit
                        // has already reported it through Recorder.JobFinished.
                        status = InternalAutoEdit(batchMode);
                        break;
                }
            }
        }
        /// <summary>
        /// Internal AutoEdit
        /// </summary>
        /// <param name="batchMode">boolean for simple or batch mode</param>
        /// <returns>status of the autoedit</returns>
        private VtrBatchStatus InternalAutoEdit(bool batchMode)
        {
            // Maximum number of polls for the current waiting step. It is 60 after Play, derived
            // from the preroll once playing, and 200 while waiting for the clip notification.
            double timeOut = 0;
            // Stays Error unless a step sets another result. Every early end in the Init step
            // except the duplicate case therefore reports Error, which RetryAutoEdit retries.
            VtrBatchStatus status = VtrBatchStatus.Error;
            try
            {
                // Each attempt restarts the state machine at Init with an empty error.
                _autoEditMode = VtrAutoEditMode.Init;
                _autoEditError = string.Empty;

                bool isTerminated = false;
                // Poll counter compared with timeOut; it is reset on entering each waiting step.
                int timeLog = 0;
                // For full imports, the job item's original mark out, used as a length from the in
                // point detected at lock. Empty means the end is found when the deck stops by
                // itself.
                TimeCode sdiDuration = TimeCode.Empty;

                // One step runs per pass, and waiting steps sleep and stay on the same step.
                // Close, by clearing _mustRun, or IsAbort stops the loop at the next pass.
                while (_mustRun && !isTerminated && !_isAbort)
                {
                    switch (_autoEditMode)
                    {
                        case VtrAutoEditMode.Init:
                            // Recorder is checked first because every later step calls into it.
                            if (Recorder == null)
                            {
                                _autoEditError = "Recorder not set";
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            //for simple -> update joblist\joblog to doing
                            // batch -> update joblog to doing

                            int rst;
                            // Outside batch mode the job list id passed is 0, the same value later
                            // given to JobFinished.
                            if (!batchMode)
                                rst = Recorder.UpdateJobItem(VtrBatchStatus.Doing, 0, _jobItem.JobItemId);
                            else
                                rst = Recorder.UpdateJobItem(VtrBatchStatus.Doing, _jobList.JobListId, _jobItem.JobItemId);

                            // Exactly 1 means the item is now marked as in progress. 0 means it
                            // was already processed, which ends the attempt as Duplicate; any
                            // other value is an error.
                            if (rst != 1)
                            {
                                if (rst == 0)
                                {
                                    CLog.Log.AddLog(LogSource, "Sony::InternalAutoEdit: Update DB status, item #" + _jobItem.JobItemId + " already successfully processed");
                                    status = VtrBatchStatus.Duplicate;
                                }
                                else
                                {
                                    _autoEditError = "Update DB status, item #" + _jobItem.JobItemId + " not updated";
                                    CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                }
                                isTerminated = true;
                                break;
                            }

                            // Valid recorder numbers run from 0 to MaxVtrConnection inclusive.
                            if ((Recorder.Number < 0) || (Recorder.Number > Sony.MaxVtrConnection))
                            {
                                _autoEditError = "Invalid recorder number " + Recorder.Number;
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            if (Recorder.SerialNumber <= 0)
                            {
                                _autoEditError = "Invalid recorder serial number " + Recorder.SerialNumber;
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            if (Recorder.RoutingNumber <= 0)
                            {
                                _autoEditError = "Invalid recorder routing number " + Recorder.RoutingNumber;
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            if (_clipManager == null)
                            {
                                _autoEditError = "ClipManager not set";
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            //batch ?
                            if (!batchMode) // new simple item
                            {
                                // A single job first loads its item in the Search step. For a
                                // batch item, BatchDigitize has already set JobItem.
                                _autoEditMode = VtrAutoEditMode.Search;
                            }
                            else //new batch item
                            {
                                // Auto edit jobs cue to the point ahead of the mark in. Full
                                // imports rewind to the start and play from there.
                                switch (JobItem.Job)
                                {
                                    case JobType.AutoEdit:
                                        //jump to preroll command the tape will be rewind by himself
                                        _autoEditMode = VtrAutoEditMode.Preroll;
                                        break;

                                    case JobType.FullImport:
                                        _autoEditMode = VtrAutoEditMode.FullRewind;
                                        // This branch also switches the running mode to
                                        // FullImport.
                                        _runningMode = VtrRunningMode.FullImport;
                                        break;

                                    default:
                                        _autoEditError = "Unknow Job Type :" + JobItem.Job;
                                        CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                        isTerminated = true;
                                        break;
                                }
                            }
                            // Sleeping SendRate gives the send thread a chance to pass the queued
                            // command and bring fresh status.
                            Thread.Sleep(SendRate);
                            break;
                        case VtrAutoEditMode.Search:
                            // An empty string means success, after which JobItem is read to choose
                            // the next step; any other text is the error.
                            string searchError = Recorder.GetBatchItem(this);
                            if (searchError != "")
                            {
                                _autoEditError = searchError;
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            switch (JobItem.Job)
                            {
                                case JobType.AutoEdit:
                                    //jump to preroll command the tape will be rewind by himself
                                    _autoEditMode = VtrAutoEditMode.Preroll;
                                    break;

                                case JobType.FullImport:
                                    _autoEditMode = VtrAutoEditMode.FullRewind;
                                    _runningMode = VtrRunningMode.FullImport;
                                    break;

                                default:
                                    _autoEditError = "Unknow Job Type :" + JobItem.Job;
                                    CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                    isTerminated = true;
                                    break;
                            }

                            Thread.Sleep(SendRate);
                            break;
                        case VtrAutoEditMode.FullRewind:
                            // The job's mark out is kept as a length before the item's in and out
                            // points are cleared for the full import.
                            if (JobItem.TcOut != TimeCode.Empty)
                            {
                                sdiDuration = JobItem.TcOut;
                            }
                            JobItem.TcIn = TimeCode.Empty;
                            InDataSense = TimeCode.Empty;
                            JobItem.TcOut = TimeCode.Empty;
                            OutDataSense = TimeCode.Empty;
                            // SendCommand only queues the frame, so true means it was built, not
                            // that the deck obeyed. The next step checks the deck status.
                            if (!SendCommand(Command2.Rewind))
                            {
                                _autoEditError = "Rewind command sending failed";
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }
                            _autoEditMode = VtrAutoEditMode.FullRewindWait;
                            // The 2 s pause gives the deck time to leave the stopped state, so
                            // FullRewindWait does not see the old stop status at once.
                            Thread.Sleep(2000);
                            break;
                        case VtrAutoEditMode.FullRewindWait:
                            // Waits with no time limit until the deck is stopped and not
                            // rewinding; only Close or an abort ends this wait otherwise.
                            if (!IsStop || IsRewind)
                            {
                                Thread.Sleep(Sony.WaitAnswerTimeout);
                                break;
                            }
                            // A full import skips cueing and goes straight to Play from the
                            // rewound position.
                            _autoEditMode = VtrAutoEditMode.FillScreen;
                            break;
                        case VtrAutoEditMode.Preroll:
                            // The job's in point becomes the mark in. A null TimeCode here makes
                            // IsIn false and ends the attempt.
                            InDataSense = JobItem.TcIn;
                            if (!IsIn)
                            {
                                _autoEditError = "Mark In not set";
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            OutDataSense = JobItem.TcOut;
                            if (!IsOut)
                            {
                                _autoEditError = "Mark Out not set";
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            // The mark in must be greater than the preroll timecode; an equal or
                            // smaller value ends the attempt before anything is sent.
                            if (JobItem.TcIn <= PreRoll)
                            {
                                _autoEditError = "Invalid MarkIn or PreRoll";
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            // TimeCode.GetDuration of the mark in and the preroll gives the cue
                            // point. It is sent as the four BCD bytes CueUpWithData requires.
                            TimeCode TCSense = TimeCode.GetDuration(JobItem.TcIn, PreRoll);

                            //do preroll
                            if (!SendCommand(Command2.CueUpWithData, ToBCDByteArray(TCSense)))
                            {
                                _autoEditError = "PreRoll command sending failed";
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }
                            _autoEditMode = VtrAutoEditMode.PrerollStart;
                            Thread.Sleep(SendRate);
                            break;
                        case VtrAutoEditMode.PrerollStart:
                            // Waits with no time limit for the status to show preroll or cue up.
                            if (IsPrerollOrCueUp)
                            {
                                _autoEditMode = VtrAutoEditMode.Prerolling;
                            }
                            else
                            {
                                Thread.Sleep(SendRate);
                            }
                            break;
                        case VtrAutoEditMode.Prerolling:
                            // Once cueing has started, a status showing neither cue up complete
                            // nor preroll or cue up means the cue stopped, which ends the attempt.
                            if (!IsCueUpComplete)
                            {
                                if (!IsPrerollOrCueUp)
                                {
                                    _autoEditError = "Cueing failed";
                                    CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                    isTerminated = true;
                                    break;
                                }
                                Thread.Sleep(SendRate);
                            }
                            else
                            {
                                // Cued auto edits and rewound full imports both continue at
                                // FillScreen.
                                _autoEditMode = VtrAutoEditMode.FillScreen; 
                            }
                            break;
                        case VtrAutoEditMode.FillScreen:
                            //do play
                            if (!SendCommand(Command2.Play))
                            {
                                _autoEditError = "Play command sending failed";
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            // A limit of 60 polls at SendRate each gives Play at least about 3 s
                            // to show in the status.
                            _autoEditMode = VtrAutoEditMode.FillScreenStart;

                            timeLog = 0;
                            timeOut = 60;
                            break;
                        case VtrAutoEditMode.FillScreenStart:
                            if (!IsPlay)
                            {
                                timeLog++;
                                if (timeLog > timeOut)
                                {
                                    _autoEditError = "Play failed";
                                    CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                    isTerminated = true;
                                    break;
                                }
                                Thread.Sleep(SendRate);
                            }
                            else
                            {
                                _autoEditMode = VtrAutoEditMode.FillScreenWaitLocked;
                                // The preroll becomes a poll budget: its time since 1970-01-01 in
                                // milliseconds divided by SendRate. If ToDateTime yields
                                // 1970-01-01 00:00:05, that is 5000 / 50 = 100 polls, at least 5
                                // s.
                                DateTime tdate = PreRoll.ToDateTime();
                                var dateDiff  = tdate - (new DateTime(1970, 1, 1));
                                timeOut = (double)(dateDiff.TotalMilliseconds / SendRate);
                                timeLog = 0;
                            }
                            break;
                        case VtrAutoEditMode.FillScreenWaitLocked:
                            // The deck must report locked within that budget, otherwise the
                            // attempt fails.
                            if (!IsLocked)
                            {
                                timeLog++;
                                if (timeLog > timeOut)
                                {
                                    _autoEditError = "(Play)Lock failed";
                                    CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                    isTerminated = true;
                                    break;
                                }
                                Thread.Sleep(SendRate);
                            }
                            else
                            {
                                // A full import reads its in point from the status polling client
                                // at the moment of lock and continues in InSense. An auto edit
                                // goes on to Locked.
                                if (JobItem.Job == JobType.FullImport)
                                {
                                    JobItem.TcIn = StatusPollingClient.GetSDTITcIn();
                                    InDataSense = JobItem.TcIn;
                                    _autoEditMode = VtrAutoEditMode.InSense;
                                }
                                else
                                    _autoEditMode = VtrAutoEditMode.Locked;
                                timeLog = 0;
                            }
                            break;
                        case VtrAutoEditMode.Locked:
                            // At lock, the current timecode must not yet be past the mark in. If
                            // it is, the attempt ends with an error that this step does not log.
                            if (InDataSense >= TimeCode)
                            {
                                //Call Recorder Thead to request the timecode offset of the vtr
                                Thread Job = new System.Threading.Thread(new ParameterizedThreadStart(Recorder.GetTimeCodeDelta), 1024 * 10);
                                // A background thread asks the recorder for the timecode delta
                                // while play continues. Locked_OutReached later requires
                                // Recorder.IsTimecodeDeltaReceived.
                                Job.Name = "Get TimeCode Delta";
                                Job.IsBackground = true;
                                Job.Start(this);
                                _autoEditMode = VtrAutoEditMode.Locked_InReached;
                            }
                            else
                            {
                                _autoEditError = "Preroll failed";
                                isTerminated = true;
                            }
                            break;
                        case VtrAutoEditMode.Locked_InReached:
                            // Until the current timecode passes the mark out, the loop keeps
                            // polling while the deck plays. A stop before that point ends the
                            // attempt.
                            if (OutDataSense >= TimeCode)
                            {
                                if (!IsPlay)
                                {
                                    _autoEditError = "MarkOut not reached";
                                    CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                    isTerminated = true;
                                }
                                else
                                {
                                    Thread.Sleep(SendRate);
                                }
                            }
                            else
                            {
                                // A failed Stop is only logged, and the state still moves on.
                                if (!SendCommand(Command2.Stop))
                                {
                                    _autoEditError = "Stop command sending failed";
                                    CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                }

                                _autoEditMode = VtrAutoEditMode.Locked_OutReached;
                            }
                            break;
                        case VtrAutoEditMode.InSense:
                            // While the deck runs with a known length, it is stopped once the
                            // status polling timecode reaches in point plus length. Without a
                            // length it runs until it stops on its own.
                            if (!IsStop)
                            {
                                if (sdiDuration != TimeCode.Empty)
                                {
                                    if ((TimeCode)StatusPollingClient.GetSDTITcIn() >= (JobItem.TcIn + sdiDuration))
                                    {
                                        // Stop is queued again on every poll past the end until
                                        // the deck reports stopped.
                                        if (!SendCommand(Command2.Stop))
                                        {
                                            _autoEditError = "Stop command sending failed";
                                            CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                        }
                                    }
                                }
                                Thread.Sleep(Sony.SendRate);
                            }
                            else
                            {
                                //marqueur de fin programme SDTI non disponible
                                if (sdiDuration == TimeCode.Empty)
                                {
                                    // Without a length, the out point is the status polling
                                    // timecode at the poll where the deck was seen stopped.
                                    JobItem.TcOut = StatusPollingClient.GetSDTITcIn();
                                    OutDataSense = JobItem.TcOut;
                                }
                                else
                                {
                                    // With a length, the out point is the in point plus that
                                    // length, independent of where the deck actually stopped.
                                    JobItem.TcOut = JobItem.TcIn + sdiDuration;
                                    OutDataSense = JobItem.TcOut;
                                }
                                _autoEditMode = VtrAutoEditMode.MakeClip;
                            }
                            break;
                        case VtrAutoEditMode.Locked_OutReached:
                            // The delta request started in Locked must have completed by now. Full
                            // imports go from InSense to MakeClip without this check.
                            if (!Recorder.IsTimecodeDeltaReceived)
                            {
                                _autoEditError = "Recorder timecode delta not received";
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            _autoEditMode = VtrAutoEditMode.MakeClip;
                            break;
                        case VtrAutoEditMode.MakeClip:
                            // Waits 2 s before asking the clip manager to build the clip.
                            Thread.Sleep(2000);
                            // A failed MakeClip reports Warning with the clip manager's error
                            // text. RetryAutoEdit does not retry Warning.
                            if (!_clipManager.MakeClip(this))
                            {
                                _autoEditError = _clipManager.Error;
                                status = VtrBatchStatus.Warning;
                                CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: MakeClip " + _autoEditError);
                                isTerminated = true;
                                break;
                            }

                            // Complete is set now, but it can still become Timeout below or
                            // Warning after the loop.
                            status = VtrBatchStatus.Complete;
                            timeLog = 0;
                            // Allows up to 200 polls of at least SendRate each, 10 s or more, for
                            // the job item to report IsMakeClipDone.
                            timeOut = 200;
                            _autoEditMode = VtrAutoEditMode.MakeClipDone;
                            break;
                        case VtrAutoEditMode.MakeClipDone:
                            if (!_jobItem.IsMakeClipDone)
                            {
                                timeLog++;

                                if (timeLog > timeOut)
                                {
                                    _autoEditError = "MakeClip notify timeout";
                                    CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: " + _autoEditError);
                                    status = VtrBatchStatus.Timeout;
                                    isTerminated = true;
                                    break;
                                }

                                Thread.Sleep(SendRate);
                            }
                            else
                            {
                                _autoEditMode = VtrAutoEditMode.Complete;

                            }
                            break;
                        case VtrAutoEditMode.Complete:
                            isTerminated = true;
                            break;
                        default:
                            // An unknown step is logged on every pass; the loop then ends only
                            // through Close or an abort.
                            CLog.Log.AddError(LogSource, "Sony::InternalAutoEdit: unexpected status = 0x" + _autoEditMode.ToString("X2"));
                            break;
                    }
                }

                // An abort replaces any result set so far with Aborted.
                if (_isAbort)
                {
                    CLog.Log.AddLog(LogSource, "Sony::InternalAutoEdit: aborted by user");
                    //If in batch mod not reset isAbort here
                    if (batchMode == false)
                    {
                        _isAbort = false;
                    }
                    status = VtrBatchStatus.Aborted;
                }

                // Whatever the outcome, a Stop is queued if the last status does not show stopped,
                // so the deck does not keep running after the attempt.
                if (!IsStop)
                {
                    SendCommand(Command2.Stop);
                }

                //If phase MakeClip fail (ClipID = -1) & there s an error string
                //It means the MakeClip has started but an error has occured
                if ((status == VtrBatchStatus.Complete) && (_jobItem.ClipID == -1) && (_jobItem.Error.Length > 0))
                {
                    //It will be saved as Warning
                    status = VtrBatchStatus.Warning;
                    //the log table will receive avspmanager error
                    _autoEditError = "MakeClip failed. " + _jobItem.Error;
                }

                // The job list id goes to JobFinished only in batch mode; single jobs report 0.
                int id = batchMode ? _jobList.JobListId : 0;
                
                // Every attempt that reaches this point reports its result, including ones
                // RetryAutoEdit will try again.
                Recorder.JobFinished(status, id, JobItem.JobItemId, JobItem.AvspTicket, JobItem.ClipID, _autoEditError,JobItem.Job);
                
                // Leaves AutoEditMode at Init, so readers see no step in progress between
                // attempts.
                _autoEditMode = VtrAutoEditMode.Init;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
                // Any exception yields Error, which RetryAutoEdit retries. JobFinished is skipped
                // when the exception comes before it.
                status = VtrBatchStatus.Error;
            }
            return status;
        }
        /// <summary>
        /// Initialize important variables
        /// </summary>
        /// <returns>false on error</returns>
        private bool InitVars()
        {
            // Both requests are only queued. Their answers fill the device type, video mode and
            // preroll through the decode thread some send cycles later.
            try
            {
                //send device type
                if (!SendCommand(Command2.DeviceType))
                {
                    CLog.Log.AddError(LogSource, "Sony::InitVars: cannot send DeviceType command");
                    return false;
                }

                //send preroll time sense
                if (!SendCommand(Command2.PreRollTimeSense))
                {
                    CLog.Log.AddError(LogSource, "Sony::InitVars: cannot send PreRollTimeSense command");
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
                return false;
            }
        }

        /// <summary>
        /// Open the communication with the vtr
        /// </summary>
        /// <returns>false on error</returns>
        public bool Open()
        {
            try
            {
                // Reads the settings stored by Init; without them this throws, and the catch makes
                // Open return false.
                CLog.Log.AddLog(LogSource, string.Format("Opening {0} {1} {2}", _serialSettings.SerialType, _serialSettings.PortNb, _serialSettings.BaudRate));

                // A new port object is made on each call, and its OnData handler feeds _inQueue.
                _serialPort = new TorbetorSerialPort();
                _serialPort.OnData += new TorbetorSerialPort.OnDataDelegate(_serialPort_DataReceived);
                
                // If the port fails to open, no thread is started.
                if (!_serialPort.OpenPort(_serialSettings))
                {
                    return false;
                }

                //decode
                _decodeThread = new Thread(TryDecodeCommandProc, 1024 * 10);
                // Both worker threads get a 10 KB stack and run as background threads, so they do
                // not keep the process alive.
                _decodeThread.Priority = ThreadPriority.Highest;
                _decodeThread.IsBackground = true;
                _decodeThread.Name = "Sony Decode";
                // The decode thread starts before the send thread, so the first answer already has
                // a reader.
                _decodeThread.Start();

                //send
                _sendThread = new Thread(SendProc, 1024 * 10);
                _sendThread.Priority = ThreadPriority.Highest;
                _sendThread.IsBackground = true;
                _sendThread.Name = "Sony Send";
                _sendThread.Start();

                // InitVars runs after the send thread is up, since its commands reach the port
                // only through that thread's queue.
                if (!InitVars())
                {
                    return false;
                }

                if (_serialPort.IsOpen)
                {
                    CLog.Log.AddLog(LogSource, "Vtr communication opened " + ToString());
                }
                // The result is the port's own open state at this point.
                return _serialPort.IsOpen;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
            }

            return false;
        }
        /// <summary>
        /// loop to send commands
        /// </summary>
        private void SendProc()
        {
            try
            {
                CLog.Log.AddLog(LogSource, "SendProc started " + ToString());

                // Keeps its value between passes. When no command is queued in the Command step,
                // the buffer from the previous step, the current time request, is written again.
                byte[] data = null;
                // Counts visits to the Command step, which happen once every three sends.
                uint commandCounter = 0;

                while (_mustRun)
                {
                    #region _sendStatus

                    switch (_sendStatus)
                    {
                        case SendStatus.Command:
                            //if there is a command waiting, send it
                            lock (((ICollection)_commands).SyncRoot)
                            {
                                // At most one queued command is taken per cycle, so a burst of
                                // SendCommand calls is spread over several three-send cycles.
                                if (_commands.Count > 0)
                                {
                                    data = _commands.Dequeue();
                                }
                            }
                            // A delta request starts on every _sentCountBeforeGetDelta + 1 visits:
                            // with the default of 30, after 31 visits or about 93 sends. If the
                            // previous delta has not arrived, IsVitcLtcValid is cleared first.
                            if (++commandCounter > _sentCountBeforeGetDelta)
                            {
                                commandCounter = 0;
                                if (Recorder != null && !Recorder.IsTimecodeDeltaReceived)
                                    Recorder.IsVitcLtcValid = false;
                                if (Recorder != null)
                                {
                                    Thread Job = new System.Threading.Thread(new ParameterizedThreadStart(Recorder.GetTimeCodeDelta), 1024 * 10);
                                    Job.Name = "Get TimeCode Delta";
                                    Job.IsBackground = true;
                                    Job.Start(this);
                                }
                            }
                            _sendStatus = SendStatus.Status;
                            break;
                        case SendStatus.Status:
                            // Status and current time are requested on every cycle whether or not
                            // commands are queued, which keeps the status properties and TimeCode
                            // current.
                            data = BuildCommand(Command2.StatusSense, null);
                            _sendStatus = SendStatus.TimeCode;
                            break;
                        case SendStatus.TimeCode:
                            data = BuildCommand(Command2.CurrentTimeSense, null);
                            _sendStatus = SendStatus.Command;
                            break;
                        default:
                            // An unexpected step is logged, and the cycle restarts at Status.
                            CLog.Log.AddError(LogSource, "SendProc: invalid send status" + ((int)_sendStatus).ToString("X2"));
                            _sendStatus = SendStatus.Status;
                            break;
                    }

                    #endregion

                    #region Send
                    // Reset before writing, so only a frame completed after this write counts as
                    // its answer.
                    _waitAnswer.Reset();
                    if (!Write(data))
                    {
                        CLog.Log.AddError(LogSource, "SendProc: write error");
                    }

                    //wait for the answer
                    if (_waitAnswer.WaitOne(WaitAnswerTimeout, false))
                    {
                        // A complete frame within WaitAnswerTimeout after a timeout marks the link
                        // as back. If the device type was never learned, the initial requests are
                        // queued again.
                        if (_readTimeOut)
                        {
                            _readTimeOut = false;

                            if (OnVtrLinkOKChanged != null)
                            {
                                OnVtrLinkOKChanged(this, null);
                            }
                            if (_vtrDevice.DeviceType.Value == VtrDeviceType.Unknown)
                            {
                                InitVars();
                            }
                        }
                    }
                    else
                    {
                        // Only the first missed answer raises the event; later misses leave the
                        // flag set and stay silent.
                        if (!_readTimeOut)
                        {
                            _readTimeOut = true;

                            if (OnVtrLinkOKChanged != null)
                            {
                                OnVtrLinkOKChanged(this, null);
                            }
                        }
                    }

                    // Close clears the flag and sets _waitAnswer, so the thread exits here without
                    // the final sleep.
                    if (!_mustRun)
                    {
                        break;
                    }

                    //wait SendRate ms before sending new command
                    Thread.Sleep(SendRate);
                    
                    #endregion
                }

                CLog.Log.AddLog(LogSource, "SendProc graceful shutdown " + ToString());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
            }
        }
        /// <summary>
        /// serial port delegate, call when data is received
        /// </summary>
        /// <param name="data">data received</param>
        private void _serialPort_DataReceived(byte[] data)
        {
            try
            {
                // Runs on the serial port's callback and only queues the chunk and signals, so
                // parsing stays on the decode thread.
                lock (((ICollection)_inQueue).SyncRoot)
                {
                    _inQueue.Enqueue(data);
                }

                _dataReceived.Set();
            }
            catch (Exception ew)
            {
                CLog.Log.AddException(LogSource, ew);
            }
        }
        /// <summary>
        /// thread who decode commands and process them
        /// </summary>
        private void TryDecodeCommandProc()
        {
            try
            {
                CLog.Log.AddLog(LogSource, "TryDecodeCommandProc started " + ToString());

                while (_mustRun)
                {
                    // Blocks until data arrives or Close signals.
                    _dataReceived.WaitOne();
                    if (!_mustRun)
                    {
                        break;
                    }

                    // The count is read without the lock. Only this thread dequeues, so a non-zero
                    // count stays valid until the dequeue below.
                    while (_inQueue.Count > 0)
                    {
                        byte[] data = null;
                        lock (((ICollection)_inQueue).SyncRoot)
                        {
                            data = _inQueue.Dequeue();
                        }

                        // Bytes are fed one at a time into the frame state machine, and its state
                        // carries over to the next chunk.
                        for (int i = 0; i < data.Length; i++)
                        {
                            #region _readStatus

                            switch (_readStatus)
                            {
                                case ReadStatus.Command1:
                                    _command1 = data[i];

                                    // A first byte of 0x74 gives 4 data bytes, while 0x20 gives
                                    // none.
                                    _dataCount = (byte)(_command1 & 0x0F);
                                    // Sized for this frame; with no data bytes it is an empty
                                    // array, which the later length checks treat as no data.
                                    _data = new byte[_dataCount];
                                    _readStatus = ReadStatus.Command2;
                                    _checkSum += _command1;

                                    break;
                                case ReadStatus.Command2:
                                    _command2 = data[i];
                                    _checkSum += _command2;

                                    // Frames without data go straight to the checksum byte.
                                    if (_dataCount > 0)
                                    {
                                        _readStatus = ReadStatus.Data;
                                    }
                                    else
                                    {
                                        _readStatus = ReadStatus.CheckSum;
                                    }

                                    break;
                                case ReadStatus.Data:
                                    _data[_index] = data[i];

                                    // Counted down before the byte is added to the sum. Reaching
                                    // zero sends the next byte to the checksum state.
                                    if (--_dataCount == 0)
                                    {
                                        _readStatus = ReadStatus.CheckSum;
                                    }

                                    _checkSum += _data[_index++];

                                    break;
                                case ReadStatus.CheckSum:
                                    // Any complete frame counts as an answer for SendProc, even
                                    // one whose checksum then fails.
                                    _waitAnswer.Set();
                                    byte sum = data[i];
                                    _readStatus = ReadStatus.CheckSum;

                                    SonyCommandEventArgs e;
                                    // The sum wraps at 256. Header bytes 0x61 and 0x0C with data
                                    // byte 0x01 sum to 0x6E, which the checksum byte must equal.
                                    if (_checkSum != sum)
                                    {
                                        CLog.Log.AddError(LogSource, string.Format("Sony::TryDecodeCommandProc: checksum error 0x{0} != 0x{1}", _checkSum.ToString("X2"), sum.ToString("X2")));
                                        e = new SonyCommandEventArgs(Command2.Undecodable);
                                    }
                                    else
                                    {
                                        e = new SonyCommandEventArgs(DecodeCommand(_command1, _command2));
                                    }

                                    // A bad checksum or an unknown header resets the parser and
                                    // skips the rest of this chunk. Decoding resumes at the first
                                    // byte of the next chunk.
                                    if (e.Command2 == Command2.Undecodable)
                                    {
                                        CLog.Log.AddError(LogSource, string.Format("Sony::TryDecodeCommandProc: DecodeCommand failed 0x{0} 0x{1}", _command1.ToString("X2"), _command2.ToString("X2")));

                                        _readStatus = ReadStatus.Command1;
                                        _index = 0;
                                        _checkSum = 0;
                                        i = data.Length;
                                        continue;
                                    }

                                    if (_data != null && _data.Length > 0)
                                    {
                                        e.SetData(_data);
                                    }
                                    // The first decoded frame other than Nak after a Nak period
                                    // marks the link good, raising OnVtrLinkOKChanged and logging
                                    // the ACK once.
                                    if (e.Command2 != Command2.Nak && _nak)
                                    {
                                        _nak = false;

                                        if (OnVtrLinkOKChanged != null)
                                        {
                                            OnVtrLinkOKChanged(this, null);
                                        }

                                        CLog.Log.AddLog(LogSource, "Vtr communication ACK " + ToString());
                                    }
                                    
                                    switch (e.Command2)
                                    {
                                        case Command2.Nak:
                                            // Only the change from good to Nak raises the event,
                                            // so repeated Naks are silent.
                                            if (!_nak)
                                            {
                                                _nak = true;

                                                if (OnVtrLinkOKChanged != null)
                                                {
                                                    OnVtrLinkOKChanged(this, null);
                                                }

                                                CLog.Log.AddLog(LogSource, "Vtr communication NACK " + ToString());
                                            }
                                            break;
                                        case Command2.StatusSenseAnswer:
                                            // VtrStatus parses the status bytes from offset 0.
                                            _status.SetStatus(_data, 0);
                                            break;
                                        case Command2.CurrentTimeSenseAnswer:
                                            // Unless the video mode is already PAL, bit 0x40 of
                                            // the first data byte sets NTSC when set and NTSC_NDF
                                            // when clear. ConvertTC masks this bit out of the
                                            // frame digits.
                                            if ((byte)_vtrDevice.VtrVideoMode != (byte)LSM_Video.LSM_VIDEO_PAL)
                                            {
                                                if ((_data[0] & 0x40) == 0x40)
                                                {
                                                    _vtrDevice.VtrVideoMode.Value = LSM_Video.LSM_VIDEO_NTSC;
                                                }
                                                else
                                                {
                                                    _vtrDevice.VtrVideoMode.Value = LSM_Video.LSM_VIDEO_NTSC_NDF;
                                                }
                                            }
                                            // Stored raw and converted only when TimeCode is read.
                                            Buffer.BlockCopy(_data, 0, _timeCode, 0, Sony.TimeCodeLength );
                                            break;
                                        case Command2.DeviceTypeAnswer:
                                            {
                                                // Both data bytes are logged before they are
                                                // interpreted.
                                                CLog.Log.AddLog(LogSource, string.Format("DeviceTypeAnswer: 0x{0} 0x{1}", _data[0].ToString("X2"), _data[1].ToString("X2")));

                                                
                                                //ref P7-17 - P7-23
                                                byte device = _data[0];
                                                // The first byte selects the family and the video
                                                // mode. The second selects the model from the table
                                                // that follows.
                                                switch (device)
                                                {
                                                    case 0x20:
                                                    case 0x21:

                                                        // byte.Parse of "20" in hex equals 0x20, so the even
                                                        // value of the pair sets NTSC and the odd one PAL.
                                                        if (_data[0] == byte.Parse("20", global::System.Globalization.NumberStyles.HexNumber))
                                                        {
                                                            _vtrDevice.VtrVideoMode.Value = LSM_Video.LSM_VIDEO_NTSC;
                                                        }
                                                        else if (_data[0] == byte.Parse("21", global::System.Globalization.NumberStyles.HexNumber))
                                                        {
                                                            _vtrDevice.VtrVideoMode.Value = LSM_Video.LSM_VIDEO_PAL;
                                                        }

                                                        // Second bytes missing from the table are logged and
                                                        // leave the device type as it was.
                                                        switch (_data[1])
                                                        {
                                                            //tape
                                                            #region tape
                                                            case 0x00: _vtrDevice.DeviceType.Value = VtrDeviceType.DigitalBetaCam_DVW_A500; break;
                                                            case 0x01: _vtrDevice.DeviceType.Value = VtrDeviceType.DigitalBetaCam_DVW_A500P; break;
                                                            case 0x02: _vtrDevice.DeviceType.Value = VtrDeviceType.Betacam_SX_DNW_A700P; break;
                                                            case 0x03: _vtrDevice.DeviceType.Value = VtrDeviceType.IMX_MXW1200P; break;
                                                            case 0x10: _vtrDevice.DeviceType.Value = VtrDeviceType.DigitalBetaCam_DVW_A500A; break;
                                                            case 0x18: _vtrDevice.DeviceType.Value = VtrDeviceType.SX_SRWA5; break;
                                                            case 0x20: _vtrDevice.DeviceType.Value = VtrDeviceType.IMX_MSW_R400P_K; break;
                                                            case 0x21: _vtrDevice.DeviceType.Value = VtrDeviceType.IMX_MSW_R400P_EU; break;
                                                            case 0x22: _vtrDevice.DeviceType.Value = VtrDeviceType.DigitalBetaCamP_DVW_500BH; break;
                                                            case 0x23: _vtrDevice.DeviceType.Value = VtrDeviceType.DigitalBetaCamP_DVW_500KH; break;
                                                            case 0x24: _vtrDevice.DeviceType.Value = VtrDeviceType.DigitalBetaCamP_DVW_500CH; break;
                                                            case 0x25: _vtrDevice.DeviceType.Value = VtrDeviceType.IMXP_MHW_S950P; break;
                                                            case 0x26: _vtrDevice.DeviceType.Value = VtrDeviceType.SXP_SRW_A8P; break;
                                                            case 0x29: _vtrDevice.DeviceType.Value = VtrDeviceType.IMX_MESUREMENT_UNIT; break;
                                                            case 0x2C: _vtrDevice.DeviceType.Value = VtrDeviceType.XDCAM_HD_422; break;
                                                            case 0x2D: _vtrDevice.DeviceType.Value = VtrDeviceType.XDCAMEX_HD; break;
                                                            case 0x2F: _vtrDevice.DeviceType.Value = VtrDeviceType.IMAGE_STORE; break;
                                                            case 0x30: _vtrDevice.DeviceType.Value = VtrDeviceType.HDCAM_SR; break;
                                                            case 0x45: _vtrDevice.DeviceType.Value = VtrDeviceType.Betacam_SX_DNW_A30_O; break;
                                                            case 0x46: _vtrDevice.DeviceType.Value = VtrDeviceType.Betacam_SX_DHW_A20_O; break;
                                                            case 0x47: _vtrDevice.DeviceType.Value = VtrDeviceType.Betacam_SX_DHW_A24_O; break;
                                                            //Hard Disk Recorder
                                                            case 0xA0: _vtrDevice.DeviceType.Value = VtrDeviceType.SRW_MAIN_UNIT; break;
                                                            case 0xA1: _vtrDevice.DeviceType.Value = VtrDeviceType.SRW_MONITOR_UNIT; break;
                                                            case 0xE0: _vtrDevice.DeviceType.Value = VtrDeviceType.ECVTR_AR100PK; break;
                                                            case 0xE1: _vtrDevice.DeviceType.Value = VtrDeviceType.ECVTR_AR1100K; break;
                                                            case 0xE2: _vtrDevice.DeviceType.Value = VtrDeviceType.ECVTR_AR100K; break;
                                                            case 0xE3: _vtrDevice.DeviceType.Value = VtrDeviceType.ECVTR_AR150PK; break;
                                                            case 0xE4: _vtrDevice.DeviceType.Value = VtrDeviceType.ECVTR_EX_UNDEF; break;
                                                            case 0xE5: _vtrDevice.DeviceType.Value = VtrDeviceType.ECVTR_AR150E; break;
                                                            default:
                                                                CLog.Log.AddError(LogSource, string.Format("Sony::TryDecodeCommandProc: DeviceTypeAnswer unexpected device {0} {1}", _data[0].ToString("X2"), _data[1].ToString("X2")));
                                                                break;
                                                            #endregion
                                                        }
                                                        break;
                                                    case 0xB0:
                                                    case 0xB1:
                                                        // Uses the same rule as the first family: the even
                                                        // value sets NTSC and the odd one PAL.
                                                        if (_data[0] == byte.Parse("B0", global::System.Globalization.NumberStyles.HexNumber))
                                                        {
                                                            _vtrDevice.VtrVideoMode.Value = LSM_Video.LSM_VIDEO_NTSC;
                                                        }
                                                        else if (_data[0] == byte.Parse("B1", global::System.Globalization.NumberStyles.HexNumber))
                                                        {
                                                            _vtrDevice.VtrVideoMode.Value = LSM_Video.LSM_VIDEO_PAL;
                                                        }

                                                        switch (_data[1])
                                                        {
                                                            //XDCAM
                                                            #region XDCAM
                                                            case 0x00: _vtrDevice.DeviceType.Value = VtrDeviceType.F01_XDCAM_A; break;
                                                            case 0x01: _vtrDevice.DeviceType.Value = VtrDeviceType.F01_XDCAM_B; break;
                                                            case 0x03: _vtrDevice.DeviceType.Value = VtrDeviceType.F01_2048; break;
                                                            case 0x10: _vtrDevice.DeviceType.Value = VtrDeviceType.F02_600; break;
                                                            case 0x11: _vtrDevice.DeviceType.Value = VtrDeviceType.F02_1800; break;
                                                            case 0x30: _vtrDevice.DeviceType.Value = VtrDeviceType.F03_2048_317; break;
                                                            case 0x14: _vtrDevice.DeviceType.Value = VtrDeviceType.F05_10000; break;
                                                            case 0x04: _vtrDevice.DeviceType.Value = VtrDeviceType.EXPRESSCARD; break;
                                                            case 0x49: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_1000400; break;
                                                            case 0x48: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_1000200; break;
                                                            case 0x45: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_200400; break;
                                                            case 0x4F: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_400800; break;
                                                            case 0x47: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_400400; break;
                                                            case 0x4E: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_2005400; break;
                                                            case 0x46: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_200200; break;
                                                            case 0x41: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_64064; break;
                                                            case 0x4B: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_20032; break;
                                                            case 0x4D: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_1000800; break;
                                                            case 0x4A: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_2000400; break;
                                                            case 0x4C: _vtrDevice.DeviceType.Value = VtrDeviceType.F100_2000800; break;
                                                            case 0x62: _vtrDevice.DeviceType.Value = VtrDeviceType.F200_1000F20032; break;
                                                            case 0x61: _vtrDevice.DeviceType.Value = VtrDeviceType.F200_1000F3; break;
                                                            case 0x60: _vtrDevice.DeviceType.Value = VtrDeviceType.F200_12800; break;
                                                            case 0x63: _vtrDevice.DeviceType.Value = VtrDeviceType.F200_8000128; break;
                                                            case 0x70: _vtrDevice.DeviceType.Value = VtrDeviceType.FP200_2000400UF50; break;
                                                            #endregion
                                                            default:
                                                                CLog.Log.AddError(LogSource, string.Format("Sony::TryDecodeCommandProc: DeviceTypeAnswer unexpected device {0} {1}", _data[0].ToString("X2"), _data[1].ToString("X2")));
                                                                break;
                                                        }
                                                        break;
                                                    default:
                                                        // For families not listed, the lowest bit of the
                                                        // first byte decides: even gives NTSC, odd gives
                                                        // PAL. The device type is not changed.
                                                        if ((_data[0] & 0x01) != 0x01)
                                                        {
                                                            _vtrDevice.VtrVideoMode.Value = LSM_Video.LSM_VIDEO_NTSC;
                                                        }
                                                        else
                                                        {
                                                            _vtrDevice.VtrVideoMode.Value = LSM_Video.LSM_VIDEO_PAL;
                                                        }
                                                        CLog.Log.AddLog(LogSource, string.Format("Sony::TryDecodeCommandProc: DeviceTypeAnswer unlisted device {0} {1}", _data[0].ToString("X2"), _data[1].ToString("X2")));
                                                        break;
                                                }
                                                CLog.Log.AddLog(LogSource, "Video mode is " + _vtrDevice.VtrVideoMode);
                                                break;
                                            }
                                        case Command2.PreRollTimeSenseAnswer:
                                            // Raw preroll bytes; PreRoll converts them on each
                                            // read with the current video mode.
                                            Buffer.BlockCopy(_data, 0, _preRoll, 0, Sony.TimeCodeLength);
                                            break;
                                        case Command2.InDataSenseAnswer:
                                            // Converted at once with the video mode known when the
                                            // frame arrives, unlike the raw current time and
                                            // preroll bytes.
                                            _inDataSense = ConvertTimeCode(_data);
                                            break;
                                        case Command2.OutDataSenseAnswer:
                                            _outDataSense = ConvertTimeCode(_data);
                                            break;
                                        case Command2.Ack:
                                            break;
                                        default:
                                            // Answers this class does not use itself are passed to
                                            // OnCommandReceived with their data, or logged when no
                                            // handler is attached.
                                            if (OnCommandReceived == null)
                                            {
                                                CLog.Log.AddError(LogSource, "Sony::TryDecodeCommandProc: OnCommandReceived not set");
                                            }
                                            else
                                            {
                                                if (_data != null && _data.Length > 0)
                                                {
                                                    e.SetData(_data);
                                                }
                                                OnCommandReceived(this, e);
                                            }
                                            break;
                                    }

                                    // Every handled frame returns the parser to the first header
                                    // byte with a zero sum and index.
                                    _readStatus = ReadStatus.Command1;
                                    _index = 0;
                                    _checkSum = 0;

                                    break;
                                default:
                                    // An unexpected parser state is logged, and the parser
                                    // restarts at the first header byte.
                                    CLog.Log.AddLog(LogSource, "Vtr communication opened " + ToString());
                                    CLog.Log.AddError(LogSource, "Sony::TryDecodeCommandProc: unexpected status" + ((int)_readStatus).ToString("X2"));

                                    _readStatus = ReadStatus.Command1;
                                    _index = 0;
                                    _checkSum = 0;

                                    break;
                            }

                            #endregion
                        }
                    }
                    // The event is reset only after the queue has been drained. Data that arrives
                    // between the drain and the reset sets the event again here, so it is picked
                    // up on the next pass.
                    _dataReceived.Reset();
                    lock (((ICollection)_inQueue).SyncRoot)
                    {
                        if (_inQueue.Count > 0)
                        {
                            _dataReceived.Set();
                        }
                    }
                }

                CLog.Log.AddLog(LogSource, "TryDecodeCommandProc graceful shutdown " + ToString());
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
            }
        }
        /// <summary>
        /// Close the communication with the vtr
        /// </summary>
        public void Close()
        {
            try
            {
                CLog.Log.AddLog(LogSource, "Closing" + ToString());

                // Gives the instance slot back, so another object may pass Init.
                if (_counted)
                {
                    _instances--;
                    _counted = false;
                }

                //signal the threads and close the port
                _mustRun = false;
                // Both events are set so that a decode thread blocked on data and a send thread
                // waiting for an answer wake up and see _mustRun false.
                _dataReceived.Set();
                _waitAnswer.Set();
                
                //wait the end of the threads
                if (_sendThread != null)
                {
                    // Each thread gets up to 1 s to finish, and the port is closed afterwards
                    // whether or not they did.
                    _sendThread.Join(1000);
                }
                if (_decodeThread != null)
                {
                    _decodeThread.Join(1000);
                }
                _serialPort.ClosePort();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
            }
        }
        private bool Write(byte[] data)
        {
            try
            {
                // A null or empty buffer, which BuildCommand returns on error, is refused without
                // touching the port.
                if (data == null || data.Length <= 0)
                {
                    CLog.Log.AddError(LogSource, "Sony::Write: invalid data");
                    return false;
                }

                // Exceptions from the port are logged and reported as false.
                _serialPort.WriteData(data, (uint)data.Length);

                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
            }

            return false;
        }
        /// <summary>
        /// Send a command to the vtr
        /// </summary>
        /// <param name="command">command sent</param>
        public bool SendCommand(Command2 command)
        {
            // Same as sending with no data, which only the commands without a data check accept.
            return SendCommand(command, null);
        }
        /// <summary>
        /// Send a command to the vtr
        /// </summary>
        /// <param name="command">command sent</param>
        /// <param name="data">data for the command</param>
        public bool SendCommand(Command2 command, byte[] data)
        {
            try
            {
                // Null means an unknown command or data of the wrong length, and then nothing is
                // queued.
                byte[] buffer = BuildCommand(command, data);
                if (buffer == null)
                {
                    return false;
                }

                // Only queued; SendProc writes it at its next Command step, so true does not mean
                // the deck received it.
                lock (((ICollection)_commands).SyncRoot)
                {
                    _commands.Enqueue(buffer);
                }

                return true;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);

                return false;
            }
        }
        /// <summary>
        /// Compute checksum for the command to send
        /// </summary>
        /// <param name="serialBuffer">buffer to compute checksum on</param>
        /// <returns>checksum</returns>
        private static byte ComputeCheckSum(byte[] serialBuffer)
        {
            // The sum of all bytes wraps at 256. BuildCommand passes buffers whose last byte is
            // still 0, so Play, 0x20 and 0x01, gives 0x21.
            byte checkSum = 0;
            try
            {
                foreach (byte i in serialBuffer)
                {
                    checkSum += i;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
            }

            return checkSum;
        }
        /// <summary>
        /// Build a command to send to the vtr
        /// </summary>
        /// <param name="command">command type</param>
        /// <param name="data">data of the command</param>
        /// <returns>null on error</returns>
        private static byte[] BuildCommand(Command2 command, byte[] data)
        {
            byte[] serialBuffer = null;
            byte checkSum = 0;
            try
            {
                // Every frame is the first header byte, the second header byte, any data, then one
                // checksum byte written into the slot that was 0.
                switch (command)
                {
                    case Command2.DeviceType:
                        // Frames without data use a first byte whose low nibble is 0, matching the
                        // decoder's rule that this nibble counts data bytes.
                        serialBuffer = new byte[] { 0x00, 0x11, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.Stop:
                        serialBuffer = new byte[] { 0x20, 0x00, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.Play:
                        serialBuffer = new byte[] { 0x20, 0x01, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.Rec:
                        serialBuffer = new byte[] { 0x20, 0x02, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.Eject:
                        serialBuffer = new byte[] { 0x20, 0x0F, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.FastFwd:
                        serialBuffer = new byte[] { 0x20, 0x10, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.Rewind:
                        serialBuffer = new byte[] { 0x20, 0x20, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.JogFwd:
                        // Exactly one data byte is required, and 0x21 announces it through its low
                        // nibble of 1.
                        if (data == null || data.Length != 1)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: JogFwd invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x21, 0x11, data[0], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.VarFwd:
                        if (data == null || data.Length != 1)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: VarFwd invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x21, 0x12, data[0], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.ShuttleFwd:
                        if (data == null || data.Length != 1)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: ShuttleFwd invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x21, 0x13, data[0], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.JogRev:
                        if (data == null || data.Length != 1)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: JogRev invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x21, 0x21, data[0], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.VarRev:
                        if (data == null || data.Length != 1)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: VarRev invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x21, 0x22, data[0], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.ShuttleRev:
                        if (data == null || data.Length != 1)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: ShuttleRev invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x21, 0x23, data[0], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.PreRoll:
                        serialBuffer = new byte[] { 0x20, 0x30, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.InDataPreset:
                        // Four data bytes are announced by the low nibble 4 of 0x44; they are the
                        // BCD layout ToBCDByteArray produces.
                        if (data == null || data.Length != 4)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: InDataPreset invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x44, 0x14, data[0], data[1], data[2], data[3], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.OutDataPreset:
                        if (data == null || data.Length != 4)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: OutDataPreset invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x44, 0x15, data[0], data[1], data[2], data[3], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.InDataReset:
                        serialBuffer = new byte[] { 0x40, 0x20, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.OutDataReset:
                        serialBuffer = new byte[] { 0x40, 0x21, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.CurrentTimeSense:
                        // 0x61 announces one data byte, the 0x01 that follows the second header
                        // byte.
                        serialBuffer = new byte[] { 0x61, 0x0C, 0x01, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.StatusSense:
                        // Same layout as the time request, with data byte 0x05.
                        serialBuffer = new byte[] { 0x61, 0x20, 0x05, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.PreRollTimeSense:
                        serialBuffer = new byte[] { 0x60, 0x31, 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.PreRollPreset:
                        if (data == null || data.Length != 4)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: PreRollPreset invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x44, 0x31, data[0], data[1], data[2], data[3], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    case Command2.CueUpWithData:
                        // Takes the four BCD bytes of a cue point, as the Preroll step of
                        // InternalAutoEdit passes from ToBCDByteArray.
                        if (data == null || data.Length != 4)
                        {
                            CLog.Log.AddError(LogSource, "BuildCommand: CueUpWithData invalid data");
                            break;
                        }
                        serialBuffer = new byte[] { 0x24, 0x31, data[0], data[1], data[2], data[3], 0x00 };
                        checkSum = ComputeCheckSum(serialBuffer);
                        serialBuffer[serialBuffer.GetUpperBound(0)] = checkSum;
                        break;

                    default:
                        // Unknown commands return null after logging, and so do the cases above
                        // whose data check fails.
                        CLog.Log.AddError(LogSource, "BuildCommand: unknown Command2: " + command);
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
            }

            return serialBuffer;
        }
        /// <summary>
        /// Process the command decoded
        /// </summary>
        /// <param name="command1">first command</param>
        /// <param name="command2">second command</param>
        /// <returns>information about the command decoded</returns>
        private static Command2 DecodeCommand(byte command1, byte command2)
        {
            Command2 returnValue = Command2.Undecodable;
            try
            {
                // The high nibble of the first byte chooses the answer group; the low nibble is
                // the data count the parser has already used.
                switch ((Command1)(command1 & 0xF0))
                {
                    case Command1.SystemControlReturn:
                        switch (command2)
                        {
                            case 0x01: returnValue = Command2.Ack; break;
                            case 0x11: returnValue = Command2.DeviceTypeAnswer; break;
                            case 0x12: returnValue = Command2.Nak; break;
                            default:
                                CLog.Log.AddError(LogSource, "DecodeCommand: unknown SystemControlReturn command: 0x" + command2.ToString("X2"));
                                break;
                        }
                        break;

                    case Command1.SenseReturn:
                        switch (command2)
                        {
                            // Both 0x04 and 0x14 are treated as current time answers.
                            case 0x04: returnValue = Command2.CurrentTimeSenseAnswer; break;
                            case 0x10: returnValue = Command2.InDataSenseAnswer; break;
                            case 0x11: returnValue = Command2.OutDataSenseAnswer; break;
                            case 0x20: returnValue = Command2.StatusSenseAnswer; break;
                            case 0x31: returnValue = Command2.PreRollTimeSenseAnswer; break;
                            case 0x14: returnValue = Command2.CurrentTimeSenseAnswer; break;
                            default:
                                CLog.Log.AddError(LogSource, "DecodeCommand: unknown SenseReturn command: 0x" + command2.ToString("X2"));
                                break;
                        }
                        break;
                    default:
                        // Any other group yields Undecodable, which makes the parser discard the
                        // rest of the chunk.
                        CLog.Log.AddError(LogSource, "DecodeCommand: unknown command: 0x" + command1.ToString("X2"));
                        break;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
            }
            return returnValue;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get/Set the configuration error
        /// </summary>
        public string ConfigError
        {
            get { return _configError; }
            set { _configError = value; }
        }
        /// <summary>
        /// Contains list of item to import
        /// </summary>
        public IJobList JobList
        {
            get { return _jobList; }
            set { _jobList = value; }
        }
        /// <summary>
        /// Get/set AutoEdit parameter for process current item
        /// </summary>
        public IJobItem JobItem
        {
            get { return _jobItem; }
            set { _jobItem = value; }
        }
        /// <summary>
        /// Get/set the abort flag used in batch mode
        /// </summary>
        public bool IsAbort
        {
            // Read by the autoedit and batch loops without locking; setting it ends the running
            // attempt at its next step.
            get { return _isAbort; }
            set { _isAbort = value; }
        }
        /// <summary>
        /// Get/set the continue flag used in batch mode
        /// </summary>
        public bool Continue
        {
            // Ends the tape change wait in BatchDigitize at its next 5 s check.
            get { return _continue; }
            set { _continue = value; }
        }
        /// <summary>
        /// Get the status of the vtr
        /// </summary>
        public VtrStatus Status
        {
            get { return _status; }
        }
        /// <summary>
        /// used to set the clip manager object to use
        /// </summary>
        public IClipManager ClipManager
        {
            // Write-only; InternalAutoEdit fails in its Init step while it is unset.
            set { _clipManager = value; }
        }
        /// <summary>
        /// Get the name of the vtr
        /// </summary>
        public string VtrName
        {
            get { return _vtrName; }
        }
        /// <summary>
        /// Get the communication port name being used by the vtr object
        /// </summary>
        public string ComPort
        {
            get
            {
                // Turns the zero-based port number back into the name form Init accepts: PortNb 2
                // with COM gives "COM3".
                switch (_serialSettings.SerialType)
                {
                    case SerialType.COM:
                        return "COM" + (_serialSettings.PortNb + 1).ToString();
                    case SerialType.USB:
                        return "USB" + (_serialSettings.PortNb + 1).ToString();
                    default:
                        return "Unknown";
                }
            }
        }
        /// <summary>
        /// Define the recorder object to use with the vtr
        /// </summary>
        public IRecorder Recorder
        {
            get { return _recorder; }
            set { _recorder = value; }
        }
        /// <summary>
        /// Get an AutoEdit error string
        /// </summary>
        public string AutoEditError
        {
            get { return _autoEditError; }
        }
        /// <summary>
        /// Get the current running mode
        /// </summary>
        public VtrRunningMode RunningMode
        {
            get { return _runningMode; }
        }
        /// <summary>
        /// Get the current autoEdit mode
        /// </summary>
        public VtrAutoEditMode AutoEditMode
        {
            get { return _autoEditMode; }
        }
        /// <summary>
        /// Get the vtr device information
        /// </summary>
        public VtrDevice VtrDevice
        {
            get { return _vtrDevice; }
        }
        /// <summary>
        /// Get read time out
        /// </summary>
        public bool ReadTimeOut
        {
            get { return _readTimeOut; }
        }
        /// <summary>
        /// Get the vtr link status
        /// </summary>
        public bool IsVtrLinkOk
        {
            // True only when the last frame was not a Nak and the last send got an answer in time.
            // It stays false after Open until a first frame decodes.
            get { return (!_nak) && (!_readTimeOut); }
        }
        //Get the vtr communication port id
        public byte VtrId
        {
            get { return _vtrId; }
        }
        //Get the baud rate at which the vtr is communicating
        public uint BaudRate
        {
            get { return _serialSettings.BaudRate; }
        }
        /// <summary>
        /// Get if the comminucation with the vtr is open
        /// </summary>
        public bool IsOpen
        {
            get
            {
                // False before Open, since no port object exists yet.
                if (_serialPort == null)
                {
                    return false;
                }
                return _serialPort.IsOpen;
            }
        }
        #region Status
        /// <summary>
        /// Get local mode status
        /// </summary>
        public bool IsLocal
        {
            get { return _status.IsLocal; }
        }
        /// <summary>
        /// Get cassette out status
        /// </summary>
        public bool IsCassetteOut
        {
            get { return _status.IsCassetteOut; }
        }
        /// <summary>
        /// Get reference video missing status
        /// </summary>
        public bool IsReferenceVideoMissing
        {
            get { return _status.IsReferenceVideoMissing; }
        }
        /// <summary>
        /// Get hard error status
        /// </summary>
        public bool IsHardError
        {
            get { return _status.IsHardError; }
        }
        /// <summary>
        /// Get no_CTRL status
        /// </summary>
        public bool IsNoCtrl
        {
            get { return _status.IsNoCtrl; }
        }
        /// <summary>
        /// Get edit mode status
        /// </summary>
        public bool IsEditMode
        {
            get { return _status.IsEditMode; }
        }
        /// <summary>
        /// Get cue up complete status
        /// </summary>
        public bool IsCueUpComplete
        {
            get { return _status.IsCueUpComplete; }
        }
        /// <summary>
        /// Get play status
        /// </summary>
        public bool IsPlay
        {
            get { return _status.IsPlay; }
        }
        /// <summary>
        /// Get preroll or cue up status
        /// </summary>
        public bool IsPrerollOrCueUp
        {
            get { return _status.IsPrerollOrCueUp; }
        }
        /// <summary>
        /// Get search mode status
        /// </summary>
        public bool IsSearch
        {
            get { return _status.IsSearch; }
        }
        /// <summary>
        /// Get stop status
        /// </summary>
        public bool IsStop
        {
            get { return _status.IsStop; }
        }
        /// <summary>
        /// Get fast forward status
        /// </summary>
        public bool IsFastForward
        {
            get { return _status.IsFastForward; }
        }
        /// <summary>
        /// Get rewind mode status
        /// </summary>
        public bool IsRewind
        {
            get { return _status.IsRewind; }
        }
        /// <summary>
        /// Get standby status
        /// </summary>
        public bool IsStandByOn
        {
            get { return _status.IsStandByOn; }
        }
        /// <summary>
        /// Get still status
        /// </summary>
        public bool IsStill
        {
            get { return _status.IsStill; }
        }
        /// <summary>
        /// Get if in and out has been set
        /// </summary>
        public bool IsInOut
        {
            // True only when both the mark in and the mark out are non-null.
            get { return IsIn && IsOut; }
        }
        /// <summary>
        /// Get if in has been set
        /// </summary>
        public bool IsIn
        {
            // Depends on IsNull of the stored TimeCode, which the state machine sets from the job
            // item and the decoder from InDataSenseAnswer.
            get { return !_inDataSense.IsNull; }
        }
        /// <summary>
        /// Get if out has been set
        /// </summary>
        public bool IsOut
        {
            get { return !_outDataSense.IsNull; }
        }
        /// <summary>
        /// Get locked status
        /// </summary>
        public bool IsLocked
        {
            get { return _status.IsLocked; }
        }
        #endregion
        #region Status Timecode
        /// <summary>
        /// Get the current timecode of the tape
        /// </summary>
        public TimeCode TimeCode
        {
            get
            {
                try
                {
                    // Converted on every read from the raw bytes with the current video mode.
                    // ConvertTC returns null if its own conversion throws.
                    return ConvertTC(_timeCode, (byte)_vtrDevice.VtrVideoMode);
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(LogSource, e);
                    return new TimeCode();
                }
            }
        }
        /// <summary>
        /// Get the current preroll timecode of the vtr
        /// </summary>
        public TimeCode PreRoll
        {
            get
            {
                try
                {
                    // Same on-read conversion for the preroll bytes. The Preroll and
                    // FillScreenStart steps of InternalAutoEdit read it.
                    return ConvertTC(_preRoll, (byte)_vtrDevice.VtrVideoMode);
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(LogSource, e);
                    return new TimeCode();
                }
            }
        }
        /// <summary>
        /// Get/Set the value of in timecode
        /// </summary>
        public TimeCode InDataSense
        {
            get { return _inDataSense; }
            set { _inDataSense = value; }
        }
        /// <summary>
        /// Get/Set the value of out timecode
        /// </summary>
        public TimeCode OutDataSense
        {
            get { return _outDataSense; }
            set { _outDataSense = value; }
        }
        /// <summary>
        /// Get/Set the user ID of the one locking the tape
        /// </summary>
        public int LockUserID
        {
            get { return _lockUserID; }
            set { _lockUserID = value; }
        }
        #endregion
        #endregion

        #region Static
        /// <summary>
        /// Converts timecode from bytes to a TimeCode object
        /// </summary>
        /// <param name="data">byte array with the timecode</param>
        /// <returns>null on error</returns>
        private TimeCode ConvertTimeCode(byte[] data)
        {
            try
            {
                // Uses the video mode current at the time of the call.
                return ConvertTC(data, (byte)_vtrDevice.VtrVideoMode);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
                return new TimeCode();
            }
        }
        /// <summary>
        /// static function to convert a timecode in data to a TimeCode object
        /// </summary>
        /// <param name="tc">timecode data</param>
        /// <param name="_VideoFormat">video format to use</param>
        /// <returns>a null object on error</returns>
        private static TimeCode ConvertTC(byte[] tc, byte _VideoFormat)
        {
            TimeCode TCtemp = null;
            try
            {
                // Each byte holds two BCD digits with the units in the low nibble: byte 3 is
                // hours, 2 minutes, 1 seconds and 0 frames. Bytes 0x12, 0x45, 0x59, 0x23 at
                // indexes 0 to 3 give 23:59:45 and frame 12, set on 1970-01-01.
                TCtemp = new TimeCode(
                    new DateTime(
                        1970, 1, 1,
                        (((tc[3] & 0x30) >> 4) * 10) + (tc[3] & 0x0F),
                        (((tc[2] & 0x70) >> 4) * 10) + (tc[2] & 0x0F),
                        (((tc[1] & 0x70) >> 4) * 10) + (tc[1] & 0x0F)
                    ),
                    (uint)((((0x30 & tc[0]) >> 4) * 10) + (tc[0] & 0x0F)),
                    false,
                    _VideoFormat,
                    RenlaNix.CIPRemoteConstants.TC_TYPE.TIMECODE_TYPE_SYS
                );
            }
            catch (Exception e)
            {
                // A digit pair out of range, such as an hour of 24 or more, makes DateTime throw.
                // The error is logged and null returned.
                CLog.Log.AddException(LogSource, e);
            }
            return TCtemp;
        }
        public override string ToString()
        {
            // Used in log lines; it reads ComPort, so it needs the settings stored by Init.
            return string.Format("Sony: {0}, id = {1}, Com = {2}, IsOpen = {3}", _vtrName, _vtrId.ToString(), ComPort, IsOpen);
        }
        /// <summary>
        /// function use to convert timecode in a bcd array
        /// </summary>
        /// <param name="timecode">Timecode object to convert</param>
        /// <returns>a null object on error</returns>
        public static byte[] ToBCDByteArray(TimeCode timecode)
        {
            byte[] bytes = null;

            try
            {
                // Reverse of ConvertTC, putting tens in the high nibble and units in the low one,
                // frames first. 12:34:56 with frame 12 gives 0x12, 0x56, 0x34, 0x12.
                bytes = new byte[4];
                bytes[0] = (byte)(((timecode.Frame / 10) << 4) + timecode.Frame % 10);
                bytes[1] = (byte)(((timecode.Second / 10) << 4) + timecode.Second % 10);
                bytes[2] = (byte)(((timecode.Minute / 10) << 4) + timecode.Minute % 10);
                bytes[3] = (byte)(((timecode.Hour / 10) << 4) + timecode.Hour % 10);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(LogSource, e);
            }

            return bytes;
        }
        #endregion
    }
}
