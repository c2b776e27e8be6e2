namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    #region NameSpaces

    #endregion NameSpaces

    /// <summary>
    /// Class defining metadata error messages.
    /// </summary>
    internal class MetaDataErrorCodes
    {
        #region ENUM

        /// <summary>
        /// Base of the metadata codes; an entry's value is this plus its offset, for example
        /// 0x180003 for CannotChangeSession.
        /// </summary>
        internal static readonly int StartRange = 0x180000;

        /// <summary>
        /// Profilename has been already used
        /// </summary>
        public static readonly ILogicErrorCode ProfileNameExists = new ErrorCode((int)MetaDataErrorCodes.StartRange + 0x1, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false , true , false);

        /// <summary>
        /// New session couldn't be logged. give the user a chance to save the modification in the current session or cancel the operation
        /// </summary>
        public static readonly ILogicErrorCode CannotLogWithCurrentSession = new ErrorCode((int)MetaDataErrorCodes.StartRange + 0x2, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false , true , false);

        /// <summary>
        /// Result of cannotLogWithCurrentSession, current session couldn't be saved at session change request.
        /// </summary>
        public static readonly ILogicErrorCode CannotChangeSession = new ErrorCode((int)MetaDataErrorCodes.StartRange + 0x3, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false , true , false);

        /// <summary>
        /// An information message flagged for the taskbar only, with no popup.
        /// </summary>
        public static readonly ILogicErrorCode ProfilesLoaded = new ErrorCode((int)MetaDataErrorCodes.StartRange + 0x4, LogicUserMessageType.LogicUserMessageType_InformationMessage, true , false , false);

        public static readonly ILogicErrorCode ProfilesUsedInLogsheet = new ErrorCode((int)MetaDataErrorCodes.StartRange + 0x5, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true , true , false);

        public static readonly ILogicErrorCode ProfileWithNoUF = new ErrorCode((int)MetaDataErrorCodes.StartRange + 0x6, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false , true , false);

        /// <summary>
        /// A warning shown in the taskbar but not as a popup.
        /// </summary>
        public static readonly ILogicErrorCode CannotUserProfileWithNoUF = new ErrorCode((int)MetaDataErrorCodes.StartRange + 0x7, LogicUserMessageType.LogicUserMessageType_WarningMessage, true , false , false);

        /// <summary>
        /// An error flagged for both the taskbar and a popup.
        /// </summary>
        public static readonly ILogicErrorCode ProfileWithNoName = new ErrorCode((int)MetaDataErrorCodes.StartRange + 0x8, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, true, false);

        #endregion
    }
}
