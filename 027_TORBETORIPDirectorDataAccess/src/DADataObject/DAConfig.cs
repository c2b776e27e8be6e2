/*
 * Describes a device configuration made of typed tags, each IDAConfigTag<T> holding one value
 * keyed by a DACONFIGPARAM. Indexed settings appear both as numbered properties and as arrays of
 * the same tag type, and ConfigTags maps each parameter to its tag for lookup by key. The FromByte
 * overloads read a byte buffer from a start counter, and ToByte writes the configuration back out.
 * A separate notify interface parses its own tag list and optional user number from bytes, and
 * UpdateConfigWithTags takes that notify object to apply it to this configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAConfig
    {
        #region configs
        IDAConfigTag<string> HostName { get; }
        IDAConfigTag<DACONFIG_AUDIO_TYPE> AudioType { get; }
        IDAConfigTag<uint> SerialNumber { get; }
        IDAConfigTag<uint> NbClip { get; }
        IDAConfigTag<uint> NbPlay { get; }
        IDAConfigTag<uint> NbRec { get; }
        IDAConfigTag<DACONFIG_NET_HARDWARE_TYPE> MachineType { get; }
        IDAConfigTag<uint> NetNumber { get; }
        IDAConfigTag<DACONFIG_NET_TYPE> Speed { get; }
        IDAConfigTag<CIPRemoteConstants.TypeSDTI> Type { get; }
        IDAConfigTag<uint> NbUser { get; }
        IDAConfigTag<DACONFIG_AUXCLIP_OUTPUT> AuxClipOutput { get; }

        /// <summary>
        /// A plain nullable int rather than a tag, so it has no DACONFIGPARAM key and does not
        /// appear in ConfigTags; null expresses that no value is present.
        /// </summary>
        int? IPDP_UserNum { get; }

        IDAConfigTag<string> NamePGM1 { get; }
        IDAConfigTag<string> NamePGM2 { get; }
        IDAConfigTag<string> NamePGM3 { get; }
        IDAConfigTag<string> NamePGM4 { get; }
        IDAConfigTag<string> NamePGM5 { get; }
        IDAConfigTag<string> NamePGM6 { get; }

        /// <summary>
        /// Array counterpart of NamePGM1 to NamePGM6, for code that picks a slot by index instead
        /// of by property name.
        /// </summary>
        IDAConfigTag<string>[] NamePGM { get; }

        IDAConfigTag<DACONFIG_REC_TYPE> RecType1 { get; }
        IDAConfigTag<DACONFIG_REC_TYPE> RecType2 { get; }
        IDAConfigTag<DACONFIG_REC_TYPE> RecType3 { get; }
        IDAConfigTag<DACONFIG_REC_TYPE> RecType4 { get; }
        IDAConfigTag<DACONFIG_REC_TYPE> RecType5 { get; }
        IDAConfigTag<DACONFIG_REC_TYPE> RecType6 { get; }

        /// <summary>
        /// Array counterpart of RecType1 to RecType6; each User* group below follows the same
        /// pattern with eight numbered entries.
        /// </summary>
        IDAConfigTag<DACONFIG_REC_TYPE>[] RecType { get; }

        IDAConfigTag<uint> UserCom1 { get; }
        IDAConfigTag<uint> UserCom2 { get; }
        IDAConfigTag<uint> UserCom3 { get; }
        IDAConfigTag<uint> UserCom4 { get; }
        IDAConfigTag<uint> UserCom5 { get; }
        IDAConfigTag<uint> UserCom6 { get; }
        IDAConfigTag<uint> UserCom7 { get; }
        IDAConfigTag<uint> UserCom8 { get; }
        IDAConfigTag<uint>[] UserCom { get; }

        IDAConfigTag<uint> UserCtrlPlay1 { get; }
        IDAConfigTag<uint> UserCtrlPlay2 { get; }
        IDAConfigTag<uint> UserCtrlPlay3 { get; }
        IDAConfigTag<uint> UserCtrlPlay4 { get; }
        IDAConfigTag<uint> UserCtrlPlay5 { get; }
        IDAConfigTag<uint> UserCtrlPlay6 { get; }
        IDAConfigTag<uint> UserCtrlPlay7 { get; }
        IDAConfigTag<uint> UserCtrlPlay8 { get; }
        IDAConfigTag<uint>[] UserCtrlPlay { get; }

        IDAConfigTag<uint> UserCtrlRec1 { get; }
        IDAConfigTag<uint> UserCtrlRec2 { get; }
        IDAConfigTag<uint> UserCtrlRec3 { get; }
        IDAConfigTag<uint> UserCtrlRec4 { get; }
        IDAConfigTag<uint> UserCtrlRec5 { get; }
        IDAConfigTag<uint> UserCtrlRec6 { get; }
        IDAConfigTag<uint> UserCtrlRec7 { get; }
        IDAConfigTag<uint> UserCtrlRec8 { get; }
        IDAConfigTag<uint>[] UserCtrlRec { get; }

        IDAConfigTag<uint> UserPlay1 { get; }
        IDAConfigTag<uint> UserPlay2 { get; }
        IDAConfigTag<uint> UserPlay3 { get; }
        IDAConfigTag<uint> UserPlay4 { get; }
        IDAConfigTag<uint> UserPlay5 { get; }
        IDAConfigTag<uint> UserPlay6 { get; }
        IDAConfigTag<uint> UserPlay7 { get; }
        IDAConfigTag<uint> UserPlay8 { get; }
        IDAConfigTag<uint>[] UserPlay { get; }

        IDAConfigTag<uint> UserRec1 { get; }
        IDAConfigTag<uint> UserRec2 { get; }
        IDAConfigTag<uint> UserRec3 { get; }
        IDAConfigTag<uint> UserRec4 { get; }
        IDAConfigTag<uint> UserRec5 { get; }
        IDAConfigTag<uint> UserRec6 { get; }
        IDAConfigTag<uint> UserRec7 { get; }
        IDAConfigTag<uint> UserRec8 { get; }
        IDAConfigTag<uint>[] UserRec { get; }

        IDAConfigTag<DACONFIG_RESOURCES> UserRes1 { get; }
        IDAConfigTag<DACONFIG_RESOURCES> UserRes2 { get; }
        IDAConfigTag<DACONFIG_RESOURCES> UserRes3 { get; }
        IDAConfigTag<DACONFIG_RESOURCES> UserRes4 { get; }
        IDAConfigTag<DACONFIG_RESOURCES> UserRes5 { get; }
        IDAConfigTag<DACONFIG_RESOURCES> UserRes6 { get; }
        IDAConfigTag<DACONFIG_RESOURCES> UserRes7 { get; }
        IDAConfigTag<DACONFIG_RESOURCES> UserRes8 { get; }
        IDAConfigTag<DACONFIG_RESOURCES>[] UserRes { get; }
        #endregion

        /// <summary>
        /// Holds non-generic IDAConfigTag values keyed by parameter, so code that knows only a
        /// DACONFIGPARAM can find a tag without knowing its value type.
        /// </summary>
        Dictionary<DACONFIGPARAM, IDAConfigTag> ConfigTags { get; }
        IDAConfigTag<uint> MtpcIPAddress { get; }
        IDAConfigTag<uint> VideoMode { get; }

        /// <summary>
        /// Takes the tags carried by a notify object rather than raw bytes, so parsing happens
        /// beforehand in IDAConfigNotify.FromByte.
        /// </summary>
        ReturnCode UpdateConfigWithTags(IDAConfigNotify _configNotify);

        /// <summary>
        /// Reads _ByteData starting from the counter _intCounterSource; _fromXT marks where the
        /// data came from.
        /// </summary>
        ReturnCodeGeneric<int> FromByte(int _intCounterSource, byte[] _ByteData, bool _fromXT);
        /// <summary>
        /// Same as the previous overload, plus an expected tag count _nbTags.
        /// </summary>
        ReturnCodeGeneric<int> FromByte(int _intCounterSource, int _nbTags, byte[] _ByteData, bool _fromXT);

        /// <summary>
        /// Retrieve Config from xt. If _nbTags isnt in _ByteData, numTags returned is 0 and passing _nbTags has no effect.
        /// bool _fromXT doesnt have to be specify since it is verified if counterTags is gonna or is greatter than _nbTag
        /// </summary>
        ReturnCodeGeneric<Tuple<List<IDAConfigTag>, int>> FromByte(int _intCounterSource, byte[] _ByteData, int _nbTags, bool _fromXT);
        /// <summary>
        /// Serialises the configuration to bytes, the reverse direction of the FromByte overloads.
        /// </summary>
        byte[] ToByte();
    }

    /// <summary>
    /// Carries a list of changed tags and an optional user number. Both are settable, so a parser
    /// or caller can fill them before passing the object to UpdateConfigWithTags.
    /// </summary>
    internal interface IDAConfigNotify
    {
        List<IDAConfigTag> Tags { get; set; }
        int? IPDP_UserNum { get; set; }

        /// <summary>
        /// Unlike the FromByte overloads on IDAConfig, this one takes no _fromXT flag.
        /// </summary>
        ReturnCodeGeneric<int> FromByte(int _intCounterSource, byte[] _ByteData);
    }
}
