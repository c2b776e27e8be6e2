/*
 * Extends ILogicEdit with settable fields for an edit: format and audio enums, CEDB ID, dates,
 * description, duration, GUID, initial time code, interest level, name, track count, profile,
 * tape, variant and third-party IDs, keywords, owner, published groups and bin IDs. It also adds
 * typed equality and mapping to and from IDAEdit. ID is the only property without a setter.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What Edit offers through this interface.
    /// </summary>
    internal interface ILogicInternalEdit : ILogicEdit
    {
        /// <summary>
        /// AspectRatio uses byte as the DataEnum's second type argument, while AudioOutputType,
        /// ConversionType and VideoStandard use Int32.
        /// </summary>
        DataEnum<LogicAspectRatio, byte> AspectRatio { get; set; }
        DataEnum<CIPRemoteConstants.AudioOutputType, Int32> AudioOutputType { get; set; }
        DataPrimitif<Int32> CEDBID { get; set; }
        DataEnum<CIPRemoteConstants.ConversionType, Int32> ConversionType { get; set; }
        DataPrimitif<System.DateTime> CreationDate { get; set; }
        DataPrimitif<String> Description { get; set; }
        DataPrimitif<Int32> Duration { get; set; }
        DataPrimitif<System.Guid> Guid { get; set; }
        /// <summary>
        /// ID has only a getter, so through this interface the edit's identity cannot be
        /// reassigned, unlike every other property.
        /// </summary>
        DataPrimitif<Int32> ID { get; }
        DataObject<TimeCode> InitialTC { get; set; }
        DataPrimitif<byte> InterestLevel { get; set; }
        DataPrimitif<String> Name { get; set; }
        DataPrimitif<Int32> NumberOfTracks { get; set; }
        DataPrimitif<Int32> ProfileID { get; set; }
        DataPrimitif<String> TapeID { get; set; }
        DataPrimitif<String> VarID { get; set; }
        DataPrimitif<string> ThirdParty_ID { get; set; }
        DataEnum<CIPRemoteConstants.VideoStandard, Int32> VideoStandard { get; set; }
        /// <summary>
        /// Keywords is a settable list, and IsKeywordChange is a separate plain bool next to it.
        /// </summary>
        List<ILogicKeyword> Keywords { get; set; }
        bool IsKeywordChange { get; set; }
        ILogicMetaDataProfile MetadataProfile { get; set; }
        DataPrimitif<string> Owner { get; set; }
        /// <summary>
        /// PublishedGroups holds strings, not the int IDs used by PublishedGroupIds on the
        /// timeline.
        /// </summary>
        List<string> PublishedGroups { get; set; }
        bool Equals(ILogicEdit _other);
        /// <summary>
        /// From and To name IDAEdit with its full namespace path because this file imports the
        /// DACodecManager namespace instead of DADataObject.
        /// </summary>
        void From(TORBETOR.IPDirector.DataAccess.DADataObject.IDAEdit _obj);
        TORBETOR.IPDirector.DataAccess.DADataObject.IDAEdit To();
        CIPRemoteConstants.BinElemType BinElemType { get; }
        /// <summary>
        /// BinIDs is a plain list of ints, settable as a whole.
        /// </summary>
        List<int> BinIDs { get; set; }
    }
}
