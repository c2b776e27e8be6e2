using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Logic.LogicCloner;
using TORBETOR.IPDirector.Logic.LogicKeyword;
using TORBETOR.IPDirector.Logic.LogicManager;
using TORBETOR.IPDirector.Logic.LogicMetaDataProfile;
using TORBETOR.IPDirector.Logic.LogicRuleValidation;
using TORBETOR.IPDirector.Logic.LogicStorage;
using TORBETOR.IPDirector.Logic.LogicTimeCode;
using TORBETOR.IPDirector.Logic.LogicPreference;
using TORBETOR.IPDirector.Logic.LogicClipAttribut;
using TORBETOR.IPDirector.Logic.LogicTransferManager;
using TORBETOR.IPDirector.Logic.LogicEncodingManager;
using TORBETOR.IPDirector.Logic.LogicXmlMetaData;
using TORBETOR.IPDirector.Logic.LogicBin;
using ExtensionMethods;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Edit kept as a bin element and compared for equality with other edits.
    /// </summary>
    internal interface ILogicEdit : IEquatable<ILogicEdit>, ILogicBinElem
    {
        #region properties

        DataEnum<LogicAspectRatio, byte> AspectRatio { get; set; }

        /// <summary>
        /// AudioOutputType, ConversionType and VideoStandard are stored as ints, while AspectRatio
        /// is stored as a byte.
        /// </summary>
        DataEnum<AudioOutputType, int> AudioOutputType { get; set; }

        DataPrimitif<int> CEDBID { get; set; }

        DataEnum<ConversionType, int> ConversionType { get; set; }

        DataPrimitif<DateTime> CreationDate { get; set; }

        DataPrimitif<string> Description { get; set; }

        /// <summary>
        /// Integer duration, held apart from InitialTC.
        /// </summary>
        DataPrimitif<int> Duration { get; set; }

        DataPrimitif<Guid> Guid { get; set; }

        DataObject<TimeCode> InitialTC { get; set; }

        DataPrimitif<byte> InterestLevel { get; set; }

        DataPrimitif<string> Name { get; set; }

        DataPrimitif<int> NumberOfTracks { get; set; }

        DataPrimitif<int> ProfileID { get; set; }

        DataPrimitif<string> TapeID { get; set; }

        DataPrimitif<string> ThirdParty_ID { get; set; }

        DataPrimitif<string> VarID { get; set; }

        DataEnum<VideoStandard, int> VideoStandard { get; set; }

        /// <summary>
        /// Keyword list, paired with IsKeywordChange.
        /// </summary>
        List<ILogicKeyword> Keywords { get; set; }

        /// <summary>
        /// Plain flag beside the keyword list.
        /// </summary>
        bool IsKeywordChange { get; set; }

        ILogicMetaDataProfile MetadataProfile { get; set; }

        DataPrimitif<string> Owner { get; set; }

        /// <summary>
        /// Published groups are given by name, unlike the integer group ids of ILogicDataTimeline.
        /// </summary>
        List<string> PublishedGroups { get; set; }

        /// <summary>
        /// Bin assignment is given as plain ids.
        /// </summary>
        List<int> BinIDs { get; set; }

        #endregion

    }
}
