/*
 * Public contract for a logsheet: naming, date, version and type, timecode display choices, two
 * metadata profiles, export and clip-association flags, keywords and relevant media.
 * ParentLogsheet, LogIds, IsSaved and ID are read-only, so only the implementation sets them.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlLogsheet
    {
        bool AutoAssociateClips { get; set; }
        bool AutomaticExport { get; set; }
        DateTime Date { get; set; }
        bool Deactivated { get; set; }
        string Description { get; set; }
        CIPRemoteConstants.TC_PRIMARY DisplayTCType { get; set; }
        System.Guid Guid { get; set; }
        string MetaProfileName { get; set; }
        string Name { get; set; }
        /// <summary>
        /// NbRelevantMedia is a settable int apart from the RelevantMedia collection, so this
        /// interface does not keep it equal to the collection's count.
        /// </summary>
        int NbRelevantMedia { get; set; }
        ICtrlObservableCollection<ICtrlLogsheetRelevantMedia> RelevantMedia { get; }
        /// <summary>
        /// Offset is a long, giving a wider range than the int fields of this interface.
        /// </summary>
        long Offset { get; set; }
        CIPRemoteConstants.PMCoverage PMCoverageStatus { get; set; }
        CIPRemoteConstants.TC_PRIMARY PrimaryTCType { get; set; }
        ICtrlMetaDataProfile ProfileAK { get; set; }
        ICtrlMetaDataProfile ProfileUF { get; set; }
        bool RecalculateClipLogAssociation { get; set; }
        bool ShowDefaultMetadata { get; set; }
        string ThirdParty_ID { get; set; }
        CIPRemoteConstants.EventType Type { get; set; }
        int Version { get; set; }
        ICtrlObservableCollection<ICtrlKeyword> Keywords { get; set; }

        ICtrlLogsheet ParentLogsheet { get; }
        ObservableCollection<int> LogIds{ get; }
        bool IsSaved { get; }
        int ID { get; }
    }
}
