/*
 * Public contract for a clip's IP-side details: ids, owner, protection, creation date, thumbnail,
 * fill-and-key type and source info, plus collections of published group ids, keywords, linked
 * clips, related clips and transfers.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlClipIPInfos
    {
        string FillAndKeyLouthID { get; set; }
        byte InterestLevel { get; set; }
        int IPClipID { get; set; }
        bool IsTrain { get; set; }
        string OwnerLogin { get; set; }
        string OwnerName { get; set; }
        /// <summary>
        /// ProtectedStatus is a short here, unlike the CIPRemoteConstants type used by ICtrlClip.
        /// </summary>
        short ProtectedStatus { get; set; }
        DateTime CreationDate { get; set; }
        string Thumbnail { get; set; }
        ICtrlSourceInfo SourceInfo { get; }
        CIPRemoteConstants.FillAndKeyType FillKeyType { get; set; }
        /// <summary>
        /// These collections and SourceInfo have no setter, so callers change their contents rather
        /// than replace them.
        /// </summary>
        ObservableCollection<int> PublishedGroupIDs { get; }
        ICtrlObservableCollection<ICtrlKeywordIdValue> Keywords { get; }
        ICtrlObservableCollection<ICtrlClipSummary> LinkedClips { get; }
        ICtrlObservableCollection<ICtrlClipSummary> RelatedClipsWithMe { get; }
        ICtrlObservableCollection<ICtrlTransfertInfo> Transferts { get; }
    }
}
