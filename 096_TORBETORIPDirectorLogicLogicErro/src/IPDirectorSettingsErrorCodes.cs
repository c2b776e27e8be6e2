/*
 * Defines the settings error codes as static, read-only ILogicErrorCode instances, each numbered
 * as StartRange plus a small hexadecimal offset. An ErrorMsg built from one of these codes gets
 * its text from LogicStatic.Instance.ErrorServer.GetMessage. When that ErrorMsg has no resource
 * error text, its Level falls back to the code's level, which is the error level for every entry
 * here. Each ErrorCode takes a number, a level and three booleans, in the same order as the
 * _InTaskBar, _WithPopup and _InLogFile parameters of FactoryPrivate.CreateILogicErrorCode.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    #region NameSpaces

    #endregion NameSpaces

    /// <summary>
    /// Class defining settings error messages.
    /// </summary>
    internal class IPDirectorSettingsErrorCodes 
    {
        #region ENUM

        /// <summary>
        /// This is a static readonly field, not a const, so static initializers run in textual
        /// order and it must stay above the codes that read it. If it were moved below them, they
        /// would add their offsets to 0. Offsets under 0x10000 keep every code in the 0x16xxxx
        /// block, apart from the 0x150000 and 0x180000 blocks used by the other code classes.
        /// </summary>
        internal static readonly int StartRange = 0x160000;

        /// <summary>
        ///Config needed
        /// </summary>
        public static readonly ILogicErrorCode ConfigNeeded = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x1, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);

        /// <summary>
        /// Settings not correct
        /// </summary>
        public static readonly ILogicErrorCode SettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x2, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, true, true);
        /// <summary>
        /// Clip duration conflict with Pre Postmark
        /// </summary>
        public static readonly ILogicErrorCode ClipDurationError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x3, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        /// <summary>
        /// Clip duration conflict with Pre Postmark
        /// </summary>
        public static readonly ILogicErrorCode PrePostMarkError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x4, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        /// <summary>
        /// XT structured clip duration conflict with predefined duration  
        /// </summary>
        public static readonly ILogicErrorCode XTStructureError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x5, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        /// <summary>
        /// Cannot update setting
        /// </summary>
        public static readonly ILogicErrorCode UpdateSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x6, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);

        /// <summary>
        /// From here on, each update-setting code passes false for all three display and log flags.
        /// Only ConfigNeeded and SettingError pass false, true, true.
        /// </summary>
        public static readonly ILogicErrorCode UpdateFRSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x7, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateFFSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x8, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdatePVarSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x9, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);

        /// <summary>
        /// The offsets are hexadecimal, so they jump from 0x9 to 0x10 and leave 0xA to 0xF unused.
        /// This entry's code is 0x160000 + 0x10 = 0x160010, which is 1441808 in decimal.
        /// </summary>
        public static readonly ILogicErrorCode UpdateAutoPlayLoadSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x10, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateKeyDefaultOutputSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x11, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateCreateClipsOnAllGangedRecordersSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x12, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateGuardbandsSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x13, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateDefaultClipDurationSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x14, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateOpenSaveClipWindowSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x15, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdatePremarkSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x16, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdatePostmarkSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x17, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateDefXTSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x18, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateLastCreatedListSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x19, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        /// <summary>
        /// Offsets jump again, from 0x19 to 0x20, leaving 0x1A to 0x1F unused. This entry's code is
        /// therefore 0x160020.
        /// </summary>
        public static readonly ILogicErrorCode UpdateDefFXSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x20, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateDefAudioSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x21, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateDefFXDurSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x22, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateDefAudioDurSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x23, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        public static readonly ILogicErrorCode UpdateDefPrerollSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x24, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);
        /// <summary>
        /// The highest offset in use is 0x25, giving code 0x160025. A new entry needs an offset
        /// that no other code in this class uses, because each number stands for a single message.
        /// </summary>
        public static readonly ILogicErrorCode UpdateDefItemSpeedSettingError = new ErrorCode((int)IPDirectorSettingsErrorCodes.StartRange + 0x25, LogicUserMessageType.LogicUserMessageType_ErrorMessage, false, false, false);


        #endregion
    }
}
