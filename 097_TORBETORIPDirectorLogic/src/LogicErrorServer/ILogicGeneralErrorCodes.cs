/*
 * Gathers the general error codes of the logic layer as read-only ILogicErrorCode properties,
 * together with an integer StartRange. The codes cover clip and playlist operations, licences and
 * code expiry, database state, passwords, layouts, synchronisation and permissions.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal interface ILogicGeneralErrorCodes
    {
        #region Properties
        int StartRange { get; }
        ILogicErrorCode ActionNotAllowedOnThisKindOfAssetType { get; }
        /// <summary>
        /// Several codes come as a plain code plus a UserMessage twin: AllClipDeleted, ClipCreated,
        /// ClipDeleted, ClipDuplicated and ClipMoved. Each twin is a separate property, so a caller
        /// has to choose which one to raise.
        /// </summary>
        ILogicErrorCode AllClipDeleted { get; }
        ILogicErrorCode AllClipDeletedUserMessage { get; }
        ILogicErrorCode AssetCoherenceBreak { get; }
        ILogicErrorCode CantActivateKWGrid { get; }
        ILogicErrorCode CantDeleteLayout { get; }
        /// <summary>
        /// CantDeleteLogProf has two narrower variants, CantDeleteLogProfDbError and
        /// CantDeleteLogProfStillUsed.
        /// </summary>
        ILogicErrorCode CantDeleteLogProf { get; }
        ILogicErrorCode CantDeleteLogProfDbError { get; }
        ILogicErrorCode CantDeleteLogProfStillUsed { get; }
        ILogicErrorCode ClipCannotBePublished { get; }
        ILogicErrorCode ClipCreated { get; }
        ILogicErrorCode ClipCreatedUserMessage { get; }
        ILogicErrorCode ClipDeleted { get; }
        ILogicErrorCode ClipDeletedUserMessage { get; }
        ILogicErrorCode ClipDuplicated { get; }
        ILogicErrorCode ClipDuplicatedUserMessage { get; }
        ILogicErrorCode ClipMoved { get; }
        ILogicErrorCode ClipMovedUserMessage { get; }
        ILogicErrorCode ClosingPortUsed { get; }
        /// <summary>
        /// The expiration codes come in singular and plural forms, each with a 15D and a 24H
        /// variant, making six properties in all.
        /// </summary>
        ILogicErrorCode CodeExpiration { get; }
        ILogicErrorCode CodeExpiration15D { get; }
        ILogicErrorCode CodeExpiration24H { get; }
        ILogicErrorCode CodesExpiration { get; }
        ILogicErrorCode CodesExpiration15D { get; }
        ILogicErrorCode CodesExpiration24H { get; }
        ILogicErrorCode CommandQueueAborted { get; }
        ILogicErrorCode CommandTimedOut { get; }
        ILogicErrorCode ConfFileNotFound { get; }
        ILogicErrorCode CurrentVersion { get; }
        /// <summary>
        /// The database codes run from DbBadParam to DbServerNotConnected, five properties in all.
        /// </summary>
        ILogicErrorCode DbBadParam { get; }
        ILogicErrorCode DbBadVersion { get; }
        ILogicErrorCode DbExpiredLicence { get; }
        ILogicErrorCode DbNotConnected { get; }
        ILogicErrorCode DbServerNotConnected { get; }
        ILogicErrorCode InstanceAlreadyRunning { get; }
        ILogicErrorCode InvalidLicence { get; }
        ILogicErrorCode InvalidLoginPassword { get; }
        ILogicErrorCode LicenceExpired { get; }
        ILogicErrorCode LoadClipDenied { get; }
        ILogicErrorCode LoggingManagerForAdmin { get; }
        ILogicErrorCode NewPasswordEmpty { get; }
        ILogicErrorCode NewPasswordInvalid { get; }
        ILogicErrorCode NoAVSPConnection { get; }
        ILogicErrorCode NotAllowed { get; }
        ILogicErrorCode NotAllowedPublishLayout { get; }
        /// <summary>
        /// There is one code each for refusing to publish, save or update a layout. Deletion is
        /// covered by CantDeleteLayout above.
        /// </summary>
        ILogicErrorCode NotAllowedSaveLayout { get; }
        ILogicErrorCode NotAllowedToWriteInDirectory { get; }
        ILogicErrorCode NotAllowedToWriteOnNearLine { get; }
        ILogicErrorCode NotAllowedUpdateLayout { get; }
        ILogicErrorCode NoThinClient { get; }
        ILogicErrorCode OldPasswordIncorrect { get; }
        ILogicErrorCode PlaylistCannotBePublished { get; }
        ILogicErrorCode PublishMultiSameGroups { get; }
        ILogicErrorCode RecreateThumbnailsForAdmin { get; }
        ILogicErrorCode RoutingNotInstalled { get; }
        ILogicErrorCode SynchroDBNotInstalled { get; }
        ILogicErrorCode TimelineCannotBePublished { get; }
        /// <summary>
        /// Three codes describe how an XT stands with SynchroDB. SynchroDBNotInstalled is a
        /// separate code.
        /// </summary>
        ILogicErrorCode XTManagedBySynchroDB { get; }
        ILogicErrorCode XTNotManageableBySynchroDB { get; }
        ILogicErrorCode XTNotYetManagedBySynchroDB { get; }
        #endregion
    }
}
