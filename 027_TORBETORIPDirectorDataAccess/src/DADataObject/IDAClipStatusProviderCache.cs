using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Cache pour les clips et fill & key
    /// </summary>
    internal interface IDAClipStatusProviderCache
    {
        #region Public Properties
        /// <summary>
        /// Retourne l'id de l'item
        /// </summary>
        int AssetItemID { get; set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// Retourne l'ID de l'asset du clip / train
        /// </summary>
        int AssetID { get; set; }
        #endregion
        #region Public Properties
        /// <summary>
        /// List form of AssetItemID for lookups that cover several items at once. It can be null or
        /// empty, so check before iterating.
        /// </summary>
        List<int> AssetItemIDs { get; set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// Plain int, unlike the nullable MSListID in IDAChannelInfos. A missing multisource
        /// therefore has to be shown by a sentinel value, not by null.
        /// </summary>
        int MSListID { get; set; }
        #endregion
        #region Public Properties
        /// <summary>
        /// ID du Fill and Key associé a l'item (-1 si aucun)
        /// </summary>
        int FillAndKeyID { get; set; }
        #endregion
        #region Public Properties
        /// <summary>
        /// Type d'Item de l'Asset
        /// </summary>
        CIPRemoteConstants.AssetItemType AssetItemType { get; set; }
        #endregion
        /// <summary>
        /// List form of AssetItemType. Nothing here ties its order or length to AssetItemIDs, so do
        /// not pair entries by index without checking how they are filled.
        /// </summary>
        List<CIPRemoteConstants.AssetItemType> AssetItemTypes { get; set; }
        #region Public Properties
        /// <summary>
        /// Sous type du Type de l'asset item (-1 si AssetItemType == Camera_Root)
        /// </summary>
        CIPRemoteConstants.Mode AssetItemMode { get; set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// Etat du medium (-1 si aucun media ou ne peut pas etre archivé)
        /// </summary>
        CIPRemoteConstants.OnlineStatus AssetItemOnlineStatus { get; set; }
        #endregion
        #region Public Properties
        /// <summary>
        /// Protection du media (-1 si aucun media)
        /// </summary>
        CIPRemoteConstants.LsmClipProtectedStatus Protected { get; set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// Retourne le nom d'item
        /// </summary>
        string Name { get; set; }
        #endregion

        #region Public Properties
        /// <summary>
        /// Type d'élement de l'asset item
        /// </summary>
        DAElementType ElementType { get; set; }
        #endregion
    }
}
