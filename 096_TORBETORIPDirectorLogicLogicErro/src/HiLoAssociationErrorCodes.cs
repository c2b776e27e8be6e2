namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    #region NameSpaces

    #endregion NameSpaces

    /// <summary>
    /// class defining HiLo association error messages.
    /// </summary>
    internal class HiLoAssociationErrorCodes
    {
        #region ENUM

        /// <summary>
        /// Codes in this class are this base plus an offset, so the range must not overlap the
        /// other code lists.
        /// </summary>
        internal static readonly int StartRange = 0x150000;

        /// <summary>
        /// HiLo link cannot be created when a clip is missing
        /// </summary>
        public static readonly ILogicErrorCode AtLeastOneClipUndefined = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x1, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);
        
        /// <summary>
        /// Lo Clip is already Associated on another Train
        /// </summary>
        public static readonly ILogicErrorCode LoStillAssociated = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x2, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);

        /// <summary>
        /// Hi Clip is already Associated on another Train
        /// </summary>
        public static readonly ILogicErrorCode HiStillAssociated = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x3, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);
        
        /// <summary>
        /// Cannot load Lo clip with Hi-Loop enabled
        /// </summary>
        public static readonly ILogicErrorCode CantUpdateLoResClip = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x4, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);
        
        /// <summary>
        ///  Cannot load Hi clip with Hi-Loop enabled
        /// </summary>
        public static readonly ILogicErrorCode CantUpdateHiResClip = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x5, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);
        
        /// <summary>
        /// Error occured while checking logs
        /// </summary>
        public static readonly ILogicErrorCode ErrorCheckLogs = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x6, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);
        
        /// <summary>
        /// Hi or LO Clips must be dropped in respective Drop LO or DropHi zone
        /// </summary>
        public static readonly ILogicErrorCode DropLoInLoResZone = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x7, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);
        
        /// <summary>
        /// A clip relation cannot be formed to itself
        /// </summary>
        public static readonly ILogicErrorCode ClipToItself = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x8, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);
        
        /// <summary>
        /// Clips associated on another train
        /// </summary>
        public static readonly ILogicErrorCode TrainsCantBeAssoc = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x9, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);

        /// <summary>
        /// Hi or LO Clips must be dropped in respective Drop LO or DropHi zone
        /// </summary>
        public static readonly ILogicErrorCode DropHiInHiResZone = new ErrorCode((int)HiLoAssociationErrorCodes.StartRange + 0x10, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);

        #endregion
    }
}
