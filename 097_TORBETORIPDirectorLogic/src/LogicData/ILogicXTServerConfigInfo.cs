/*
 * Declares one XT server configuration: numeric settings as read-only DataPrimitif<UInt32>
 * wrappers (audio mode, bit rate, codec type, config ID, monos per channel, player and recorder
 * counts, video standard), a config name, a settable Storage, and settable strings prefixed with
 * s.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What XTServerConfigInfo offers through this interface.
    /// </summary>
    internal interface ILogicXTServerConfigInfo
    {
        DataPrimitif<UInt32> AudioMode { get; }
        DataPrimitif<UInt32> BitRate { get; }
        DataPrimitif<UInt32> CodecType { get; }
        DataPrimitif<UInt32> ConfigId { get; }
        DataPrimitif<string> ConfigName { get; }
        DataPrimitif<UInt32> NbMonosPerChannel { get; }
        DataPrimitif<UInt32> NbPlayers { get; }
        DataPrimitif<UInt32> NbRecorders { get; }
        /// <summary>
        /// Storage is the only member typed with another logic interface, and it can be replaced.
        /// </summary>
        ILogicStorage Storage { get; set; }
        DataPrimitif<UInt32> XTServerVideoStandard { get; }
        /// <summary>
        /// The s-prefixed strings are plain settable properties, separate from the DataPrimitif
        /// values; no member here ties sCodecType to CodecType or sBitRate to BitRate.
        /// </summary>
        string sCodecType { get; set; }
        string sAudioFormat { get; set; }
        string sVideoResolution { get; set; }
        string sVideoStandard { get; set; }
        string sAspectRatio { get; set; }
        string sBitRate { get; set; }
        string sAudioChannel { get; set; }
    }
}
