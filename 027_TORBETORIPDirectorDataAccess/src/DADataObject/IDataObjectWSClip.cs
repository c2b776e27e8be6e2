#region using

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// A clip record with timecodes held as text, each paired with a DateTime, across the primary,
    /// LTC and user timecode kinds.
    /// </summary>
    interface IDAWSClip
    {
        #region Properties
        
        int ID { get; set; }
        Guid Guid { get; set; }
        Guid AssetGuid { get; set; }
        int AssetID { get; set; }
        /// <summary>
        /// GangID groups clips recorded together, and GangPos gives this clip's place within that
        /// group.
        /// </summary>
        Guid GangID { get; set; }
        byte GangPos { get; set; }
        string Name { get; set; }
        int LsmSerialNum { get; set; }
        string LsmID { get; set; }
        string UmID { get; set; }
        string VarID { get; set; }
        string MaterialID { get; set; }
        byte CameraPref { get; set; }
        CIPRemoteConstants.LsmClipProtectedStatus Protected { get; set; }
        /// <summary>
        /// Each timecode text goes with the Date property that follows it; when one changes, the
        /// other has to change too.
        /// </summary>
        string TCIn { get; set; }
        DateTime TCInDate { get; set; }
        string TCOut { get; set; }
        DateTime TCOutDate { get; set; }
        string Duration { get; set; }
        string LimitIn { get; set; }
        DateTime LimitInDate { get; set; }
        string LimitOut { get; set; }
        DateTime LimitOutDate { get; set; }
        string LimitDuration { get; set; }
        DateTime CreationDate { get; set; }
        string LTCIn { get; set; }
        DateTime LTCInDate { get; set; }
        string LTCOut { get; set; }
        DateTime LTCOutDate { get; set; }
        string LTCLimitIn { get; set; }
        DateTime LTCLimitInDate { get; set; }
        string LTCLimitOut { get; set; }
        DateTime LTCLimitOutDate { get; set; }
        string UserTCIn { get; set; }
        DateTime UserTCInDate { get; set; }
        string UserTCOut { get; set; }
        DateTime UserTCOutDate { get; set; }
        string UserLimitIn { get; set; }
        DateTime UserLimitInDate { get; set; }
        string UserLimitOut { get; set; }
        DateTime UserLimitOutDate { get; set; }
        /// <summary>
        /// Keywords here use the web-service keyword type, while logs use the IDAKeyword type.
        /// </summary>
        IDAWSKeyword[] KW { get; set; }
        byte Level { get; set; }
        CIPRemoteConstants.AssetItemType Type { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTCType { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        string TapeID { get; set; }
        string SourceName { get; set; }
        string StorageName { get; set; }
        CIPRemoteConstants.AssetItemSLSMType SLSMType { get; set; }
        string FullFilePath { get; set; }
        string FileName { get; set; }
        CIPRemoteConstants.FillAndKeyType FillKeyType { get; set; }
        string Owner { get; set; }
        /// <summary>
        /// Lists the bins that contain this clip.
        /// </summary>
        List<IDAWSBin> InBins { get; set; }
        bool CreatedInIPEdit { get; set; }
        DACodecManager.DAIpDirectorAspectRatio AspectRatio { get; set; }
        DACodecManager.DAIpDirectorVideoFormat VideoFormat { get; set; }
        DACodecManager.DAIpDirectorVideoCodec VideoCodec { get; set; }
        string VideoBitrate { get; set; }
        DACodecManager.DAIpDirectorAudioType AudioType { get; set; }
        bool VBI { get; set; }
        DateTime PurgeDate { get; set; }
        bool MasterAsset { get; set; }
        int ProfileID { get; set; }
        string ThumbnailTCRefPath { get; set; }
        bool Online { get; set; }
        CIPRemoteConstants.LsmClipStatus FileGrowing { get; set; }
        DACodecManager.DAIpDirectorVideoWrapper FileFormat { get; set; }
        DACodecManager.DAIpDirectorVideoMode NbVideo { get; set; }
        string SourceLouthID { get; set; }
        DACodecManager.DAIpDirectorContentType ContentType { get; set; }
        bool Is3D { get; set; }
        string Category { get; set; }
        #endregion
    }

    /// <summary>
    /// A clip together with its position inside one bin.
    /// </summary>
    interface IDAWSClipInBin
    {
        #region Properties

        IDAWSClip Clip { get; set; }
        int Position { get; set; }

        #endregion
    }

    /// <summary>
    /// Clip queries: the small variants fill fewer fields than the full ones.
    /// </summary>
    interface IDAWSClipStatic
    {
        #region Functions

        /// <summary>
        /// Get small list of Clips from the database
        /// </summary>
        /// <returns>List of DataObject</returns>
        ReturnCodeGeneric<List<IDAWSClip>> GetSmallClipList(IDAUserManager _UserManager);

        /// <summary>
        /// Get full information of a media
        /// </summary>
        /// <param name="_Guid">Guid of the media</param>
        /// <returns>Object of type IDataObject with all Information filled</returns>
        ReturnCodeGeneric<IDAWSClip> GetFullClipByGuid(Guid _Guid);

        /// <summary>
        /// Get small information of a media
        /// </summary>
        /// <param name="_Guid">Guid of the media</param>
        /// <returns>Object of type IDataObject with only small information</returns>
        ReturnCodeGeneric<IDAWSClip> GetSmallClipByGuid(Guid _Guid);

        /// <summary>
        /// Same as GetSmallClipByGuid, but keyed on the integer ID.
        /// </summary>
        ReturnCodeGeneric<IDAWSClip> GetSmallClipByID(int _ID);
        
        /// <summary>
        /// Get the full list of Medias using the same variable ID
        /// </summary>
        /// <param name="_VarID">Variable ID</param>
        ReturnCodeGeneric<List<IDAWSClip>> GetFullClipListByVarID(string _VarID, IDAUserManager _UserManager);
        
        /// <summary>
        /// Get the full list of Clips from a list of GUID
        /// </summary>
        /// <param name="_ListGuid">list of Guid</param>
        /// <returns>List of Clip objects</returns>
        ReturnCodeGeneric<List<IDAWSClip>> GetFullClipListByGuidList(List<Guid> _ListGuid, IDAUserManager _UserManager);

        /// <summary>
        /// Get the small list of medias into the bin for the current user
        /// </summary>
        /// <param name="_BinGuid">Bin's guid</param>
        /// <returns>List of media</returns>
        ReturnCodeGeneric<List<IDAWSClipInBin>> GetSmallClipListInBin(Guid _BinGuid, IDAUserManager _UserManager);

        /// <summary>
        /// Get the small list of medias for a logsheet, for the current user
        /// </summary>
        /// <param name="_LogsheetGuid">Logsheet's guid</param>
        /// <returns>List of media</returns>
        ReturnCodeGeneric<List<IDAWSClip>> GetProtectMediaForLS(Guid _LogsheetGuid, IDAUserManager _UserManager);

        /// <summary>
        /// Get the media list from the data reader
        /// </summary>
        /// <param name="_dataReader">the data reader</param>
        ReturnCodeGeneric<List<IDAWSClip>> LoadFromDataReader(SqlDataReader _dataReader);

        /// <summary>
        /// Builds a single clip from the current row only.
        /// </summary>
        ReturnCodeGeneric<IDAWSClip> LoadFromRecord(System.Data.IDataRecord _record);

        #endregion
    }
}
