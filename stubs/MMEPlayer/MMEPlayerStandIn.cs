// STAND-IN for the MMEPlayer software player, which this machine lacks: the native MMEPlayerWrapper engine that
// SoftwarePlayer.exe hosts behind 081's SPRemoteObject (and whose status 115's PlayerOCX reads), and the
// interop interfaces of the MMEPlayer ActiveX control that 005's AxMMEPlayerOCX wraps. Only the members that
// 081, 115 and 005 call. No video is decoded: the player keeps the state the callers set (file, position,
// marks, limits, cues, playlist of EDL elements, audio and configuration) and answers from it, firing its
// state, timecode, mark and playlist callbacks when that state changes. Return code 0 means success.
using System;
using System.Collections.Generic;

namespace MMEPlayerWrapper
{
    public delegate void FireStateChangedCallBack(uint _State);
    public delegate void FireStateChangedCallBackWithPtr(IntPtr _Player, uint _State);
    public delegate void FireTimeCodeChangedCallBack(ulong _Tc);
    public delegate void FireTimeCodeChangedCallBackWithPtr(IntPtr _Player, ulong _Tc);
    public delegate void FireClipInChangedCallBack(ulong _Tc);
    public delegate void FireClipInChangedCallBackWithPtr(IntPtr _Player, ulong _Tc);
    public delegate void FireClipOutChangedCallBack(ulong _Tc);
    public delegate void FireClipOutChangedCallBackWithPtr(IntPtr _Player, ulong _Tc);
    public delegate void FireLimitsChangedCallBack(ulong _TcIn, ulong _TcOutExcl);
    public delegate void FireLimitsChangedCallBackWithPtr(IntPtr _Player, ulong _TcIn, ulong _TcOutExcl);
    public delegate void FireMediaLimitsChangedCallBack(ulong _TcIn, ulong _TcOutExcl);
    public delegate void FireMediaLimitsChangedCallBackWithPtr(IntPtr _Player, ulong _TcIn, ulong _TcOutExcl);
    public delegate void FireCueChangedCallBack();
    public delegate void FireCueChangedCallBackWithPtr(IntPtr _Player);
    public delegate void FireMouseClickedCallBack(int _X, int _Y);
    public delegate void FireMouseClickedCallBackWithPtr(IntPtr _Player, int _X, int _Y);
    public delegate void FirePlaylistElementChangedCallBack(string _CurrElemGuid, string _NextElemGuid, string _CurrMediaGuid);
    public delegate void FirePlaylistElementChangedCallBackWithPtr(IntPtr _Player, string _CurrElemGuid, string _NextElemGuid, string _CurrMediaGuid);
    public delegate void FireSnapShotDoneCallBack(ulong _RetVal);
    public delegate void FireSnapShotDoneCallBackWithPtr(IntPtr _Player, ulong _RetVal);

    [Serializable]
    public struct MMEPlayerTimeCode
    {
        public uint TimeCodeType;
        public uint Hours;
        public uint Minutes;
        public uint Seconds;
        public uint Frames;
    }

    /// <summary>One element of the player's playlist (EDL).</summary>
    [Serializable]
    public struct EDL_Elem
    {
        public string guid;
        public string mediaGuid;
        public string fileName;
        public ulong tcIn;
        public ulong tcOut;
    }

    [Serializable]
    public struct MMEPlayerEffectStruct
    {
        public uint type;
        public ulong duration;
    }

    [Serializable]
    public struct MMEPlayerStatusStruct
    {
        public IntPtr Player;
        public uint PlayerState;
        public double Speed;
        public ulong Train_capacity;
        public ulong LSMOffsetTc;
        public ulong ClipIn_Legacy, ClipIn_TOD, ClipIn_User;
        public ulong ClipOut_Legacy, ClipOut_TOD, ClipOut_User;
        public ulong MediaIn_Legacy, MediaIn_TOD, MediaIn_User;
        public ulong MediaOut_Legacy, MediaOut_TOD, MediaOut_User;
        public ulong MediaCurrent_Legacy, MediaCurrent_TOD, MediaCurrent_User;
    }

    /// <summary>Audio meters of a player, drawn in the given panels.</summary>
    public class MMEVUAudio : IDisposable
    {
        public MMEVUAudio(MMEPlayer _Player, uint _NbTracks, IntPtr[] _PanelHandles)
        {
        }

        public void DoAudioInvalidate() { }
        public void DoInvalidate() { }
        public void DoSizeChanged(System.Drawing.Size[] _Sizes) { }
        public void Dispose() { }
    }

    public class MMEPlayer
    {
        public const uint STATE_STOPPED = 0, STATE_PLAYING = 1, STATE_PAUSED = 2;
        private static int s_Count;
        private readonly IntPtr m_Ptr;
        private string m_File;
        private uint m_State = STATE_STOPPED;
        private double m_Speed;
        private ulong m_Tc, m_TcIn, m_TcOutExcl = ulong.MaxValue, m_ClipIn, m_ClipOut, m_Anchor;
        private uint m_Offset, m_TcKind, m_AudioChannel, m_AspectRatio, m_FreezeCounter;
        private long m_Gain;
        private string m_AudioChannelStr = "";
        private byte[] m_AudioConfig = new byte[0];
        private readonly SortedSet<ulong> m_Cues = new SortedSet<ulong>();
        private readonly Dictionary<string, string> m_Config = new Dictionary<string, string>();
        private readonly List<EDL_Elem> m_Playlist = new List<EDL_Elem>();
        private readonly Dictionary<string, MMEPlayerEffectStruct[]> m_Effects = new Dictionary<string, MMEPlayerEffectStruct[]>();
        private int m_Current = -1;
        private FireStateChangedCallBack m_StateChanged;
        private FireTimeCodeChangedCallBack m_TcChanged;
        private FireClipInChangedCallBack m_ClipInChanged;
        private FireClipOutChangedCallBack m_ClipOutChanged;
        private FireLimitsChangedCallBack m_LimitsChanged;
        private FireCueChangedCallBack m_CueChanged;
        private FirePlaylistElementChangedCallBack m_ElemChanged;
        private FireSnapShotDoneCallBack m_SnapShotDone;

        public MMEPlayer(string _Name, bool _Debug, IntPtr _Window)
        {
            m_Ptr = new IntPtr(++s_Count);
        }

        private uint SetState(uint _State, double _Speed)
        {
            m_State = _State;
            m_Speed = _Speed;
            if (m_StateChanged != null) m_StateChanged(_State);
            return 0;
        }

        private uint Seek(ulong _Tc)
        {
            if (m_File == null && m_Playlist.Count == 0) return 1;
            m_Tc = Math.Max(m_TcIn, Math.Min(_Tc, m_TcOutExcl == ulong.MaxValue ? _Tc : m_TcOutExcl - 1));
            if (m_TcChanged != null) m_TcChanged(m_Tc);
            return 0;
        }

        private void ElementChanged()
        {
            if (m_ElemChanged != null && m_Current >= 0 && m_Current < m_Playlist.Count)
                m_ElemChanged(m_Playlist[m_Current].guid, m_Current + 1 < m_Playlist.Count ? m_Playlist[m_Current + 1].guid : "", m_Playlist[m_Current].mediaGuid);
        }

        private int IndexOf(string _Guid) { return m_Playlist.FindIndex(e => e.guid == _Guid); }

        // player
        public MMEPlayerStatusStruct GetPlayerStatus()
        {
            return new MMEPlayerStatusStruct
            {
                Player = m_Ptr, PlayerState = m_State, Speed = m_Speed, Train_capacity = uint.MaxValue, LSMOffsetTc = m_Offset,
                ClipIn_Legacy = m_ClipIn, ClipIn_TOD = m_ClipIn, ClipIn_User = m_ClipIn,
                ClipOut_Legacy = m_ClipOut, ClipOut_TOD = m_ClipOut, ClipOut_User = m_ClipOut,
                MediaIn_Legacy = m_TcIn, MediaIn_TOD = m_TcIn, MediaIn_User = m_TcIn,
                MediaOut_Legacy = m_TcOutExcl, MediaOut_TOD = m_TcOutExcl, MediaOut_User = m_TcOutExcl,
                MediaCurrent_Legacy = m_Tc, MediaCurrent_TOD = m_Tc, MediaCurrent_User = m_Tc
            };
        }
        public uint GetState() { return m_State; }
        public IntPtr GetPlayerPtr() { return m_Ptr; }
        public uint GetPlayerType() { return 0; }
        public void GetPlayerVersion(ref string _Version) { _Version = "stand-in"; }
        public void DoSizeChanged(int _Width, int _Height) { }
        public void DoInvalidate() { }
        public void DoToggleDebugScreen() { }
        public void DoWindowsPosChanged() { }
        public void SelfDelete() { Close(); }
        public void SetAuVuMetersPtr(MMEVUAudio _Meters) { }
        public void SetSMEnable(bool _Enable) { }
        public void SetXTPriority(uint _Priority) { }

        // file and transport
        public uint Open(string _Path) { m_File = _Path; m_Tc = m_TcIn; return SetState(STATE_PAUSED, 0); }
        public uint OpenAtTC(string _Path, ulong _Tc, uint _TcKind) { Open(_Path); return Seek(_Tc); }
        public void Close() { m_File = null; m_Playlist.Clear(); m_Current = -1; SetState(STATE_STOPPED, 0); }
        public uint Play() { return m_File == null && m_Playlist.Count == 0 ? 1u : SetState(STATE_PLAYING, 1); }
        public uint ReversePlay() { return m_File == null && m_Playlist.Count == 0 ? 1u : SetState(STATE_PLAYING, -1); }
        public uint Pause() { return SetState(STATE_PAUSED, 0); }
        public uint FastForward(float _Speed) { return SetState(STATE_PLAYING, _Speed); }
        public uint FastRewind(float _Speed) { return SetState(STATE_PLAYING, -_Speed); }
        public uint NextFrame(uint _Step) { return Seek(m_Tc + _Step); }
        public uint PreviousFrame(uint _Step) { return Seek(m_Tc > _Step ? m_Tc - _Step : 0); }
        public uint GotoTimeCode(ulong _Tc, uint _TcKind) { return Seek(_Tc); }
        public uint FetchtoTimeCode(ulong _Tc, uint _TcKind) { return Seek(_Tc); }
        public uint GoToRemainingTime(ulong _NbField) { return m_TcOutExcl == ulong.MaxValue ? 1u : Seek(m_TcOutExcl - _NbField); }
        public uint GotoStart() { return Seek(m_TcIn); }
        public uint GotoEnd() { return m_TcOutExcl == ulong.MaxValue ? 1u : Seek(m_TcOutExcl - 1); }
        public long GetTimeCode(uint _TcPos, uint _TcKind) { return (long)m_Tc; }
        public uint GetVideoSystem() { return 0; }
        public uint SetLimits(ulong _TcIn, ulong _TcOutExcl, uint _TcKind)
        {
            if (_TcOutExcl <= _TcIn) return 1;
            m_TcIn = _TcIn; m_TcOutExcl = _TcOutExcl;
            if (m_LimitsChanged != null) m_LimitsChanged(_TcIn, _TcOutExcl);
            return 0;
        }
        public void SetAnchorPoint(ulong _Tc, uint _TcKind) { m_Anchor = _Tc; }
        public ulong GetAnchorPoint(uint _TcKind) { return m_Anchor; }
        public void SetOffsetTC(uint _Tc) { m_Offset = _Tc; }
        public uint GetOffsetTC() { return m_Offset; }
        public uint SetTimeCodeKind(uint _TcKind) { m_TcKind = _TcKind; return 0; }
        public uint GetTimeCodeKind() { return m_TcKind; }
        public double ConvertTC2ms(ulong _Tc, uint _Sys, uint _TcKind) { return _Tc * 1000.0 / (_Sys == 0 ? 50 : 59.94); }
        public ulong Convertms2TC(double _Ms, uint _Sys, uint _TcKind) { return (ulong)Math.Round(_Ms * (_Sys == 0 ? 50 : 59.94) / 1000.0); }
        public ulong From_TimecodeStruct_ToUINT64(MMEPlayerTimeCode _Tc) { return ((_Tc.Hours * 60 + _Tc.Minutes) * 60 + _Tc.Seconds) * 50UL + _Tc.Frames; }
        public int From_UINT64_ToTimecodeStruct(ulong _Tc, ref MMEPlayerTimeCode _Ret)
        {
            _Ret.Frames = (uint)(_Tc % 50); _Tc /= 50;
            _Ret.Seconds = (uint)(_Tc % 60); _Tc /= 60;
            _Ret.Minutes = (uint)(_Tc % 60); _Ret.Hours = (uint)(_Tc / 60);
            return 0;
        }
        public double GetDisplayFrameRate() { return m_State == STATE_PLAYING ? 50 : 0; }
        public void ResetFreezeFrameCounter() { m_FreezeCounter = 0; }
        public uint GetFreezeFrameCounter() { return m_FreezeCounter; }
        public bool GetLastPerformanceMeasure(ref double _Duration, ref string _Name) { return false; }
        public long SnapShotToFile(string _FileName)
        {
            if (m_File == null && m_Playlist.Count == 0) return 1;
            System.IO.File.WriteAllBytes(_FileName, new byte[0]);
            if (m_SnapShotDone != null) m_SnapShotDone(0);
            return 0;
        }

        // marks and cues
        public uint Clip_SetIn(ulong _Tc, uint _TcKind) { m_ClipIn = _Tc; if (m_ClipInChanged != null) m_ClipInChanged(_Tc); return 0; }
        public uint Clip_SetOut(ulong _Tc, uint _TcKind) { m_ClipOut = _Tc; if (m_ClipOutChanged != null) m_ClipOutChanged(_Tc); return 0; }
        public void Clip_ClearIn() { Clip_SetIn(0, 0); }
        public void Clip_ClearOut() { Clip_SetOut(0, 0); }
        public long Clip_GetIn(uint _TcKind) { return (long)m_ClipIn; }
        public long Clip_GetOut(uint _TcKind) { return (long)m_ClipOut; }
        public uint Cue_Insert(ulong _Tc, uint _TcKind) { if (!m_Cues.Add(_Tc)) return 1; if (m_CueChanged != null) m_CueChanged(); return 0; }
        public uint Cue_Remove(ulong _Tc, uint _TcKind) { if (!m_Cues.Remove(_Tc)) return 1; if (m_CueChanged != null) m_CueChanged(); return 0; }
        public uint Cue_GotoNext() { foreach (ulong c in m_Cues) if (c > m_Tc) return Seek(c); return 1; }
        public uint Cue_GotoPrevious() { ulong? p = null; foreach (ulong c in m_Cues) if (c < m_Tc) p = c; return p.HasValue ? Seek(p.Value) : 1u; }

        // audio and configuration
        public uint GetAudioOutputChannel() { return m_AudioChannel; }
        public void SetAudioOutputChannel(uint _StereoNb) { m_AudioChannel = _StereoNb; }
        public string GetAudioOutputChannelStr() { return m_AudioChannelStr; }
        public void SetAudioOutputChannelStr(string _Config) { m_AudioChannelStr = _Config ?? ""; }
        public void SetAudioOutputChannelConfig(byte[] _Config) { m_AudioConfig = (byte[])_Config.Clone(); }
        public uint GetAudioOutputChannelConfig(byte[] _Config, uint _BufferSize)
        {
            uint n = Math.Min(_BufferSize, (uint)m_AudioConfig.Length);
            Array.Copy(m_AudioConfig, _Config, n);
            return n;
        }
        public void SetGain(int _GainDb) { m_Gain = _GainDb; }
        public long GetGain() { return m_Gain; }
        public uint GetVideoAspectRatio() { return m_AspectRatio; }
        public void SetVideoAspectRatio(uint _Ratio) { m_AspectRatio = _Ratio; }
        public bool SetConfig(string _Name, string _Value) { m_Config[_Name] = _Value; return true; }
        public bool GetConfig(string _Name, ref string _Value) { return m_Config.TryGetValue(_Name, out _Value); }

        // playlist (EDL)
        public void PL_ClearPlaylist() { m_Playlist.Clear(); m_Effects.Clear(); m_Current = -1; }
        public void PL_UpdateEdl(string _Xml) { }
        public int PL_GetNbElements() { return m_Playlist.Count; }
        public double PL_GetDuration() { double d = 0; foreach (EDL_Elem e in m_Playlist) d += e.tcOut - e.tcIn; return d; }
        public int PL_GetElement(string _Guid, ref EDL_Elem _Elem) { int i = IndexOf(_Guid); if (i < 0) return 1; _Elem = m_Playlist[i]; return 0; }
        public int PL_PushElement(EDL_Elem _Elem, bool _Back)
        {
            if (_Back) m_Playlist.Add(_Elem); else { m_Playlist.Insert(0, _Elem); if (m_Current >= 0) m_Current++; }
            if (m_Current < 0) { m_Current = 0; ElementChanged(); }
            return 0;
        }
        public int PL_InsertElement(EDL_Elem _Elem, string _BeforeGuid)
        {
            int i = IndexOf(_BeforeGuid);
            if (i < 0) return PL_PushElement(_Elem, true);
            m_Playlist.Insert(i, _Elem);
            if (m_Current >= i) m_Current++;
            return 0;
        }
        public int PL_UpdateElement(EDL_Elem _Elem, string _Guid) { int i = IndexOf(_Guid); if (i < 0) return 1; m_Playlist[i] = _Elem; return 0; }
        public int PL_RemoveElement(string _Guid)
        {
            int i = IndexOf(_Guid);
            if (i < 0) return 1;
            m_Playlist.RemoveAt(i);
            m_Effects.Remove(_Guid);
            if (m_Current > i || m_Current >= m_Playlist.Count) m_Current--;
            return 0;
        }
        public int PL_MoveElement(string _FromGuid, string _ToGuid, bool _After)
        {
            int from = IndexOf(_FromGuid);
            if (from < 0 || IndexOf(_ToGuid) < 0) return 1;
            string current = m_Current >= 0 ? m_Playlist[m_Current].guid : null;
            EDL_Elem e = m_Playlist[from];
            m_Playlist.RemoveAt(from);
            m_Playlist.Insert(IndexOf(_ToGuid) + (_After ? 1 : 0), e);
            if (current != null) m_Current = IndexOf(current);
            return 0;
        }
        public int PL_GetElementNbEffects(string _Guid) { MMEPlayerEffectStruct[] e; return m_Effects.TryGetValue(_Guid, out e) ? e.Length : 0; }
        public int PL_GetElementEffects(string _Guid, MMEPlayerEffectStruct[] _Effects, uint _Nb)
        {
            MMEPlayerEffectStruct[] e;
            if (!m_Effects.TryGetValue(_Guid, out e)) return 1;
            Array.Copy(e, _Effects, Math.Min(_Nb, (uint)e.Length));
            return 0;
        }
        public int PL_UpdateElementEffects(MMEPlayerEffectStruct[] _Effects, uint _Nb, string _Guid, uint _Sys)
        {
            if (IndexOf(_Guid) < 0) return 1;
            MMEPlayerEffectStruct[] e = new MMEPlayerEffectStruct[_Nb];
            Array.Copy(_Effects, e, _Nb);
            m_Effects[_Guid] = e;
            return 0;
        }
        public string PL_GetFirstElementGuid() { return m_Playlist.Count > 0 ? m_Playlist[0].guid : ""; }
        public string PL_GetLastElementGuid() { return m_Playlist.Count > 0 ? m_Playlist[m_Playlist.Count - 1].guid : ""; }
        public string PL_GetNextElementGuid() { return m_Current + 1 < m_Playlist.Count ? m_Playlist[m_Current + 1].guid : ""; }
        public string PL_GetPreviousElementGuid() { return m_Current > 0 ? m_Playlist[m_Current - 1].guid : ""; }
        private int Go(int _Index)
        {
            if (_Index < 0 || _Index >= m_Playlist.Count) return 1;
            m_Current = _Index;
            m_Tc = m_Playlist[_Index].tcIn;
            ElementChanged();
            return 0;
        }
        public int PL_NextElement(int _Distance) { return Go(m_Current + _Distance); }
        public int PL_PreviousElement(int _Distance) { return Go(m_Current - _Distance); }
        public int PL_SkipNextElement(int _Skips) { return Go(m_Current + _Skips); }
        public int PL_SkipPreviousElement(int _Skips) { return Go(m_Current - _Skips); }
        public int PL_GotoStart(string _Guid) { return Go(IndexOf(_Guid)); }
        public int PL_GotoEnd(string _Guid) { int r = Go(IndexOf(_Guid)); if (r == 0) m_Tc = m_Playlist[m_Current].tcOut; return r; }
        public int PL_GotoTimeCode(string _Guid, ulong _Tc, uint _TcKind) { int r = Go(IndexOf(_Guid)); if (r == 0) m_Tc = _Tc; return r; }
        public int PL_FetchtoTimeCode(string _Guid, ulong _Tc, uint _TcKind) { return PL_GotoTimeCode(_Guid, _Tc, _TcKind); }

        // callbacks (the WithPtr forms get the player pointer first)
        public void SetFireStateChangedCallBack() { m_StateChanged = null; }
        public void SetFireStateChangedCallBack(FireStateChangedCallBack _Cb) { m_StateChanged = _Cb; }
        public void SetFireStateChangedCallBack(FireStateChangedCallBackWithPtr _Cb) { m_StateChanged = s => _Cb(m_Ptr, s); }
        public void SetFireTimeCodeChangedCallBack() { m_TcChanged = null; }
        public void SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBack _Cb) { m_TcChanged = _Cb; }
        public void SetFireTimeCodeChangedCallBack(FireTimeCodeChangedCallBackWithPtr _Cb) { m_TcChanged = t => _Cb(m_Ptr, t); }
        public void SetFireClipInChangedCallBack() { m_ClipInChanged = null; }
        public void SetFireClipInChangedCallBack(FireClipInChangedCallBack _Cb) { m_ClipInChanged = _Cb; }
        public void SetFireClipInChangedCallBack(FireClipInChangedCallBackWithPtr _Cb) { m_ClipInChanged = t => _Cb(m_Ptr, t); }
        public void SetFireClipOutChangedCallBack() { m_ClipOutChanged = null; }
        public void SetFireClipOutChangedCallBack(FireClipOutChangedCallBack _Cb) { m_ClipOutChanged = _Cb; }
        public void SetFireClipOutChangedCallBack(FireClipOutChangedCallBackWithPtr _Cb) { m_ClipOutChanged = t => _Cb(m_Ptr, t); }
        public void SetFireLimitsChangedCallBack() { m_LimitsChanged = null; }
        public void SetFireLimitsChangedCallBack(FireLimitsChangedCallBack _Cb) { m_LimitsChanged = _Cb; }
        public void SetFireLimitsChangedCallBack(FireLimitsChangedCallBackWithPtr _Cb) { m_LimitsChanged = (i, o) => _Cb(m_Ptr, i, o); }
        public void SetFireMediaLimitsChangedCallBack() { }
        public void SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBack _Cb) { }
        public void SetFireMediaLimitsChangedCallBack(FireMediaLimitsChangedCallBackWithPtr _Cb) { }
        public void SetFireCueChangedCallBack() { m_CueChanged = null; }
        public void SetFireCueChangedCallBack(FireCueChangedCallBack _Cb) { m_CueChanged = _Cb; }
        public void SetFireCueChangedCallBack(FireCueChangedCallBackWithPtr _Cb) { m_CueChanged = () => _Cb(m_Ptr); }
        public void SetFireMouseClickedCallBack() { }
        public void SetFireMouseClickedCallBack(FireMouseClickedCallBack _Cb) { }
        public void SetFireMouseClickedCallBack(FireMouseClickedCallBackWithPtr _Cb) { }
        public void SetFirePlaylistElementChangedCallBack() { m_ElemChanged = null; }
        public void SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBack _Cb) { m_ElemChanged = _Cb; }
        public void SetFirePlaylistElementChangedCallBack(FirePlaylistElementChangedCallBackWithPtr _Cb) { m_ElemChanged = (c, n, m) => _Cb(m_Ptr, c, n, m); }
        public void SetFireSnapShotDoneCallBack() { m_SnapShotDone = null; }
        public void SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBack _Cb) { m_SnapShotDone = _Cb; }
        public void SetFireSnapShotDoneCallBack(FireSnapShotDoneCallBackWithPtr _Cb) { m_SnapShotDone = r => _Cb(m_Ptr, r); }
    }
}

namespace MMEPlayerOCXLib
{
    /// <summary>Dispatch interface of the MMEPlayer ActiveX control.</summary>
    public interface _DMMEPlayerOCX
    {
        void AboutBox();
        int Open(string path);
        void Close();
        int Play();
        int Pause();
        int FastForward(float speed);
        int FastRewind(float speed);
        int GetVideoSystem();
        ulong GetTimeCode(int kind);
        int NextFrame(uint step);
        int PreviousFrame(uint step);
        int GotoTimeCode(ulong tc);
        int FetchtoTimeCode(ulong tc);
        int GetState();
        double ConvertTC2ms(ulong tc, int sys);
        ulong Convertms2TC(double ms, int sys);
        int SetLimits(ulong tcin, ulong tcout_excl);
        int Cue_Insert(ulong tc);
        int Cue_Remove(ulong tc);
        int Cue_GotoPrevious();
        int Cue_GotoNext();
        int Clip_SetIn(ulong tcin);
        int Clip_SetOut(ulong tcout_excl);
        void Clip_ClearIn();
        void Clip_ClearOut();
        ulong Clip_GetIn();
        ulong Clip_GetOut();
        void SetOffsetTC(int tc);
        int GetOffsetTC();
        int GetLastPerformanceMeasure(ref double duration, ref string name);
        void ResetFreezeFrameCounter();
        int GetFreezeFrameCounter();
        double GetDisplayFrameRate();
        int SetConfig(string name, string value);
        int OpenAtTC(string path, ulong tc);
        int SetTimeCodeKind(int kind);
        int GotoStart();
        int GotoEnd();
        int GetTimeCodeKind();
        void GetVersion(ref string versionString);
        int VideoAspectRatio { get; set; }
        int AudioOutputChannel { get; set; }
    }

    /// <summary>Event interface of the MMEPlayer ActiveX control.</summary>
    public interface _DMMEPlayerOCXEvents
    {
        void StateChanged(int state);
        void ClipInChanged(int tc);
        void ClipOutChanged(int tc);
        void LimitsChanged(int tcin, int tcout_excl);
        void CueChanged();
    }
}
