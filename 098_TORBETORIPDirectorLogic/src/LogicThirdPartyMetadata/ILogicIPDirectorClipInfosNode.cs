/*
 * Defines the IP Director side of a clip's metadata as read/write properties: asset and asset-item
 * identifiers, bins, gang, fill-and-key and main/backup links, keywords, ownership and publishing.
 * LoadFromXml fills them from an XmlElement, and two updaters replace the asset Guids.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    internal interface ILogicIPDirectorClipInfosNode
    {
        List<int> binIds { get; set; }

        Guid ipdAssetGuid { get; set; }

        Guid ipdAssetItemGuid { get; set; }

        /// <summary>
        /// Like the other enum and number properties here, this is nullable, so it can stay unset,
        /// while the Guid properties always hold some value.
        /// </summary>
        CIPRemoteConstants.Mode? ipdAssetItemMode { get; set; }

        ILogicBinsNode ipdBins { get; set; }

        string ipdCategory { get; set; }

        Guid ipdFillAndKeyGuid { get; set; }

        CIPRemoteConstants.FillAndKeyType? ipdFillAndKeyType { get; set; }

        Guid ipdGangGuid { get; set; }

        byte? ipdGangPosition { get; set; }

        IDAProfile MetaData { get; set; }

        List<IDAKeyword> ipdKeywords { get; set; }

        Guid ipdMainBackupGuid { get; set; }

        CIPRemoteConstants.Role? ipdMainBackupType { get; set; }

        string ipdOwner { get; set; }

        int? ipdOwnerID { get; set; }

        int ipdProfileID { get; set; }

        Dictionary<string, int> ipdPublishedTo { get; set; }

        int[] ipdPublishedToID { get; set; }

        string ipdTapeID { get; set; }

        DateTime ipdTCInDate { get; set; }

        DateTime ipdTCOutDate { get; set; }

        string ipdThumbnailPath { get; set; }

        string LongClipName { get; set; }

        /// <summary>
        /// Both Guid updaters report only success or failure as a bool, unlike LoadFromXml, whose
        /// result carries a list of XMLReturnCode entries so several problems can come back from
        /// one call.
        /// </summary>
        bool UpdateAssetGuid(Guid _assetGuid);

        bool UpdateAssetItemGuid(Guid _assetItemGuid);

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem
                                                           , CIPRemoteConstants.TorbetorMetadataParseMode _parseMode
                                                           , bool _ImportProfile);
    }
}
