using System;
using System.Linq;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Holds general codes for licences, database access, passwords, layouts, clip notices and
    /// commands. They are numbered as offsets from LogicCommunication.LogicMaxErrorCode, so the
    /// values sit above that constant.
    /// </summary>
    internal class GeneralErrorCodes : ILogicGeneralErrorCodes
    {
        #region Attributes

        /// <summary>
        /// The base for this class. With a base of M, LicenceExpired is M + 1 and
        /// NotAllowedToWriteInDirectory is M + 773. The offsets are not contiguous, so the count of
        /// properties does not match the span of the range.
        /// </summary>
        public int StartRange { get; private set; }

        /// <summary>
        /// The XT you wish to manage is already managed by SynchroDB
        /// </summary>
        public ILogicErrorCode XTManagedBySynchroDB
        {
            get;
            private set;
        }

        /// <summary>
        /// The XT you wish to manage is not manageable by SynchroDB
        /// </summary>
        public ILogicErrorCode XTNotManageableBySynchroDB
        {
            get;
            private set;
        }

        /// <summary>
        /// The XT you wish to manage is not yet managed by the IPDirector, you must first manage it from the XTManagedBySynchroDB view.
        /// </summary>
        public ILogicErrorCode XTNotYetManagedBySynchroDB
        {
            get;
            private set;
        }

        /// <summary>
        /// A clip has been successfully created
        /// </summary>
        public ILogicErrorCode ClipCreatedUserMessage
        {
            // The UserMessage and plain versions of each clip notice come in pairs. The
            // UserMessage one goes to the status bar and alerts the user, while the plain one has
            // all three flags false. Both use message kind HighLevel.
            get;
            private set;
        }

        /// <summary>
        /// A clip has been successfully created
        /// </summary>
        public ILogicErrorCode ClipCreated
        {
            // Offset 6. All three flags are false, so it is neither shown on the status bar nor
            // alerted. It is the quiet partner of ClipCreatedUserMessage.
            get;
            private set;
        }

        /// <summary>
        /// A clip has been successfully moved
        /// </summary>
        public ILogicErrorCode ClipMovedUserMessage
        {
            get;
            private set;
        }

        /// <summary>
        /// A clip has been successfully moved
        /// </summary>
        public ILogicErrorCode ClipMoved
        {
            // Offset 8. This is the quiet partner of ClipMovedUserMessage at offset 7.
            get;
            private set;
        }

        /// <summary>
        /// A clip has been successfully duplicated
        /// </summary>
        public ILogicErrorCode ClipDuplicatedUserMessage
        {
            get;
            private set;
        }

        /// <summary>
        /// A clip has been successfully duplicated
        /// </summary>
        public ILogicErrorCode ClipDuplicated
        {
            // Offset 16, which follows ClipDuplicatedUserMessage at 9. Offsets 10 to 15 are not
            // assigned in this class.
            get;
            private set;
        }

        /// <summary>
        /// A clip has been successfully deleted
        /// </summary>
        public ILogicErrorCode ClipDeletedUserMessage
        {
            get;
            private set;
        }

        /// <summary>
        /// A clip has been successfully deleted
        /// </summary>
        public ILogicErrorCode ClipDeleted
        {
            // Offset 18. This is the quiet partner of ClipDeletedUserMessage at offset 17.
            get;
            private set;
        }

        /// <summary>
        /// Alert user that all clips have been successfully deleted
        /// </summary>
        public ILogicErrorCode AllClipDeletedUserMessage
        {
            get;
            private set;
        }

        /// <summary>
        /// All clips have been successfully deleted
        /// </summary>
        public ILogicErrorCode AllClipDeleted
        {
            // Offset 20. This is the quiet partner of AllClipDeletedUserMessage at offset 19.
            get;
            private set;
        }
        /// <summary>
        /// Licence expired code
        /// </summary>
        public ILogicErrorCode LicenceExpired { get; private set; }
        /// <summary>
        /// Invalid licence code
        /// </summary>
        public ILogicErrorCode InvalidLicence { get; private set; }
        /// <summary>
        /// Offsets 257 and 258 are high level with no status bar. The next two publish codes, 259
        /// and 260, are the other way round.
        /// </summary>
        public ILogicErrorCode LoadClipDenied { get; private set; }
        /// <summary>
        /// Offset 258.
        /// </summary>
        public ILogicErrorCode ClosingPortUsed { get; private set; }

        /// <summary>
        /// A Clip cannot be sent to Publish, d'ont call HSM at all
        /// </summary>
        public ILogicErrorCode ClipCannotBePublished { get; private set; }

        /// <summary>
        /// A Playlist cannot be sent to Publish, d'ont call HSM at all
        /// </summary>
        public ILogicErrorCode PlaylistCannotBePublished { get; private set; }
        /// <summary>
        /// Offsets 261 to 265 cover database and login failures. They are high level, skip the
        /// status bar and alert the user.
        /// </summary>
        public ILogicErrorCode DbServerNotConnected { get; private set; }
        public ILogicErrorCode DbNotConnected { get; private set; }
        public ILogicErrorCode DbBadVersion { get; private set; }
        public ILogicErrorCode DbBadParam { get; private set; }
        /// <summary>
        /// Offset 265. The next code in this class is PublishMultiSameGroups at 272, and offsets
        /// 266 to 271 are not assigned.
        /// </summary>
        public ILogicErrorCode InvalidLoginPassword { get; private set; }

        /// <summary>
        /// With multi selections, cannot publish same clips in different groups
        /// </summary>
        public ILogicErrorCode PublishMultiSameGroups { get; private set; }
        /// <summary>
        /// Offsets 273 to 275 cover password changes and use the same flags as the database codes.
        /// </summary>
        public ILogicErrorCode OldPasswordIncorrect { get; private set; }
        public ILogicErrorCode NewPasswordEmpty { get; private set; }
        public ILogicErrorCode NewPasswordInvalid { get; private set; }
        /// <summary>
        /// Offset 276. It has the same flags as ClipCannotBePublished and
        /// PlaylistCannotBePublished: status bar, not high level.
        /// </summary>
        public ILogicErrorCode TimelineCannotBePublished { get; private set; }
        /// <summary>
        /// Offset 277. It is high level with no status bar, which sets it apart from the publish
        /// code just before it.
        /// </summary>
        public ILogicErrorCode DbExpiredLicence { get; private set; }
        /// <summary>
        /// Send ConfFileNotFound.
        /// </summary>
        public ILogicErrorCode ConfFileNotFound { get; private set; }
        /// <summary>
        /// Cannot save the layout of another user.
        /// </summary>
        public ILogicErrorCode NotAllowedSaveLayout { get; private set; }
        /// <summary>
        /// Only an ADMIN can manage Logging Manager.
        /// </summary>
        public ILogicErrorCode LoggingManagerForAdmin { get; private set; }
        /// <summary>
        /// Only an ADMIN can manage Recreate Thumbnails.
        /// </summary>
        public ILogicErrorCode RecreateThumbnailsForAdmin { get; private set; }
        /// <summary>
        /// Send Software version
        /// </summary>
        public ILogicErrorCode CurrentVersion { get; private set; }

        /// <summary>
        /// Send informations of the reason of codes Expiration.
        /// </summary>
        public ILogicErrorCode CodeExpiration { get; private set; }
        /// <summary>
        /// Send informations of the reason of codes Expiration.
        /// </summary>
        public ILogicErrorCode CodesExpiration { get; private set; }
        /// <summary>
        /// Send informations of the reason of codes Expiration.
        /// </summary>
        public ILogicErrorCode CodeExpiration24H { get; private set; }
        /// <summary>
        /// Send informations of the reason of codes Expiration.
        /// </summary>
        public ILogicErrorCode CodesExpiration24H { get; private set; }
        /// <summary>
        /// Send informations of the reason of codes Expiration.
        /// </summary>
        public ILogicErrorCode CodeExpiration15D { get; private set; }
        /// <summary>
        /// Send informations of the reason of codes Expiration.
        /// </summary>
        public ILogicErrorCode CodesExpiration15D { get; private set; }
        /// <summary>
        /// Send informations of the reason of codes KeyWord.
        /// </summary>
        public ILogicErrorCode CantActivateKWGrid { get; private set; }
        /// <summary>
        /// Send error empty Routing Activation code.
        /// </summary>
        public ILogicErrorCode RoutingNotInstalled { get; private set; }
        /// <summary>
        /// Send error empty SynchroDB Activation code.
        /// </summary>
        public ILogicErrorCode SynchroDBNotInstalled { get; private set; }
        /// <summary>
        /// Instance of IPDirector for user already running.
        /// </summary>
        public ILogicErrorCode InstanceAlreadyRunning { get; private set; }
        /// <summary>
        /// Cannot alter the template layout, you must clone it.
        /// </summary>
        public ILogicErrorCode NotAllowedUpdateLayout { get; private set; }
        /// <summary>
        /// Cannot publicise a personnal layout.
        /// </summary>
        public ILogicErrorCode NotAllowedPublishLayout { get; private set; }
        /// <summary>
        /// Cannot delete a Public layout.
        /// </summary>
        public ILogicErrorCode CantDeleteLayout { get; private set; }
        /// <summary>
        /// Cannot delete Log Profile.
        /// </summary>
        public ILogicErrorCode CantDeleteLogProf { get; private set; }
        /// <summary>
        /// Cannot delete Log Profile still used.
        /// </summary>
        public ILogicErrorCode CantDeleteLogProfStillUsed { get; private set; }
        /// <summary>
        /// Cannot delete Log Profile.
        /// </summary>
        public ILogicErrorCode CantDeleteLogProfDbError { get; private set; }
        /// <summary>
        /// Offset 546. It is high level with no status bar, like the layout and profile codes
        /// before it.
        /// </summary>
        public ILogicErrorCode NoAVSPConnection { get; private set; }
        /// <summary>
        /// Action not allowed on this Kind Of Asset Type.
        /// </summary>
        public ILogicErrorCode ActionNotAllowedOnThisKindOfAssetType { get; private set; }
        /// <summary>
        /// Action not allowed.
        /// </summary>
        public ILogicErrorCode NotAllowed { get; private set; }
        /// <summary>
        /// Offset 549. It uses message kind HighLevel but the high level flag is false, because the
        /// kind and the flag are set separately.
        /// </summary>
        public ILogicErrorCode NoThinClient { get; private set; }
        /// <summary>
        /// Offsets 769 to 773 all go to the status bar, are not high level and alert the user.
        /// </summary>
        public ILogicErrorCode CommandTimedOut { get; private set; }
        public ILogicErrorCode CommandQueueAborted { get; private set; }
        /// <summary>
        /// Offset 771.
        /// </summary>
        public ILogicErrorCode NotAllowedToWriteOnNearLine { get; private set; }
        /// <summary>
        /// Offset 772.
        /// </summary>
        public ILogicErrorCode AssetCoherenceBreak { get; private set; }
        /// <summary>
        /// Offset 773, the highest offset in this class.
        /// </summary>
        public ILogicErrorCode NotAllowedToWriteInDirectory { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// The constructor assigns codes out of numeric order, for example offset 1 comes after
        /// offset 20. The property a code lands in depends on the name on the left of each call,
        /// not on where the call sits. The flag order is status bar, high level, alert for user, so
        /// the inline comments must stay in line with the arguments.
        /// </summary>
        public GeneralErrorCodes()
        {
            // StartRange is set to LogicCommunication.LogicMaxErrorCode, the same base every
            // offset below is added to. Codes in this class are therefore always greater than
            // StartRange.
            this.StartRange = LogicCommunication.LogicMaxErrorCode;

            //2 - XTManagedBySynchroDB
            this.XTManagedBySynchroDB = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 2,
                LogicUserMessageType.HighLevel,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //3 - XTNotManageableBySynchroDB
            this.XTNotManageableBySynchroDB = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 3,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //4 - XTNotYetManagedBySynchroDB
            this.XTNotYetManagedBySynchroDB = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 4,
                LogicUserMessageType.Warning,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //5
            this.ClipCreatedUserMessage = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 5,
                LogicUserMessageType.HighLevel,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //6
            this.ClipCreated = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 6,
                LogicUserMessageType.HighLevel,
                false /* Sb*/, false /* IsHighLevel*/, false /* AlertForUser */);

            //7
            this.ClipMovedUserMessage = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 7,
                LogicUserMessageType.HighLevel,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //8
            this.ClipMoved = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 8,
                LogicUserMessageType.HighLevel,
                false /* Sb*/, false /* IsHighLevel*/, false /* AlertForUser */);

            //9
            this.ClipDuplicatedUserMessage = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 9,
                LogicUserMessageType.HighLevel,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //16
            this.ClipDuplicated = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 16,
                LogicUserMessageType.HighLevel,
                false /* Sb*/, false /* IsHighLevel*/, false /* AlertForUser */);

            //17
            this.ClipDeletedUserMessage = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 17,
                LogicUserMessageType.HighLevel,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //18
            this.ClipDeleted = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 18,
                LogicUserMessageType.HighLevel,
                false /* Sb*/, false /* IsHighLevel*/, false /* AlertForUser */);

            //19
            this.AllClipDeletedUserMessage = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 19,
                LogicUserMessageType.HighLevel,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //20
            this.AllClipDeleted = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 20,
                LogicUserMessageType.HighLevel,
                false /* Sb*/, false /* IsHighLevel*/, false /* AlertForUser */);

            //1 - Licence Expired
            this.LicenceExpired = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 1,
                LogicUserMessageType.None,
                true /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //256 - Invalid Licence
            this.InvalidLicence = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 256,
                LogicUserMessageType.None,
                true /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //257
            this.LoadClipDenied = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 257,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //258
            this.ClosingPortUsed = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 258,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //259
            this.ClipCannotBePublished = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 259,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //260
            this.PlaylistCannotBePublished = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 260,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //261
            this.DbServerNotConnected = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 261,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //262
            this.DbNotConnected = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 262,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //263
            this.DbBadVersion = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 263,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //264
            this.DbBadParam = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 264,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //265
            this.InvalidLoginPassword = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 265,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //272
            this.PublishMultiSameGroups = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 272,
                LogicUserMessageType.HighLevel,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //273
            this.OldPasswordIncorrect = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 273,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //274
            this.NewPasswordEmpty = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 274,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //275
            this.NewPasswordInvalid = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 275,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //276
            this.TimelineCannotBePublished = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 276,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //277
            this.DbExpiredLicence = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 277,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //513 - ConfFileNotFound
            this.ConfFileNotFound = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 513,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //514 - NotAllowedSaveLayout
            this.NotAllowedSaveLayout = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 514,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //515 - LoggingManagerForAdmin
            this.LoggingManagerForAdmin = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 515,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //516 - RecreateThumbnailsForAdmin
            this.RecreateThumbnailsForAdmin = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 516,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //517 - CurrentVersion
            this.CurrentVersion = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 517,
                LogicUserMessageType.HighLevel,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //518
            this.CodeExpiration = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 518,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //519
            this.CodesExpiration = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 519,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //520
            this.CodeExpiration24H = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 520,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //521
            this.CodesExpiration24H = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 521,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //528
            this.CodeExpiration15D = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 528,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //529
            this.CodesExpiration15D = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 529,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //530 - CantActivateKWGrid
            this.CantActivateKWGrid = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 530,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //531 - RoutingNotInstalled
            this.RoutingNotInstalled = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 531,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //532 - SynchroDBNotInstalled
            this.SynchroDBNotInstalled = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 532,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //533 - InstanceAlreadyRunning
            this.InstanceAlreadyRunning = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 533,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //534
            this.NotAllowedUpdateLayout = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 534,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //535
            this.NotAllowedPublishLayout = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 535,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //536
            this.CantDeleteLayout = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 536,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //537
            this.CantDeleteLogProf = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 537,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //544
            this.CantDeleteLogProfStillUsed = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 544,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //545
            this.CantDeleteLogProfDbError = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 545,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //546
            this.NoAVSPConnection = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 546,
                LogicUserMessageType.None,
                false /* Sb*/, true /* IsHighLevel*/, true /* AlertForUser */);

            //547
            this.ActionNotAllowedOnThisKindOfAssetType = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 547,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, false /* AlertForUser */);

            //548
            this.NotAllowed = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 548,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, false /* AlertForUser */);

            //549
            this.NoThinClient = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 549,
                LogicUserMessageType.HighLevel,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //769
            this.CommandTimedOut = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 769,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //770
            this.CommandQueueAborted = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 770,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //771
            this.NotAllowedToWriteOnNearLine = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 771,
                LogicUserMessageType.None,
                true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //772
            this.AssetCoherenceBreak = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 772,
                 LogicUserMessageType.None,
                 true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);

            //773
            this.NotAllowedToWriteInDirectory = new ErrorCode(LogicCommunication.LogicMaxErrorCode + 773,
                 LogicUserMessageType.None,
                 true /* Sb*/, false /* IsHighLevel*/, true /* AlertForUser */);
        }

        #endregion
    }
}
