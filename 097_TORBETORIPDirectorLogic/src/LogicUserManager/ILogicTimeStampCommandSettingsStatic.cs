/*
 * Holds timing parameters for time-stamped commands, each split into a pair of short properties
 * ending in _Sec and _Frame. Values are also read and written by
 * LogicTimeStampCommandSettingsType. The interface includes loading and saving of VDR panel
 * settings and a reset of the data.
 */
namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicTimeStampCommandSettingsStatic
    {
        /// <summary>
        /// Reading a parameter as a number needs a byte argument, while GetParameterToString takes
        /// a separator bool instead. The same type can therefore be read in two forms.
        /// </summary>
        uint GetParameter(LogicTimeStampCommandSettingsType _type, byte _LSM_Video);

        string GetParameterToString(LogicTimeStampCommandSettingsType _type, bool _bSep);

        void LoadVDRPanelSettings();

        void ResetData();

        void SaveVDRPanelSettings();

        /// <summary>
        /// SetParameter has string and uint overloads. A call with a non-negative int constant such
        /// as 5 binds to the uint one through the implicit constant conversion. A non-constant int
        /// variable matches neither overload without a cast.
        /// </summary>
        void SetParameter(LogicTimeStampCommandSettingsType _type, string _val);

        void SetParameter(LogicTimeStampCommandSettingsType _type, uint _val);

        /// <summary>
        /// Each command stores its seconds and frames as signed 16-bit values, so each part ranges
        /// from -32768 to 32767.
        /// </summary>
        short Sync_TS_CHAIN_Frame { get; set; }

        short Sync_TS_CHAIN_Sec { get; set; }

        short Sync_TS_JUMP_Frame { get; set; }

        short Sync_TS_JUMP_Sec { get; set; }

        short Sync_TS_LIVE_Frame { get; set; }

        short Sync_TS_LIVE_Sec { get; set; }

        short Sync_TS_LOOP_Frame { get; set; }

        short Sync_TS_LOOP_Sec { get; set; }

        short Sync_TS_NEXT_Frame { get; set; }

        short Sync_TS_NEXT_Sec { get; set; }

        short Sync_TS_PLAY_Frame { get; set; }

        short Sync_TS_PLAY_Sec { get; set; }

        short Sync_TS_PRELOAD_CLIP_BY_TC_Frame { get; set; }

        short Sync_TS_PRELOAD_CLIP_BY_TC_Sec { get; set; }

        short Sync_TS_PRELOAD_CLIP_Frame { get; set; }

        short Sync_TS_PRELOAD_CLIP_Sec { get; set; }

        short Sync_TS_PRELOAD_PLAYLIST_Frame { get; set; }

        short Sync_TS_PRELOAD_PLAYLIST_Sec { get; set; }

        short Sync_TS_RESYNC_Frame { get; set; }

        short Sync_TS_RESYNC_Sec { get; set; }

        short Sync_TS_SET_LIMIT_Frame { get; set; }

        short Sync_TS_SET_LIMIT_Sec { get; set; }

        short Sync_TS_SKIP_Frame { get; set; }

        short Sync_TS_SKIP_Sec { get; set; }

        short Sync_TS_START_REC_Frame { get; set; }

        short Sync_TS_START_REC_Sec { get; set; }

        short Sync_TS_STEP_Frame { get; set; }

        short Sync_TS_STEP_Sec { get; set; }

        short Sync_TS_STOP_REC_Frame { get; set; }

        short Sync_TS_STOP_REC_Sec { get; set; }

        short Sync_TS_TAKE_Frame { get; set; }

        short Sync_TS_TAKE_Sec { get; set; }
    }
}
