namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #region ILogicIpdBasedPlaylistImport
    /// <summary>   Interface for logic ipd based playlist import. </summary>
    internal interface ILogicIpdBasedPlaylistImport : ILogicIpdBasedPlaylistItem
    {
        #region Properties

        /// <summary>
        /// Media id of the auxiliary track for the imported playlist, paired with AuxTrackID on the
        /// base item.
        /// </summary>
        string AuxTrackUmID
        {
            get;
            set;
        }

        /// <summary>
        /// Ids of the bins that the imported playlist goes into; the list may be empty, and it is
        /// settable, so the list can be replaced as a whole.
        /// </summary>
        List<int> BinIds
        {
            get;
            set;
        }

        /// <summary>
        /// Metadata profile applied at import; it is settable and may be unassigned.
        /// </summary>
        ILogicMetaDataProfile Profile
        {
            get;
            set;
        }

        /// <summary>
        /// Ids of the groups that the imported playlist is published to.
        /// </summary>
        List<int> PublishedGroupIds
        {
            get;
            set;
        }

        /// <summary>
        ///  The TC track of the lsm machine when the asset is a capture or a partial capture
        /// </summary>
        TimeCode TCTrack
        {
            // Settable on import; the summary ties it to capture and partial-capture assets only.
            get;
            set;
        }

        /// <summary>
        /// VideoFormat of the clip
        /// </summary>
        CIPRemoteConstants.LSM_Video VideoFormat
        {
            // This hides the byte VideoFormat of the element with a typed LSM_Video value; the two
            // are different types, so a conversion is needed between them.
            get;
            set;
        }

        /// <summary>
        /// gets or sets the with date flag
        /// </summary>
        /// <returns>true : this playloadIpdBasedItem will not be sent to near machine</returns>
        /// <remarks>true : this playloadIpdBasedItem will not be sent to near machine</remarks>
        bool WithDate
        {
            // When true the item is not sent to the near machine; WithDate is therefore the switch
            // that decides whether a send happens.
            get;
            set;
        }

        /// <summary>
        /// Ids of the XT entries linked to this import.
        /// </summary>
        List<uint> XtList
        {
            // The element contract states that this list is rebuilt when a download restore
            // completes for an element it references.
            get;
            set;
        }

        /// <summary>
        /// Tree of the imported elements in nested-set form; the member is lower-case, unlike its
        /// siblings, and must be referenced by that exact name.
        /// </summary>
        List<ILogicNestedSetTreeNode<ILogicIpdBasedPlaylistElem>> elemTree
        {
            get;
            set;
        }

        #endregion
    }
    #endregion
}
