/*
 * Declares internal data-object contracts for playlist elements and their tags, clip notification
 * links, server configurations, several plain records and a few small enums. Most properties have
 * only a getter and return DataPrimitif<T>, DataEnum<TEnum, byte> or DataObject<T> wrappers from
 * InfraLibrary, so the interface gives no way to replace a wrapper itself. The tag interface and
 * the _V01 records are the exceptions and expose setters. Elements hold their tags in a List, and
 * the configuration list holds its entries in an array.
 */
#region Using

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    #region Declaration

    /// <summary>
    /// Every property of a playlist element has only a getter, so its values are reached through
    /// the returned wrappers. Like the other data-object interfaces here, it passes itself as the
    /// type argument of IDADataObjectBase.
    /// </summary>
    internal interface IDAXTBasedPlaylistElem : IDADataObjectBase<IDAXTBasedPlaylistElem>
    {
        DataPrimitif<uint> AudioBorneIn
        {
            get;
        }

        DataPrimitif<uint> AudioBorneOut
        {
            get;
        }

        DataPrimitif<Int16> AudioEffectDuration
        {
            get;
        }

        DataPrimitif<byte> AudioEffectType
        {
            get;
        }

        DataPrimitif<String> ClipLouthID
        {
            get;
        }

        /// <summary>
        /// DataEnum pairs an enum from CIPRemoteConstants with byte as its second type argument.
        /// StartMode, StillMode, TypeBorneIn and TypeBorneOut use the same byte form.
        /// </summary>
        DataEnum<CIPRemoteConstants.ElemFreezeMode, byte> FreezeMode
        {
            get;  
        }

        DataPrimitif<uint> IDLoop
        {
            get;  
        }

        DataPrimitif<UInt16> NbRunLoop
        {
            get;
        }

        DataPrimitif<Int32> PlaylistElemNum
        {
            get;  
        }

        DataPrimitif<Int16> SpeedD
        {
            get;  
        }

        DataPrimitif<Int16> SpeedN
        {
            get;  
        }

        DataEnum<CIPRemoteConstants.ElemPlsStartMode, byte> StartMode
        {
            get;
        }

        DataPrimitif<byte> StartModeGPI
        {
            get;  
        }

        /// <summary>
        /// Timecode properties use DataObject&lt;TimeCode&gt; rather than DataPrimitif, and so do
        /// the four Train TCIN/TCOUT properties below.
        /// </summary>
        DataObject<TimeCode> StartModeTime
        {
            get;   
        }

        DataEnum<CIPRemoteConstants.ElemPlsStillMode, byte> StillMode
        {
            get;
        }

        DataObject<TimeCode> TrainAudioTCIN
        {
            get;
        }

        DataObject<TimeCode> TrainAudioTCOUT
        {
            get;
        }

        DataPrimitif<uint> TrainDelay
        {
            get;  
        }

        DataPrimitif<uint> TrainDelayDuration
        {
            get;  
        }

        DataObject<TimeCode> TrainVideoTCIN
        {
            get;
        }

        DataObject<TimeCode> TrainVideoTCOUT
        {
            get;
        }

        DataPrimitif<Int16> TransitionTimer
        {
            get;  
        }

        DataEnum<CIPRemoteConstants.ElemPlsTypeBorneIn, byte> TypeBorneIn
        {
            get;
        }

        DataEnum<CIPRemoteConstants.ElemPlsTypeBorneOut, byte> TypeBorneOut
        {
            get;
        }

        DataPrimitif<uint> VideoBorneIn
        {
            get;
        }

        DataPrimitif<uint> VideoBorneOut
        {
            get;
        }

        DataPrimitif<Int16> VideoEffectDuration
        {
            get;
        }

        DataPrimitif<byte> VideoEffectType
        {
            get;
        }

        /// <summary>
        /// Tags are held in a plain List, not in a wrapper, so any caller that holds the returned
        /// list can add or remove tags on it directly.
        /// </summary>
        List<IDAXTBasedPlaylistTag> XTBasedPlaylistTags
        {
            get;
        }

        /// <summary>
        /// The tag interface repeats Guid and IsDeleted but has no IsMoved or Channel.
        /// </summary>
        DataPrimitif<Guid> Guid
        {
            get;
        }

        DataPrimitif<bool> IsDeleted
        {
            get;
        }

        DataPrimitif<bool> IsMoved
        {
            get;
        }

        DataPrimitif<Int32> Channel
        {
            get;
        }

        /// <summary>
        /// Both methods take a second element of the same interface, so one element can be compared
        /// with another or take data from it. The tag interface declares the same pair of methods
        /// for tags.
        /// </summary>
        bool CompareforXTPlayListStateMachine(IDAXTBasedPlaylistElem _Obj);
        void SetDataforXTPlayListStateMachine(IDAXTBasedPlaylistElem _Obj);
    }

    /// <summary>
    /// Unlike the element, a tag has setters on its four content wrappers, so an implementation may
    /// replace a wrapper as a whole. Guid and IsDeleted still have only getters.
    /// </summary>
    internal interface IDAXTBasedPlaylistTag : IDADataObjectBase<IDAXTBasedPlaylistTag>
    {
        DataPrimitif<Int32> LsmTagNum
        {
            get;
            set;
        }

        DataPrimitif<byte> Command
        {
            get;
            set;
        }

        DataPrimitif<uint> TcField
        {
            get;
            set;
        }

        DataPrimitif<String> Param
        {
            get;
            set;
        }

        DataPrimitif<Guid> Guid
        {
            get;
            }

        DataPrimitif<bool> IsDeleted
        {
            get;
            }

        bool CompareforXTPlayListStateMachine(IDAXTBasedPlaylistTag _Obj);
        void SetDataforXTPlayListStateMachine(IDAXTBasedPlaylistTag _Obj);
    }

    /// <summary>
    /// Links two clips through two UInt32 serial-number wrappers. The fully qualified names refer
    /// to the same types as the short forms used above.
    /// </summary>
    internal interface IDAXTNotifyClip : TORBETOR.IPDirector.DataAccess.DADataObject.IDADataObjectBase<TORBETOR.IPDirector.DataAccess.DADataObject.IDAXTNotifyClip>
    {
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.UInt32> XTNotifiedClipSN
        {
            get;
        }

        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<System.UInt32> XTNotifyClipSN
        {
            get;
        }

    }

    /// <summary>
    /// Operations on notify-clip links that need no instance; each one returns a ReturnCode.
    /// </summary>
    internal interface IDAXTNotifyClipStatic 
    {
        /// <summary>
        /// _backward is optional and defaults to false. As with any C# optional parameter, the
        /// default is compiled into each call site, so changing it only takes effect in callers
        /// that are rebuilt.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode Chain(UInt32 _serialNumLsmOnlyReachableViaSDTI, UInt32 _serialNumLsmRoutingGateway, Boolean _backward = false);
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode DeleteAllForThisLsm(UInt32 _serialNumLsm);
        /// <summary>
        /// The parameters come notify-clip first, while IDAXTNotifyClip declares XTNotifiedClipSN
        /// first, so match the values by name and not by position.
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode Delete(UInt32 _serialNumLsmNotifyClip, UInt32 _serialNumLsmNotifiedClip);
    }

    /// <summary>
    /// Storage is the only member with a setter, and it holds an IDAStorage object rather than a
    /// wrapper.
    /// </summary>
    internal interface IDAXtServerConfigInfo 
        : IDADataObjectBase<IDAXtServerConfigInfo>
    {
        IDAStorage Storage
        {
            get;
            set;
        }

        DataPrimitif<uint> AudioMode
        {
            get;
        }

        DataPrimitif<uint> BitRate
        {
            get;
        }

        DataPrimitif<uint> CodecType
        {
            get;
        }

        DataPrimitif<uint> ConfigId
        {
            get;
        }

        DataPrimitif<string> ConfigName
        {
            get;
        }

        DataPrimitif<uint> NbMonosPerChannel
        {
            get;
        }

        DataPrimitif<uint> NbPlayers
        {
            get;
        }

        DataPrimitif<uint> NbRecorders
        {
            get;
        }

        DataPrimitif<uint> XTServerVideoStandard
        {
            get;
        }

    }

    /// <summary>
    /// Configurations are held in an array of DataObject wrappers, so the length is fixed once the
    /// array is built. Adding an entry means building a new array inside the implementation.
    /// </summary>
    internal interface IDAXtServerConfigList 
        : IDADataObjectBase<IDAXtServerConfigList>
    {
        DataObject<IDAXtServerConfigInfo>[] XtServerConfigLst
        {
            get;
        }
    }

    /// <summary>
    /// The _V01 records use plain get/set properties with no wrappers, and they do not derive from
    /// IDADataObjectBase.
    /// </summary>
    internal interface IDAwsClip_V01
    {
        Guid AssetID { get; set; }
        Guid ID { get; set; }
        string LsmID { get; set; }
        uint LsmSerialNum { get; set; }
        string MaterialID { get; set; }
        string Name { get; set; }
        DAwsClipType_V01 Type { get; set; }
        string UmID { get; set; }
        string VarID { get; set; }
    }

    internal interface IDAwsPlaylist_V01
    {
        Guid ID { get; set; }
        int LsmPlaylistNum { get; set; }
        uint LsmSerialNum { get; set; }
        string Name { get; set; }
        string UmID { get; set; }
        string VarID { get; set; }
    }

    internal interface IDAwsTimeline_V01
    {
        Guid ID { get; set; }
        string Name { get; set; }
        string VarID { get; set; }
        uint LsmSerialNum { get; set; }
        /// <summary>
        /// LsmTimelineNum is a string here, while IDAwsPlaylist_V01 keeps LsmPlaylistNum as an int.
        /// </summary>
        string LsmTimelineNum { get; set; }
    }

    /// <summary>
    /// Places one playlist record at an int Position; the record is held through the playlist
    /// interface.
    /// </summary>
    internal interface IDAwsPlaylistInBin_V01
    {
        IDAwsPlaylist_V01 DAwsPlaylist { get; set; }
        int Position { get; set; }
    }

    /// <summary>
    /// The values are byte-sized and start at 0x20, so TYPE_ELEM is 0x21 and TYPE_TAG is 0x22.
    /// Inserting a member anywhere but the end shifts every value after it.
    /// </summary>
    internal enum PlaylistsEntryType : byte
    {
        TYPE_PLAYLIST = 0x20,
        TYPE_ELEM,
        TYPE_TAG,
    }

    #endregion
    
    /// <summary>
    /// Despite the Type suffix, this is an interface of settable properties. LsmID is a short here,
    /// unlike the string LsmID of IDAwsClip_V01, and AssetID is an int rather than a Guid.
    /// </summary>
    internal interface VtrBatchItemSendToIdType
    {
        uint LsmSerialNum { get; set; }
        short LsmID { get; set; }
        char Camera { get; set; }
        byte XFileStatus { get; set; }
        string Name { get; set; }
        int AssetID { get; set; }
        int Category { get; set; }
    };

    /// <summary>
    /// This enum is public, unlike the rest of this file. Storage is 1 and Directory follows as 2,
    /// so a value of 0 matches neither member.
    /// </summary>
    public enum eRowType
    {
        Storage = 1,
        Directory
    }
}
