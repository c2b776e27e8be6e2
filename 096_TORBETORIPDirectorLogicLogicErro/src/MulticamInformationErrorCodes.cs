namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    #region NameSpaces

    #endregion NameSpaces

    /// <summary>
    /// class defining SX error messages.
    /// </summary>
    internal class MulticamInformationErrorCodes
    {
        #region ENUM

        /// <summary>
        /// Base of the video-server health codes; 0x10 after 0x9 is hex, so 0x190010 follows
        /// 0x190009.
        /// </summary>
        internal static readonly int StartRange = 0x190000;

        /// <summary>
        /// Bad Genlock signal on input card 
        /// </summary>
        public static readonly ILogicErrorCode BadGenlock = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x1, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false,true, true);
      /// <summary>
      /// Bad TC or loss of TC.
      /// </summary>
      public static readonly ILogicErrorCode BadTC = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x2, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false, true, true);

        /// <summary>
        /// Bad Disk cluster
        /// </summary>
        public static readonly ILogicErrorCode BadDisk = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x3, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false, true, true);

        /// <summary>
        /// Bad Net cluster
        /// </summary>
        public static readonly ILogicErrorCode BadNet = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x4, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false,true , true);

        /// <summary>
        /// Database is corrupted
        /// </summary>
        public static readonly ILogicErrorCode DBCorrupted = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x5, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false,true, true);

        /// <summary>
        /// Number driff has been raised Genlock signal can be corrupted
        /// </summary>
        public static readonly ILogicErrorCode NumberDriftRaised = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x6, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false,true , true);

        /// <summary>
        /// IRQ divergence has been detected: the common Divergence for all card has exceed 500 µs Genlock signal can be corrupted
        /// </summary>
        public static readonly ILogicErrorCode IrqDivergenceRaised = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x7, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false, true, true);

        /// <summary>
        /// Heavy Traffic raised on SDTI
        /// </summary>
        public static readonly ILogicErrorCode HeavyTrafficOnSDTI = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x8, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false,true, true);

        /// <summary>
        /// Error when number drift raises
        /// </summary>
        public static readonly ILogicErrorCode IrqExitLineAboveX = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x9, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false,true, true);

        /// <summary>
        /// SX memory load above 70% several time a day restart required.
        /// </summary>
        public static readonly ILogicErrorCode MemoryLoadAboveXPerCent = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x10, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, false, true, true);

        /// <summary>
        /// SX is getting LTC with no mapping on the current network 
        /// </summary>
        public static readonly ILogicErrorCode BadLTCOnNetwork = new ErrorCode((int)MulticamInformationErrorCodes.StartRange + 0x11, LogicUserMessageType.LogicUserMessageType_ErrorMessage, true, false, true, true, false);
       
        #endregion
    
    }
}
