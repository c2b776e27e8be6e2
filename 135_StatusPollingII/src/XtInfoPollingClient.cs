/*
 * Holds the polled and derived state for one machine identified by IdMachine: player, recorder,
 * VTR, multicam, GPI and timeline info objects, the last LTC, and per-player arrays of calculated
 * values, last trains and snap-to-live records. The constructor creates every object and sizes the
 * per-player arrays from InfoPlayers.InfoPlayerList.Length and the recorder array from
 * InfoRecorders.InfoRecorderList.Length, so those lists fix the array sizes. Close disposes the
 * calculated-value objects and expects the constructor to have completed, since it walks every
 * array.
 */
using System;
using IpdDataObject;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace StatusPollingII
{
    public class XtInfoPollingClient
    {
        private static int s_LogType = 31;

        public InfoPlayerCalculcated TimeLineNowLineCalculcated;
        /// <summary>
        /// Indexed by player position, parallel to InfoPlayers.InfoPlayerList, as are
        /// aInfoPlayerCalculcated_RemainingTime, aLastTrain and aSnapToLiveInfo.
        /// </summary>
        public InfoPlayerCalculcated[] aInfoPlayerCalculcated;
        public InfoPlayerCalculcated[] aInfoPlayerCalculcated_RemainingTime;
        /// <summary>
        /// Indexed by recorder position, parallel to InfoRecorders.InfoRecorderList.
        /// </summary>
        public InfoRecorderCalculcated[] aInfoRecorderCalculcated;
        public IDLSMEx[] aLastTrain;
        public SnapToLiveInfo[] aSnapToLiveInfo;
        public uint IdMachine;
        public InfoPlayers InfoPlayers;
        public InfoRecorders InfoRecorders;
        public VtrInfos InfoVtrs;
        public ConfigMulticam ConfigMulticam;
        public IPDirectorZalneVels IPDirectorZalneVels;
        public InfoGPIIns InfoGpiIns;
        public InfoGPIOuts InfoGpiOuts;
        public TimeCode LTC;
        public DateTime lastReceivedIsAlive;
        public int CounterMasterTCInDoesNotChanged;

        public MulticamInformation MulticamInformation;
        public byte Prev_FreezeCnt;
        public uint Prev_LTC;
        public InfoTimeLine InfoTimeLine;
        public MulticamCapacity MulticamCapacity;
        public bool blnMustBeDelete;
        public DateTime lastReceivedLTC;

        public XtInfoPollingClient(uint _IdMachine, bool _CalculateInfo)
        {
            try
            {
                IdMachine = _IdMachine;
				// Starts two minutes in the past, so the LTC already reads as two minutes old
				// before any value is received.
				lastReceivedLTC = System.DateTime.Now.AddMinutes(-2);
                InfoPlayers = new InfoPlayers();
                InfoRecorders = new InfoRecorders();
                InfoVtrs = new VtrInfos((byte)5);
                ConfigMulticam = new ConfigMulticam();
                IPDirectorZalneVels = new IPDirectorZalneVels();
                InfoGpiIns = new InfoGPIIns();
                InfoGpiOuts = new InfoGPIOuts();
                LTC = new TimeCode();
                Prev_FreezeCnt = 0;
                Prev_LTC = 0;
                MulticamCapacity = new MulticamCapacity();
                InfoTimeLine = new InfoTimeLine();
                MulticamInformation = new MulticamInformation();
                blnMustBeDelete = false;

                //permet de conserver les valeurs de Train d'un meme player pour en suite permet d'envoyer une notification ou pas
                aLastTrain = new IDLSMEx[InfoPlayers.InfoPlayerList.Length];
                //permet de gérer les train snapshot ou snaption
                aSnapToLiveInfo = new SnapToLiveInfo[InfoPlayers.InfoPlayerList.Length];

                TimeLineNowLineCalculcated = new InfoPlayerCalculcated("TL NowLine Calculated");
                aInfoPlayerCalculcated = new InfoPlayerCalculcated[InfoPlayers.InfoPlayerList.Length];
                aInfoPlayerCalculcated_RemainingTime = new InfoPlayerCalculcated[InfoPlayers.InfoPlayerList.Length];
                aInfoRecorderCalculcated = new InfoRecorderCalculcated[InfoRecorders.InfoRecorderList.Length];

                // Each calculated object gets a label naming its kind and index; for example, the
                // first player's timecode object is "TC Player Calculated 0".
                for (int i = 0; i < aInfoPlayerCalculcated.Length; i++)
                {
                    aInfoPlayerCalculcated[i] = new InfoPlayerCalculcated("TC Player Calculated " + i);
                }
                for (int i = 0; i < aInfoPlayerCalculcated_RemainingTime.Length; i++)
                {
                    aInfoPlayerCalculcated_RemainingTime[i] = new InfoPlayerCalculcated("RT Player Calculated " + i);
                }
                for (int i = 0; i < aInfoRecorderCalculcated.Length; i++)
                {
                    aInfoRecorderCalculcated[i] = new InfoRecorderCalculcated("TC Recorder Calculated " + i);
                }
                // Each train starts with ID 0, serial 0 and a space camera, the same empty state
                // that SnapToLiveInfo's constructor sets.
                for (int i = 0; i < aLastTrain.Length; i++)
                {
                    aLastTrain[i] = new IDLSMEx();
                    aLastTrain[i].LsmID.Value =0;
                    aLastTrain[i].LsmSerialNum.Value = 0;
                    aLastTrain[i].Camera.Value = ' ';
                }
                for (int i = 0; i < aSnapToLiveInfo.Length; i++)
                {
                    aSnapToLiveInfo[i] = new SnapToLiveInfo();
                }
            }
            catch(Exception exception)
            {
                // If construction fails partway, the fields assigned so far remain, the later ones
                // stay null, and the failure is only logged.
                Log.CLog.Log.AddException(s_LogType, exception);
            }
        }

        /// <summary>
        /// Disposes the calculated objects in order: player timecode, remaining time, recorder,
        /// then the timeline now-line object. An exception stops the remaining disposals and is
        /// logged.
        /// </summary>
        public void Close()
        {
            try
            {
                for (int i = 0; i < aInfoPlayerCalculcated.Length; i++)
                {
                    aInfoPlayerCalculcated[i].Dispose(true);
                }

                for (int i = 0; i < aInfoPlayerCalculcated_RemainingTime.Length; i++)
                {
                    aInfoPlayerCalculcated_RemainingTime[i].Dispose(true);
                }

                for (int i = 0; i < aInfoRecorderCalculcated.Length; i++)
                {
                    aInfoRecorderCalculcated[i].Dispose(true);
                }

                if (TimeLineNowLineCalculcated != null)
                {
                    TimeLineNowLineCalculcated.Dispose(true);
                }
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(s_LogType, exception);
            }
        }    
    }
}
