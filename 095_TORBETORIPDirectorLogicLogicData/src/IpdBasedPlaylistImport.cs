/*
 * Extends the playlist item with the settings an import needs: target bin and published-group IDs,
 * a list of uint values, a metadata profile, a timecode track, a video format, a date flag and an
 * element tree.
 */
#region Using Directives

using static RenlaNix.CIPRemoteConstants;
#endregion Using Directives


namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using System.Collections.Generic;

    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    class IpdBasedPlaylistImport : IpdBasedPlaylistItem, ILogicIpdBasedPlaylistImport
    {
        public String AuxTrackUmID { get; set; }
        public List<int> BinIds { get; set; }
        public ILogicMetaDataProfile Profile { get; set; }
        public List<int> PublishedGroupIds { get; set; }
        public TimeCode TCTrack { get; set; }
        public LSM_Video VideoFormat { get; set; }
        public bool WithDate { get; set; }
        public List<uint> XtList { get; set; }

        /// <summary>
        /// Pour chaque extraits d'une playlist lsm on crée un noeud dans la liste
        /// </summary>
        public List<ILogicNestedSetTreeNode<ILogicIpdBasedPlaylistElem>> elemTree { get; set; }

        /// <summary>
        /// Only the three lists are created here, so BinIds, PublishedGroupIds and XtList start
        /// empty, while Profile, elemTree and AuxTrackUmID start null until a caller sets them.
        /// </summary>
        public IpdBasedPlaylistImport()
        {
            BinIds = new List<int>();
            PublishedGroupIds = new List<int>();
            XtList = new List<uint>();
        }

        /// <summary>
        /// Returns the same library constant as the base item's BinElemType, declared again here
        /// with the fully qualified type.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.BinElemType BinElemType
        {
            get
            {
                return (TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.BinElemType.BDDT_LIBRARYIPDIRECTOR);
            }
        }
    }

}
