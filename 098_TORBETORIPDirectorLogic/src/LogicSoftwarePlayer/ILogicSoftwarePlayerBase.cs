/*
 * Declares the command set of a software player, which both ILogicSoftwarePlayerInternal and
 * ILogicSoftwarePlayerRemoteObject extend. Most transport and clip calls return a uint and take a
 * ulong timecode together with a uint _tcKind saying how that timecode is to be read. The PL_
 * members address playlist elements by GUID string and mostly return int. The out-point arguments
 * of Clip_SetOut and SetLimits are named _tcout_excl.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicSoftwarePlayerRemote;
using TORBETOR.IPDirector.Logic.LogicPlayer;

namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayer
{
    internal interface ILogicSoftwarePlayerBase
    { 
        void Clip_ClearIn();
        void Clip_ClearOut();
        /// <summary>
        /// The getters return long while Clip_SetIn and Clip_SetOut take ulong, so a value read
        /// here needs a cast before it is passed back to a setter.
        /// </summary>
        long Clip_GetIn(uint _tcKind);
        long Clip_GetOut(uint _tcKind);
        uint Clip_SetIn(ulong _tcin, uint _tcKind);
        uint Clip_SetOut(ulong _tcout_excl, uint _tcKind);
        void CloseFile();
        /// <summary>
        /// The two converters go between milliseconds and a ulong timecode for a given _sys and
        /// _tcKind. The reverse direction, ConvertTC2ms, returns a double.
        /// </summary>
        ulong Convertms2TC(double _ms, uint _sys, uint _tcKind);
        double ConvertTC2ms(ulong _tc, uint _sys, uint _tcKind);
        uint Cue_GotoNext();
        uint Cue_GotoPrevious();
        uint Cue_Insert(ulong _tc, uint _tcKind);
        uint Cue_Remove(ulong _tc, uint _tcKind);
        void Destroy();
        void DoInvalidate();
        void DoToggleDebugScreen();
        void DoWindowsPosChanged();
        uint FastForward(float _speed);
        uint FastRewind(float _speed);
        uint FetchtoTimeCode(ulong _tc, uint _tcKind);
        ulong GetAnchorPoint(uint tcKind);
        uint GetAudioOutputChannel();
        string GetAudioOutputChannelStr();
        /// <summary>
        /// The value comes back through the ref parameter; the bool is the call's own result,
        /// separate from the value.
        /// </summary>
        bool GetConfig(string _name, ref string _value);
        double GetDisplayFrameRate(); 
        long GetGain();               
        uint GetOffsetTC();

        // this is used for callbacks!
        System.IntPtr GetPlayerPtr();

        ILogicSoftwarePlayerStatus GetPlayerStatus();
        uint GetPlayerType();

        void GetPlayerVersion(ref string _versionString); 
        uint GetState(); 
         
        long GetTimeCode(uint _tcPos, uint _tcKind);    // Get TC currently played 

        uint GetTimeCodeKind();
        uint GetVideoAspectRatio();
        uint GetVideoSystem();
        uint GotoEnd();
        uint GoToRemainingTime(ulong _nbField);
        uint GotoStart();
        uint GotoTimeCode(ulong _tc, uint _tcKind); 
        uint NextFrame(uint _step); 
        uint Open(string _Path);
        uint OpenAtTC(string _path, ulong _tc, uint _tcKind);
        uint OpenAtEnd(string _path, bool _bplay);
        uint Pause();

        void PL_ClearPlaylist();
        int PL_FetchtoTimeCode(string guid, ulong tc, uint tcKind);
        double PL_GetDuration();
        string PL_GetFirstElementGuid();
        string PL_GetLastElementGuid();
        int PL_GetNbElements();
        string PL_GetNextElementGuid();
        string PL_GetPreviousElementGuid();
        int PL_GotoEnd(string guid);
        int PL_GotoStart(string guid);
        int PL_GotoTimeCode(string guid, ulong tc, uint tcKind);
        int PL_NextElement(int nextDistance);
        int PL_PreviousElement(int previousDistance);
        int PL_SkipNextElement(int nextSkips);
        int PL_SkipPreviousElement(int previousSkips);
        void PL_UpdateEdl(string xml);
        uint Play(); 
        uint PreviousFrame(uint _step); 
        void ResetFreezeFrameCounter();
        uint ReversePlay(); 
        void SelfDelete(); 
        void SetAnchorPoint(ulong tc, uint tcKind);
        void SetAudioOutputChannel(uint _stereo_nb);
        void SetAudioOutputChannelStr(string _config_audio);
        bool SetConfig(string _name, string _value);
        void SetGain(int gainDb);
        /// <summary>
        /// Sets in and out in a single call taking one _tcKind, rather than calling Clip_SetIn and
        /// then Clip_SetOut.
        /// </summary>
        uint SetLimits(ulong _tcin, ulong _tcout_excl, uint _tcKind);
        void SetOffsetTC(uint _tc);
        void SetSMEnable(bool enable);

        uint SetTimeCodeKind(uint _tcKind);
        void SetVideoAspectRatio(uint _videoAspectRatio);

        void SetXTPriority(uint _priority);
        long SnapShotToFile(string filename); 

        void SetOsdStyle(LogicLoResOsdStyle _style);
    }

}
