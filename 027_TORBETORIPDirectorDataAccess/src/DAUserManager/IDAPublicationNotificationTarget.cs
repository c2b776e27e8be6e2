using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// This interface allows to receive notification when IDA manager publish an element
    /// </summary>
    interface IDAPublicationNotificationTarget
    {
        /// <summary>
        /// Called once per published element with the groups it was published to.
        /// </summary>
        void ElementPublished(DAElements _type, int _id, int[] _groupIDs);
    }

    /// <summary>
    /// Describes one publication request: what is published, to which groups, and who is notified.
    /// </summary>
    interface IDAPublishParameters
    {
        // Element selected to publish, and theirs descendant.
        DAElements Element { get; }

        // List of selected elements ID
        int[] ElementIDs { get; }

        // Groups IDs that will be considered as those we want to publish in
        int[] GroupsPublished { get; }

        // When publishing an element, tell if we should remove existing publications for each elements
        bool DeleteOldPublished { get; }

        IDAPublicationNotificationTarget NotificationTarget { get; }
    }
}
