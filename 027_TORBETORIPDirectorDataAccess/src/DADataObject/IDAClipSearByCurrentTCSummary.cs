using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Informations about Clips in NLE
    /// </summary>
    internal interface IDAClipSearByCurrentTCSummary
    {       
        #region Public Properties
            /// <summary>
            /// ID of the asset
            /// </summary>
            int AssetID{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// ID of the asset Item
            /// </summary>
            Nullable<int> AssetItemID{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// The name of the asset
            /// </summary>
            string AssetName{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// lsmkey of the canal who contain the media
            /// </summary>
            string AssetItemDisplayLsmKey{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// ID of the LSM model
            /// </summary>
            Nullable<short> AssetItemLsmID{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// Number of the LSM
            /// </summary>
            Nullable<UInt32> AssetItemLsmSerialNum{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// Camera
            /// </summary>
            string AssetItemCamera{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// Shot player louth ID 
            /// </summary>
            string AssetItemClipLouthID{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// lsmkey of the channel record
            /// </summary>
            string AssetVirtualDisplayLsmKey{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// ID of the LSM model of the record LSM
            /// </summary>
            Nullable<short> AssetVirtualLsmID{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// Virtual clip serialnum
            /// </summary>
            Nullable<UInt32> AssetVirtualLsmSerialNum{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// Virtual camera
            /// </summary>
            string AssetVirtualCamera{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// Virtual tape ID
            /// </summary>
            string AssetItemVarID{get;set;}          
        #endregion

        #region Public Properties
            /// <summary>
            /// Source name de l'item
            /// </summary>
            string AssetItemSourceName { get; set; }
        #endregion

        #region Public Properties
            /// <summary>
            /// Type de l'item
            /// </summary>
            Nullable<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.AssetItemType> AssetItemType { get; set; }
        #endregion

        #region Public Properties
            /// <summary>
            /// Chemin du répertoire contenant le clip "\\xtnas\Media\SER01\SUB\000000000_0"
            /// </summary>
            string DirectoryFullPath { get; set; }
        #endregion

        #region Public Properties
            /// <summary>
            /// AssetItem light
            /// </summary>
            Nullable<short> AssetItemMode { get; set; }
        #endregion
    }
}
