using System;
using System.Collections.Generic;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Standard clip informations from server asset info
    /// </summary>
    internal interface ILogicClipIPInfos : ICloneable
    {
        /// <summary>
        /// Keywords list
        /// </summary>
        List<ILogicKeywordIdValue> Keywords { get; }

        /// <summary>
        /// Transferts list
        /// </summary>
        List<ILogicTransfertInfo> Transferts { get; }

        /// <summary>
        /// Linked clips
        /// </summary>
        List<ILogicClipSummary> LinkedClips { get; }

        /// <summary>
        /// Clip which have linked with me
        /// </summary>
        List<ILogicClipSummary> RelatedClipsWithMe { get; }

        /// <summary>
        /// Interest Level of the clip
        /// </summary>
        byte InterestLevel { get; set; }

        /// <summary>
        /// Protected status of the clip
        /// </summary>
        short ProtectedStatus { get; set; }

        /// <summary>
        /// Type of the fill/cut (nothing, which one, the other)
        /// </summary>
        CIPRemoteConstants.FillAndKeyType FillKeyType { get; set; }

        /// <summary>
        /// Gets or sets the Louth ID of the fill or key clip
        /// </summary>
        string FillAndKeyLouthID { get; set; }

        /// <summary>
        /// Source Info of the current clip
        /// </summary>
        ILogicSourceInfo SourceInfo { get; set; }

        /// <summary>
        /// Creation date of the current asset
        /// </summary>
        DateTime CreationDate { get; set; }

        /// <summary>
        /// The list of PublishedGroups
        /// </summary>
        List<int> PublishedGroupIDs { get; }

        /// <summary>
        /// Thumbnail of this Inforamtion
        /// </summary>
        string Thumbnail { get; set; }

        /// <summary>
        /// AssetID of this information
        /// </summary>
        int IPClipID { get; set; }

        /// <summary>
        /// Tell if the current information is a train in the correct mode
        /// </summary>
        bool IsTrain { get; set; }

        /// <summary>
        /// Owner login
        /// </summary>
        string OwnerLogin { get; set; }

        /// <summary>
        /// Owner name
        /// </summary>
        string OwnerName { get; set; }

        /// <summary>
        /// Reports whether this clip has a fill/key link. Its answer should stay consistent with
        /// FillKeyType and FillAndKeyLouthID; changing one without the others would make callers
        /// disagree.
        /// </summary>
        bool HasFillKeyLink();
    }

    /// <summary>
    /// Standard editable clip informations from server asset info
    /// </summary>
    internal interface ILogicClipIPInfosUpdatable
    {
        /// <summary>
        /// Keywords list
        /// </summary>
        List<ILogicKeyword> Keywords { get; }

        /// <summary>
        /// Published groups list
        /// </summary>
        List<int> PublishedGroups { get; }

        /// <summary>
        /// Interest Level of the clip
        /// </summary>
        byte InterestLevel { get; set; }

        /// <summary>
        /// Type of the fill/cut (nothing, which one, the other)
        /// </summary>
        CIPRemoteConstants.FillAndKeyType FillKeyType { get; set; }

        /// <summary>
        /// Thumbnail of this clip
        /// </summary>
        Image Thumbnail { get; set; }
    }
}
