using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Standard clip informations from server asset info
    /// </summary>
    internal interface ILogicClipSummary : ICloneable
    {
        /// <summary>
        /// ID of the clip (DB identifier)
        /// </summary>
        int IPClipID { get; set; }

        /// <summary>
        /// ID of the asset of the Clip
        /// </summary>
        int AssetID { get; set; }

        /// <summary>
        /// AssetItem Guid
        /// </summary>
        Guid AssetItemGuid { get; set; }

        /// <summary>
        /// Name of the clip
        /// </summary>
        string ClipName { get; set; }

        /// <summary>
        /// Name of the source
        /// </summary>
        string SourceName { get; set; }

        /// <summary>
        /// Display key of the clip on the LSM
        /// </summary>
        string DisplayLsmKey { get; set; }

        /// <summary>
        /// ID of the LSM
        /// </summary>
        short LsmID { get; set; }

        /// <summary>
        /// Name of the camera
        /// </summary>
        string Camera { get; set; }

        /// <summary>
        /// Sn of the LSM of the clip (used to get access to the player)
        /// </summary>
        uint LsmSerialNum { get; set; }

        /// <summary>
        /// Gets or Sets the duration of the clip
        /// </summary>
        TimeCode Duration { get; set; }

        /// <summary>
        /// Video format of the clip
        /// </summary>
        CIPRemoteConstants.LSM_Video VideoFormat { get; set; }

        /// <summary>
        /// Thumbnail of the clip
        /// </summary>
        string Thumbnail { get; set; }
        
        /// <summary>
        /// ID UMD of the clip
        /// </summary>
        string VarID { get; set; }

        /// <summary>
        /// ID of the clip (User identifier)
        /// </summary>
        string LouthID { get; set; }
        
        /// <summary>Whether is displayed when loaded from IP Grid</summary>
        bool DisplayForLastClip { get; set; }

        /// <summary>Primary TimeCode type (Clip or Show)</summary>
        CIPRemoteConstants.TC_PRIMARY PrimaryTcType { get; set; }

        /// <summary>
        /// ID of the source
        /// </summary>
        string SourceLouthID { get; set; }

        /// <summary>
        /// Clip info (just a string to transport it)
        /// </summary>
        string ClipInfo { get; }

        /// <summary>
        /// To string overridden
        /// </summary>
        string ToString();
    }
}
