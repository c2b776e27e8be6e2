/*
 * Declares two parameter shapes that each hold a list of media item IDs, and a metadata manager.
 * The manager returns XmlDocument results wrapped in ReturnCodeGeneric<T> and maps asset and asset
 * item IDs to media item IDs. It offers rescan and generate both as direct calls returning
 * ReturnCode and as Create...Action factories. The manager extends IDisposable, so its owner is
 * expected to dispose it.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using System.Xml;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    #region ILogicRescanXMLMetadataParams

    interface ILogicRescanXMLMetadataParams : ILogicActionParamsBase
    {
        List<int> MediaItemIDs { get; set; }
    }
    #endregion

    #region ILogicGenerateXMLMetadataParams

    interface ILogicGenerateXMLMetadataParams : ILogicActionParamsBase
    {
        List<int> MediaItemIDs { get; set; }
    }
    #endregion

    #region ILogicThirdPartyMetadata

    interface ILogicThirdPartyMetadata : LogicAction.ILogicMngtActionBase, IDisposable
    {
        ReturnCodeGeneric<XmlDocument> GetAssetItemEVSXML(Guid _assetItemGuid);
        /// <summary>
        /// GetLogEVSXML takes a log Guid, while GetLogsEVSXML takes an asset item Guid, as
        /// GetAssetItemEVSXML does.
        /// </summary>
        ReturnCodeGeneric<XmlDocument> GetLogEVSXML(Guid _logGuid);
        ReturnCodeGeneric<XmlDocument> GetLogsEVSXML(Guid _assetItemGuid);
        ReturnCode RescanXMLMetadata(List<int> _mediaItemIDs);
        ReturnCode GenerateXMLMetadata(List<int> _mediaItemIDs);
        ReturnCodeGeneric<List<int>> GetMediaItemIDsFromAssetIDs(List<int> _AssetIDs);
        ReturnCodeGeneric<List<int>> GetMediaItemIDsFromAssetItemIDs(List<int> _AssetItemIDs);
        ReturnCodeGeneric<ILogicGenerateXMLMetadataCheck> CreateGenerateXMLMetadataAction(List<int> _mediaItemIDs);
        ReturnCodeGeneric<ILogicRescanXMLMetadataCheck> CreateRescanXMLMetadataAction(List<int> _mediaItemIDs);
    }
    #endregion

}
