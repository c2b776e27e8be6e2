/*
 * Declares the shapes used by the status polling client. These are two calculators that each take
 * a timecode value and expose a calculated one, and a snap-to-live record of a timecode, its type
 * and a Train object. Last is read-only event data for a channel whose roll mode changed.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal interface ILogicInfoPlayerCalculcated
    {
        void Dispose(bool Disposing);
        void DoCalculate();
        /// <summary>
        /// Unlike the recorder version, the player calculator's SetValue also takes _SpeedNValue
        /// and _SpeedDValue as shorts.
        /// </summary>
        void SetValue(TimeCodeGlobalInfo _TimeCodeValue, short _SpeedNValue, short _SpeedDValue, bool _DoCalculate);
        TimeCodeGlobalInfo TC_Calculated
        {
            get;
        }
    }
    internal interface ILogicInfoRecorderCalculcated
    {
        void Dispose(bool Disposing);
        void DoCalculate();
        void SetValue(TimeCodeGlobalInfo _TimeCodeValue, bool _DoCalculate);
        TimeCodeGlobalInfo TC_Calculated
        {
            get;
        }
    }
    internal interface ILogicSnapToLiveInfo
    {
        TimeCode TC
        {
            get;
            set;
        }
        CIPRemoteConstants.TC_PRIMARY TCType
        {
            get;
            set;
        }
        IDAIDLSMEx Train
        {
            get;
            set;
        }
    }
    internal interface ILogicStatusPollingChannelChangedRollModeIsPlayingEventData
    {
        int ChannelNum
        {
            get;
        }
        uint IdMachineDest
        {
            get;
        }
        /// <summary>
        /// Both the new roll-mode value and the old roll group are single bytes.
        /// </summary>
        byte NewRollModeIsPlaying
        {
            get;
        }
        byte OldRollGroup
        {
            get;
        }
        int RollElemPlNum
        {
            get;
        }
    }
}
