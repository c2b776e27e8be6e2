/*
 * Declares the commands a caller can issue against players on a machine: playing, jumping and
 * stepping, preloading clips, playlists and timelines, setting in and out points, on-screen text
 * and various player settings. Each member starts with uint _MachineID and LogicSocketStaticType
 * _ApplicationID, ends with out uint _Ticket, and returns a ReturnCode, so every call yields both
 * a status and a ticket value. Most operations come in pairs. The second form of each pair inserts
 * an ILogicTimeStamp right after _ApplicationID and otherwise takes the same parameter types. Only
 * SetAutoNotifyInfoPlay and the settings from SetImgMode through SetEndCuePreRoll lack that form.
 * The interface itself imposes no call order between operations.
 */
using System.ServiceModel;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Internal, so only code in this assembly or a friend assembly can use or implement it. An
    /// implementer must supply every overload. C# requires _Ticket to be assigned before each
    /// normal return, including returns whose ReturnCode reports failure, so a caller reading
    /// _Ticket after any non-throwing call sees a defined value.
    /// </summary>
    internal interface ILogicMulticamPlayCommand
    {
        /// <summary>
        /// GetInfoPlay needs nothing beyond the player mask. The plain and timestamped overloads
        /// take three and four arguments before the out parameter, so overload resolution separates
        /// them by count alone.
        /// </summary>
        ReturnCode GetInfoPlay(uint _MachineID,
                               LogicSocketStaticType _ApplicationID,
                               byte _maskPlayer,
                               out uint _Ticket);

        ReturnCode GetInfoPlay(uint _MachineID,
                               LogicSocketStaticType _ApplicationID,
                               ILogicTimeStamp _TimeStamp,
                               byte _maskPlayer,
                               out uint _Ticket);

        /// <summary>
        /// Unlike its neighbours it has no ILogicTimeStamp overload, so a caller holding a
        /// timestamp cannot forward it here. _nbItTaskInterval is a byte, so it can only range from
        /// 0 to 255.
        /// </summary>
        ReturnCode SetAutoNotifyInfoPlay(uint _MachineID,
                                         LogicSocketStaticType _ApplicationID,
                                         byte _maskPlayer,
                                         byte _nbItTaskInterval,
                                         out uint _Ticket);

        /// <summary>
        /// SetLoop, SetLoopHardware and SetLoopClip share exactly the same parameter types, a
        /// player mask and a byte _loop. Calling the wrong one of the three still compiles, since
        /// only the method name separates them.
        /// </summary>
        ReturnCode SetLoop(uint _MachineID,
                           LogicSocketStaticType _ApplicationID,
                           byte _maskPlayer,
                           byte _loop,
                           out uint _Ticket);

        ReturnCode SetLoop(uint _MachineID,
                           LogicSocketStaticType _ApplicationID,
                           ILogicTimeStamp _TimeStamp,
                           byte _maskPlayer,
                           byte _loop,
                           out uint _Ticket);

        ReturnCode SetLoopHardware(uint _MachineID,
                           LogicSocketStaticType _ApplicationID,
                           byte _maskPlayer,
                           byte _loop,
                           out uint _Ticket);

        ReturnCode SetLoopHardware(uint _MachineID,
                           LogicSocketStaticType _ApplicationID,
                           ILogicTimeStamp _TimeStamp,
                           byte _maskPlayer,
                           byte _loop,
                           out uint _Ticket);

        /// <summary>
        /// As with SetMute and SetValidClipAutoSearch, the setting travels as one byte rather than
        /// a bool. Any value from 0 to 255 type-checks, and the interface itself does not limit
        /// which ones are passed.
        /// </summary>
        ReturnCode SetAuxTrackSyncro(uint _MachineID,
                                     LogicSocketStaticType _ApplicationID,
                                     byte _maskPlayer,
                                     byte _syncro,
                                     out uint _Ticket);

        ReturnCode SetAuxTrackSyncro(uint _MachineID,
                           LogicSocketStaticType _ApplicationID,
                           ILogicTimeStamp _TimeStamp,
                           byte _maskPlayer,
                           byte _syncro,
                           out uint _Ticket);

        /// <summary>
        /// The colour is given as three separate one-byte components after _black, each 0 to 255.
        /// Neither overload makes them optional, so every call supplies all three alongside _black.
        /// </summary>
        ReturnCode SetBlackScreen(uint _MachineID,
                                  LogicSocketStaticType _ApplicationID,
                                  byte _maskPlayer,
                                  byte _black,
                                  byte _wallColorY,
                                  byte _wallColorU,
                                  byte _wallColorV,
                                  out uint _Ticket);

        ReturnCode SetBlackScreen(uint _MachineID,
                                  LogicSocketStaticType _ApplicationID,
                                  ILogicTimeStamp _TimeStamp,
                                  byte _maskPlayer,
                                  byte _black,
                                  byte _wallColorY,
                                  byte _wallColorU,
                                  byte _wallColorV,
                                  out uint _Ticket);

        ReturnCode SetValidClipAutoSearch(uint _MachineID,
						                LogicSocketStaticType _ApplicationID,
						                byte _maskPlayer,
						                byte _auto,
						                out uint _Ticket);

        ReturnCode SetValidClipAutoSearch(uint _MachineID,
						                LogicSocketStaticType _ApplicationID,
						                ILogicTimeStamp _TimeStamp,
						                byte _maskPlayer,
						                byte _auto,
						                out uint _Ticket);

        ReturnCode SetMute(uint _MachineID,
                           LogicSocketStaticType _ApplicationID,
                           byte _maskPlayer,
                           byte _mute,
                           out uint _Ticket);

        ReturnCode SetMute(uint _MachineID,
                           LogicSocketStaticType _ApplicationID,
                           ILogicTimeStamp _TimeStamp,
                           byte _maskPlayer,
                           byte _mute,
                           out uint _Ticket);

        /// <summary>
        /// TxtClear, TxtSet and TxtValid all take a byte _prv in the same place, right after the
        /// player mask. TxtClear and TxtValid differ only by TxtValid's extra _on byte.
        /// </summary>
        ReturnCode TxtClear(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            byte _maskPlayer,
                            byte _prv,
                            out uint _Ticket);

        ReturnCode TxtClear(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            ILogicTimeStamp _TimeStamp,
                            byte _maskPlayer,
                            byte _prv,
                            out uint _Ticket);

        /// <summary>
        /// _x, _y and _lenght are single bytes, so each is held to 0 to 255, while _Text is a
        /// string of any length. Nothing in the signature ties _lenght to _Text.Length.
        /// </summary>
        ReturnCode TxtSet(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,
                    byte _prv,
                    byte _x,
                    byte _y,
                    byte _lenght,
                    string _Text,
                    out uint _Ticket);

        ReturnCode TxtSet(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            ILogicTimeStamp _TimeStamp,
                            byte _maskPlayer,
                            byte _prv,
                            byte _x,
                            byte _y,
                            byte _lenght,
                            string _Text,
                            out uint _Ticket);

        ReturnCode TxtValid(uint _MachineID,
							 LogicSocketStaticType _ApplicationID,
							 byte _maskPlayer,
							 byte _prv,
							 byte _on,
							 out uint _Ticket);

        ReturnCode TxtValid(uint _MachineID,
							 LogicSocketStaticType _ApplicationID,
							 ILogicTimeStamp _TimeStamp,
							 byte _maskPlayer,
							 byte _prv,
							 byte _on,
							 out uint _Ticket);

        /// <summary>
        /// _IdTrain has the same IDAIDLSMEx type that Chain, PreloadClip, SyncFrom and
        /// PreloadClipByTC take as _IdLSM, so an identifier built for those calls type-checks here
        /// too. _NbrField is a uint and cannot be negative.
        /// </summary>
        ReturnCode Live(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        IDAIDLSMEx _IdTrain,
                        uint _NbrField,
                        out uint _Ticket);

        ReturnCode Live(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        IDAIDLSMEx _IdTrain,
                        uint _NbrField,
                        out uint _Ticket);

        /// <summary>
        /// Play has four overloads of seven, nine, eight and ten parameters, each count distinct,
        /// so resolution is by argument count alone. Only _speedN is signed. Since _speedD is a
        /// ushort, a negative speed pair has to carry its sign in _speedN, for example _speedN = -1
        /// with _speedD = 2.
        /// </summary>
        ReturnCode Play(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        short _speedN,
                        ushort _speedD,
                        bool _HiPriority,
                        out uint _Ticket);

        /// <summary>
        /// _instance and _addInFifo exist only in these longer overloads, in the order byte then
        /// bool. PreloadTL takes bool _AddInFifo before byte _Instance, and PlaySync takes
        /// _addInFifo as a byte. Argument lists therefore cannot be copied between these methods
        /// unchanged.
        /// </summary>
        ReturnCode Play(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        short _speedN,
                        ushort _speedD,
                        bool _HiPriority,
                        byte _instance,
                        bool _addInFifo,
                        out uint _Ticket);

        ReturnCode Play(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        short _speedN,
                        ushort _speedD,
                        bool _HiPriority,
                        out uint _Ticket);

        ReturnCode Play(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        short _speedN,
                        ushort _speedD,
                        bool _HiPriority,
                        byte _instance,
                        bool _addInFifo,
                        out uint _Ticket);

        /// <summary>
        /// Unlike Play, both speed values are ushort, so a negative value such as -1 from a Play
        /// call site will not compile here without a cast. _borneType comes before _borneIn and
        /// _borneOut. Those two are both uint and can be swapped without a compile error.
        /// </summary>
        ReturnCode Chain(uint _MachineID,
                         LogicSocketStaticType _ApplicationID,
                         byte _maskPlayer,
                         IDAIDLSMEx _IdLSM, 
						 uint _field,
						 ushort _speedN,
						 ushort _speedD,
					     byte _borneType,
                         uint _borneIn,
                         uint _borneOut,
                         out uint _Ticket);

        ReturnCode Chain(uint _MachineID,
                         LogicSocketStaticType _ApplicationID,
                         ILogicTimeStamp _TimeStamp,
                         byte _maskPlayer,
                         IDAIDLSMEx _IdLSM, 
						 uint _field,
						 ushort _speedN,
						 ushort _speedD,
						 byte _borneType,
                         uint _borneIn,
                         uint _borneOut,
                         out uint _Ticket);

        /// <summary>
        /// Jump and Step have identical parameter lists with a signed int _inc. Negative values
        /// such as -5 are accepted by the type, and a mix-up between the two methods still
        /// compiles.
        /// </summary>
        ReturnCode Jump(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        int _inc,
                        out uint _Ticket);

        ReturnCode Jump(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        int _inc,
                        out uint _Ticket);

        ReturnCode Step(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        int _inc,
                        out uint _Ticket);

        ReturnCode Step(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        int _inc,
                        out uint _Ticket);

        /// <summary>
        /// The list ends with two adjacent bools, _ResetInOutSetByUser then _loadOnTrainIfPossible.
        /// Because both are bool, passing them in the wrong order compiles silently, and named
        /// arguments at call sites avoid that. Here _loopType comes before _Play, whereas
        /// PreloadPLst places _loopType after the speed pair.
        /// </summary>
        ReturnCode PreloadClip(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        IDAIDLSMEx _IdLSM,
                        uint _field,
                        byte _borneType,
                        uint _borneIn,
                        uint _borneOut,
                        byte _loopType,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
						bool _ResetInOutSetByUser,
						bool _loadOnTrainIfPossible,
                        out uint _Ticket);

        ReturnCode PreloadClip(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        IDAIDLSMEx _IdLSM,
                        uint _field,
                        byte _borneType,
                        uint _borneIn,
                        uint _borneOut,
                        byte _loopType,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
						bool _ResetInOutSetByUser,
						bool _loadOnTrainIfPossible,
                        out uint _Ticket);

        /// <summary>
        /// _numPLst is a byte and _position a ushort, so they top out at 255 and 65535. The three
        /// mode bytes _modeSwitch2Diff, _modeEdit and _modeDiff sit side by side with the same
        /// type, so their order is checked only by position, not by the compiler.
        /// </summary>
        ReturnCode PreloadPLst(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        byte _numPLst,
                        ushort _position,
                        uint _field,
                        byte _modeSwitch2Diff,
                        byte _modeEdit,
                        byte _modeDiff,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
                        byte _loopType,
                        out uint _Ticket);

        ReturnCode PreloadPLst(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        byte _numPLst,
                        ushort _position,
                        uint _field,
                        byte _modeSwitch2Diff,
                        byte _modeEdit,
                        byte _modeDiff,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
                        byte _loopType,
                        out uint _Ticket);

        /// <summary>
        /// PreloadTL shares PreloadPLst's leading parameters up to the speed pair, but it drops
        /// _loopType and ends with bool _AddInFifo and byte _Instance instead.
        /// </summary>
        ReturnCode PreloadTL(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        byte _numPLst,
                        ushort _position,
                        uint _field,
                        byte _modeSwitch2Diff,
                        byte _modeEdit,
                        byte _modeDiff,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
                        bool _AddInFifo,
                        byte _Instance,
                        out uint _Ticket);

        ReturnCode PreloadTL(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        byte _numPLst,
                        ushort _position,
                        uint _field,
                        byte _modeSwitch2Diff,
                        byte _modeEdit,
                        byte _modeDiff,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
                        bool _AddInFifo,
                        byte _Instance,
                        out uint _Ticket);
        /// <summary>
        /// With _userID, this overload has sixteen parameters, the same count as the timestamped
        /// form without _userID above. The compiler tells them apart by the third argument, which
        /// is an ILogicTimeStamp there and a byte here.
        /// </summary>
        ReturnCode PreloadTL(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        byte _numPLst,
                        ushort _position,
                        uint _field,
                        byte _modeSwitch2Diff,
                        byte _modeEdit,
                        byte _modeDiff,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
                        bool _AddInFifo,
                        byte _Instance,
                        int _userID,
                        out uint _Ticket);

        ReturnCode PreloadTL(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        byte _numPLst,
                        ushort _position,
                        uint _field,
                        byte _modeSwitch2Diff,
                        byte _modeEdit,
                        byte _modeDiff,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
                        bool _AddInFifo,
                        byte _Instance,
                        int _userID,
                        out uint _Ticket);

        /// <summary>
        /// Apart from the player mask, the take's data travels in a single IDATakeInfos object
        /// rather than as separate scalar parameters.
        /// </summary>
        ReturnCode Take(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        IDATakeInfos _TakeInfos,
                        out uint _Ticket);

        ReturnCode Take(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        IDATakeInfos _TakeInfo,
                        out uint _Ticket);

        /// <summary>
        /// SyncFrom's parameter types after _ApplicationID match Chain's exactly: mask, IDAIDLSMEx,
        /// uint _field, two ushort speed values, _borneType and two uint values. A call meant for
        /// Chain that lands on SyncFrom, or the reverse, therefore still compiles.
        /// </summary>
        ReturnCode SyncFrom(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,
                    IDAIDLSMEx _IdLSM, uint _field,
                    ushort _speedN,
                    ushort _speedD,
                    byte _borneType,
                    uint _borneIn,
                    uint _borneOut,
                    out uint _Ticket);

        ReturnCode SyncFrom(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    ILogicTimeStamp _TimeStamp,
                    byte _maskPlayer,
                    IDAIDLSMEx _IdLSM, uint _field,
                    ushort _speedN,
                    ushort _speedD,
                    byte _borneType,
                    uint _borneIn,
                    uint _borneOut,
                    out uint _Ticket);




        /// <summary>
        /// Next and Skip take identical parameters, a player mask and a uint _IDElem, so only the
        /// method name distinguishes them at a call site.
        /// </summary>
        ReturnCode Next(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        uint _IDElem,
                        out uint _Ticket);

        ReturnCode Next(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        uint _IDElem,
                        out uint _Ticket);

        ReturnCode Skip(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        uint _IDElem,
                        out uint _Ticket);

        ReturnCode Skip(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        uint _IDElem,
                        out uint _Ticket);

        /// <summary>
        /// StopPlay, like GetInfoPlay and GetEventPlay, needs nothing beyond the player mask.
        /// </summary>
        ReturnCode StopPlay(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            byte _maskPlayer,
                            out uint _Ticket);

        ReturnCode StopPlay(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            ILogicTimeStamp _TimeStamp,
                            byte _maskPlayer,
                            out uint _Ticket);

        /// <summary>
        /// SetLimit takes the same byte-then-two-uint group, _borneType, _borneIn and _borneOut,
        /// that Chain, SyncFrom and PreloadClip carry, but on its own with no IDAIDLSMEx.
        /// </summary>
        ReturnCode SetLimit(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            byte _maskPlayer,
                            byte _borneType,
                            uint _borneIn,
                            uint _borneOut,
                            out uint _Ticket);

        ReturnCode SetLimit(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            ILogicTimeStamp _TimeStamp,
                            byte _maskPlayer,
                            byte _borneType,
                            uint _borneIn,
                            uint _borneOut,
                            out uint _Ticket);

        /// <summary>
        /// _maskMono is a second byte mask next to _maskPlayer. Both are bytes, so swapping them
        /// compiles.
        /// </summary>
        ReturnCode GetAudioOutputLevel(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        byte _maskMono,
                        out uint _Ticket);

        ReturnCode GetAudioOutputLevel(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        byte _maskMono,
                        out uint _Ticket);

        /// <summary>
        /// GetEventPlay mirrors GetInfoPlay's parameter list exactly, so only the name selects
        /// which query is issued.
        /// </summary>
        ReturnCode GetEventPlay(uint _MachineID,
                LogicSocketStaticType _ApplicationID,
                byte _maskPlayer,
                out uint _Ticket);

        ReturnCode GetEventPlay(uint _MachineID,
                LogicSocketStaticType _ApplicationID,
                ILogicTimeStamp _TimeStamp,
                byte _maskPlayer,
                out uint _Ticket);

        /// <summary>
        /// PreloadClipByTC comes in two pairs. This pair takes _LsmSerialNumTCRef and _idxCamTCRef
        /// but no _loadOnTrainIfPossible, while the pair further down drops those two and adds that
        /// bool, so no overload accepts both. _TC, _TCIn and _TCOut share the TimeCode type and can
        /// be swapped without a compile error.
        /// </summary>
        ReturnCode PreloadClipByTC(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        IDAIDLSMEx _IdLSM,
                        IDALsmSerialNum _LsmSerialNumTCRef,
                        byte _idxCamTCRef,
                        TimeCode _TC,
                        TimeCode _TCIn,
                        TimeCode _TCOut,
                        byte _loopType,
                        byte _TCType,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
						bool _ResetInOutSetByUser,
                        out uint _Ticket);

        ReturnCode PreloadClipByTC(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        IDAIDLSMEx _IdLSM,
                        IDALsmSerialNum _LsmSerialNumTCRef,
                        byte _idxCamTCRef,
                        TimeCode _TC,
                        TimeCode _TCIn,
                        TimeCode _TCOut,
                        byte _loopType,
                        byte _TCType,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
						bool _ResetInOutSetByUser,
                        out uint _Ticket);

        /// <summary>
        /// This pair has fifteen and sixteen parameters, one fewer than the pair above, because
        /// _loadOnTrainIfPossible takes the place of two removed arguments.
        /// </summary>
        ReturnCode PreloadClipByTC(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        byte _maskPlayer,
                        IDAIDLSMEx _IdLSM,
                        TimeCode _TC,
                        TimeCode _TCIn,
                        TimeCode _TCOut,
                        byte _loopType,
                        byte _TCType,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
						bool _ResetInOutSetByUser,
						bool _loadOnTrainIfPossible,
                        out uint _Ticket);

        /// <summary>
        /// The plain form of the upper pair and this timestamped form both have sixteen parameters.
        /// The third argument's type, byte or ILogicTimeStamp, decides which one a call binds to.
        /// </summary>
        ReturnCode PreloadClipByTC(uint _MachineID,
                        LogicSocketStaticType _ApplicationID,
                        ILogicTimeStamp _TimeStamp,
                        byte _maskPlayer,
                        IDAIDLSMEx _IdLSM,
                        TimeCode _TC,
                        TimeCode _TCIn,
                        TimeCode _TCOut,
                        byte _loopType,
                        byte _TCType,
                        byte _Play,
                        short _speedN,
                        ushort _speedD,
						bool _ResetInOutSetByUser,
						bool _loadOnTrainIfPossible,
                        out uint _Ticket);

        ReturnCode SetLoopClip(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            byte _maskPlayer,
                            byte _loop,
                            out uint _Ticket);


        ReturnCode SetLoopClip(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            ILogicTimeStamp _TimeStamp,
                            byte _maskPlayer,
                            byte _loop,
                            out uint _Ticket);

        ReturnCode SnapToLive(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,
                    out uint _Ticket);

        ReturnCode SnapToLive(uint _MachineID,
                              LogicSocketStaticType _ApplicationID,
                              ILogicTimeStamp _TimeStamp,
                              byte _maskPlayer,
                              out uint _Ticket);

        /// <summary>
        /// setIn has four overloads. This pair adds _LsmSerialNumTCRef and _idxCamTCRef before _TC,
        /// while the pair below passes just _TC and _TCType. setOut repeats the same four shapes,
        /// so switching a call between the two changes only the name.
        /// </summary>
        ReturnCode setIn(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,
                    IDALsmSerialNum _LsmSerialNumTCRef,
                    byte _idxCamTCRef,
                    TimeCode _TC,
                    byte _TCType,
                    out uint _Ticket);

        ReturnCode setIn(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    ILogicTimeStamp _TimeStamp,
                    byte _maskPlayer,
                    IDALsmSerialNum _LsmSerialNumTCRef,
                    byte _idxCamTCRef,
                    TimeCode _TC,
                    byte _TCType,
                    out uint _Ticket);

        /// <summary>
        /// These take six and seven parameters against eight and nine above, so argument count
        /// alone separates the shorter pair from the longer one.
        /// </summary>
        ReturnCode setIn(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,
                    TimeCode _TC,
                    byte _TCType,
                    out uint _Ticket);

        ReturnCode setIn(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    ILogicTimeStamp _TimeStamp,
                    byte _maskPlayer,
                    TimeCode _TC,
                    byte _TCType,
                    out uint _Ticket);
        /// <summary>
        /// MarkIn carries no TimeCode at all, unlike setIn, so the caller supplies no time value.
        /// </summary>
        ReturnCode MarkIn(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,
                    out uint _Ticket);
        ReturnCode MarkIn(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    ILogicTimeStamp _TimeStamp,
                    byte _maskPlayer,
                    out uint _Ticket);
        ReturnCode setOut(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,
                    IDALsmSerialNum _LsmSerialNumTCRef,
                    byte _idxCamTCRef,
                    TimeCode _TC,
                    byte _TCType,
                    out uint _Ticket);

        ReturnCode setOut(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    ILogicTimeStamp _TimeStamp,
                    byte _maskPlayer,
                    IDALsmSerialNum _LsmSerialNumTCRef,
                    byte _idxCamTCRef,
                    TimeCode _TC,
                    byte _TCType,
                    out uint _Ticket);

        ReturnCode setOut(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,
                    TimeCode _TC,
                    byte _TCType,
                    out uint _Ticket);
        ReturnCode setOut(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    ILogicTimeStamp _TimeStamp,
                    byte _maskPlayer,
                    TimeCode _TC,
                    byte _TCType,
                    out uint _Ticket);
        /// <summary>
        /// Mirrors MarkIn and likewise takes no time value.
        /// </summary>
        ReturnCode MarkOut(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,                   
                    out uint _Ticket);
        ReturnCode MarkOut(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    ILogicTimeStamp _TimeStamp,
                    byte _maskPlayer,                   
                    out uint _Ticket);
        /// <summary>
        /// _maskReset is a second byte mask after _maskPlayer. With both of type byte, transposing
        /// them compiles without complaint.
        /// </summary>
        ReturnCode ResetInOut(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    byte _maskPlayer,
                    byte _maskReset,
                    out uint _Ticket);

        ReturnCode ResetInOut(uint _MachineID,
                    LogicSocketStaticType _ApplicationID,
                    ILogicTimeStamp _TimeStamp,
                    byte _maskPlayer,
                    byte _maskReset,
                    out uint _Ticket);

        /// <summary>
        /// GetInfoTimeLine is the only command here with no mask byte. Beyond the machine and
        /// application arguments it takes nothing, or just the timestamp in its second form.
        /// </summary>
        ReturnCode GetInfoTimeLine(uint _MachineID,
                                    LogicSocketStaticType _ApplicationID,
                                    out uint _Ticket);

        ReturnCode GetInfoTimeLine(uint _MachineID,
                                    LogicSocketStaticType _ApplicationID,
                                    ILogicTimeStamp _TimeStamp,
                                    out uint _Ticket);
                
        /// <summary>
        /// SetNextClip and ClearNextClip name their mask _Mask rather than _maskPlayer, which
        /// matters to callers using named arguments. Both speed values are ushort, as in Chain.
        /// _borneIn and _borneOut appear without the _borneType byte that Chain, PreloadClip and
        /// SetLimit put before them, and _IrqDelay is a uint.
        /// </summary>
        ReturnCode SetNextClip(uint _MachineID,
							   LogicSocketStaticType _ApplicationID,
							   byte _Mask,
							   IDAIDLSMEx _IdLsmEx,
							   byte _TypeNext,
							   ushort _speedN,
							   ushort _speedD,
							   uint _IrqDelay,
							   uint _borneIn,
							   uint _borneOut,
							   out uint _Ticket);

		ReturnCode SetNextClip(uint _MachineID,
							   LogicSocketStaticType _ApplicationID,
							   ILogicTimeStamp _TimeStamp,
							   byte _Mask,
							   IDAIDLSMEx _IdLsmEx,
							   byte _TypeNext,
							   ushort _speedN,
							   ushort _speedD,
							   uint _IrqDelay,
							   uint _borneIn,
							   uint _borneOut,
							   out uint _Ticket);

		ReturnCode ClearNextClip(uint _MachineID,
							   LogicSocketStaticType _ApplicationID,
							   byte _Mask,
							   out uint _Ticket);

		ReturnCode ClearNextClip(uint _MachineID,
							   LogicSocketStaticType _ApplicationID,
							   ILogicTimeStamp _TimeStamp,
							   byte _Mask,
							   out uint _Ticket);

		/// <summary>
		/// SetImgMode and the settings after it through SetEndCuePreRoll have no timestamped
		/// overload, so each can only be called with the plain argument list.
		/// </summary>
		ReturnCode SetImgMode(uint _MachineID,
							   LogicSocketStaticType _ApplicationID,
							   byte _maskPlayer,
							   byte _imgMode,
							   out uint _Ticket);


		/// <summary>
		/// _postRollType is a ushort, not a byte like _borneType, _loopType, _TCType, _TypeNext and
		/// _TypeGpi, so values above 255 type-check.
		/// </summary>
		ReturnCode SetPostRoll(uint _MachineID,
							   LogicSocketStaticType _ApplicationID,
							   byte _maskPlayer,
							   ushort _postRollType,
							   bool _nextBreak,
							   out uint _Ticket);

		/// <summary>
		/// SetStartAsRunLog and SetStopAsRunLog take the same arguments, so only the name selects
		/// between them. The interface does not enforce that a start comes before a stop.
		/// </summary>
		ReturnCode SetStartAsRunLog(uint _MachineID,
									LogicSocketStaticType _ApplicationID,
									byte _maskPlayer,
									out uint _Ticket);

		ReturnCode SetStopAsRunLog(uint _MachineID,
									LogicSocketStaticType _ApplicationID,
									byte _maskPlayer,
									out uint _Ticket);

        /// <summary>
        /// _postRollDuration is a signed short, so negative values such as -1 type-check, while
        /// SetEndCueParams takes its _duration as an unsigned ushort.
        /// </summary>
        ReturnCode SetPostRollDuration(uint _MachineID,
											 LogicSocketStaticType _ApplicationID,
											 byte _maskPlayer,
											 short _postRollDuration,
											 out uint _Ticket);

        /// <summary>
        /// SetEndCue takes a bool for its setting, while SetMute and SetLoop take a byte.
        /// </summary>
        ReturnCode SetEndCue(uint _MachineID,
							LogicSocketStaticType _ApplicationID,
							byte _maskPlayer,
							bool endCueOn_B,
							out uint _Ticket);

        /// <summary>
        /// _numGPI and _TypeGpi are adjacent bytes, so a swapped pair compiles. _duration is a
        /// ushort, up to 65535.
        /// </summary>
        ReturnCode SetEndCueParams(uint _MachineID,
							LogicSocketStaticType _ApplicationID,
							byte _maskPlayer,
							byte _numGPI,
							byte _TypeGpi,
							ushort _duration,
							out uint _Ticket);

        ReturnCode SetEndCuePreRoll(uint _MachineID,
							LogicSocketStaticType _ApplicationID,
							byte _maskPlayer,
							ushort _ValPreroll,
							out uint _Ticket);

        /// <summary>
        /// _irqToReach is a uint. Unlike the settings just above, SetResyncPlayer has a second form
        /// that accepts an ILogicTimeStamp.
        /// </summary>
        ReturnCode SetResyncPlayer(uint _MachineID,
											LogicSocketStaticType _ApplicationID,
											byte _maskPlayer,
											uint _irqToReach,
											out uint _Ticket);

        ReturnCode SetResyncPlayer(uint _MachineID,
											LogicSocketStaticType _ApplicationID,
											ILogicTimeStamp _TimeStamp,
											byte _maskPlayer,
											uint _irqToReach,
											out uint _Ticket);

        /// <summary>
        /// PlaySync takes _instance and _addInFifo as bytes, in the same order as Play's longer
        /// overloads. Play types _addInFifo as bool, and a bool does not convert implicitly to
        /// byte, so a Play call site passing true must change before it fits here. _numTL is a byte
        /// and _Delta a uint.
        /// </summary>
        ReturnCode PlaySync(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            byte _maskPlayer,
                            byte _numTL,
                            uint _Delta,
                            byte _instance,
                            byte _addInFifo,
                            out uint _Ticket);

        ReturnCode PlaySync(uint _MachineID,
                            LogicSocketStaticType _ApplicationID,
                            ILogicTimeStamp _TimeStamp,
                            byte _maskPlayer,
                            byte _numTL,
                            uint _Delta,
                            byte _instance,
                            byte _addInFifo,
                            out uint _Ticket);
    }
}
