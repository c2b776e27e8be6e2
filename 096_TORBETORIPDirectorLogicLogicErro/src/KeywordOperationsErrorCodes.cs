/*
 * Defines the error and notice codes for keyword, dictionary and keyword grid operations, based at
 * 0x00090000. Each field is one shared ErrorCode built once at type initialization. Offsets here
 * are decimal, 1 to 57, but they jump where a hex count rolls over, so the values read like the
 * hex sequences in the other classes. Most entries are Error with flags (false, true, true).
 * CantConnectDB uses a different flag set, and the two dictionary import/export results are
 * Information.
 */
namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    /// <summary>
    /// Static fields only. Being internal, its codes are reachable only within this assembly.
    /// </summary>
    internal class KeywordOperationsErrorCodes
    {
        #region Fields
        /// <summary>
        /// Base added to every offset below, giving codes from 0x00090001 upward. As a static
        /// readonly field it is assigned in textual order with the others. It must stay above every
        /// field that reads it, or those fields would be built from 0.
        /// </summary>
        internal static readonly int StartRange = 0x00090000;

        /// <summary>
        /// The only code in this class with flags (false, false, true). Every other entry here uses
        /// (false, true, true).
        /// </summary>
        public static readonly ILogicErrorCode CantConnectDB =
            new ErrorCode(StartRange + 1, (LogicUserMessageType)LogicUserMessageType.Error, false, false, true);

        /// <summary>
        /// First of the entries using (false, true, true), the pattern that runs to the end of the
        /// class.
        /// </summary>
        public static readonly ILogicErrorCode RenameCancelled =
            new ErrorCode(StartRange + 2, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);

        public static readonly ILogicErrorCode DelUnusedFailed =
            new ErrorCode(StartRange + 3, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);

        public static readonly ILogicErrorCode ExportFailed =
            new ErrorCode(StartRange + 4, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);

        public static readonly ILogicErrorCode InvalidRefresh =
            new ErrorCode(StartRange + 5, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);

        public static readonly ILogicErrorCode KWBelongDico =
            new ErrorCode(StartRange + 6, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);

        public static readonly ILogicErrorCode DeleteKWFailed =
            new ErrorCode(StartRange + 7, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);

        public static readonly ILogicErrorCode AddNoRight =
            new ErrorCode(StartRange + 8, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);

        public static readonly ILogicErrorCode InvalidKWListType =
            new ErrorCode(StartRange + 9, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);


        /// <summary>
        /// Offset 16 follows 9, so 10 to 15 are not used. Decimal 16 is 0x10, the same hex rollover
        /// step the other classes show.
        /// </summary>
        public static readonly ILogicErrorCode CreateKWGridWrongRights =
            new ErrorCode(StartRange + 16, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode DeleteDictWrongRights =
           new ErrorCode(StartRange + 17, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode DictKeywordAlreadyExists =
           new ErrorCode(StartRange + 18, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantDeleteDictItem =
           new ErrorCode(StartRange + 19, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantDeleteDictItems =
           new ErrorCode(StartRange + 20, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantDeleteDictItemMS =
           new ErrorCode(StartRange + 21, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantDeleteDictItemsMS =
           new ErrorCode(StartRange + 22, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantExportDictBadFile =
           new ErrorCode(StartRange + 23, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        /// <summary>
        /// Uses the Information type, so this field carries a success notice through the same
        /// ErrorCode shape as the failures around it. DictImported below does the same.
        /// </summary>
        public static readonly ILogicErrorCode DictExported =
           new ErrorCode(StartRange + 24, (LogicUserMessageType)LogicUserMessageType.Information, false, true, true);
        public static readonly ILogicErrorCode DictImported =
           new ErrorCode(StartRange + 25, (LogicUserMessageType)LogicUserMessageType.Information, false, true, true);
        /// <summary>
        /// Offset 32 (0x20) follows 25 (0x19), leaving 26 to 31 unassigned.
        /// </summary>
        public static readonly ILogicErrorCode CantImportDictBadFile =
           new ErrorCode(StartRange + 32, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantImportDictBadFormat =
           new ErrorCode(StartRange + 33, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode RenameKWGridWrongRights =
           new ErrorCode(StartRange + 34, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode ExportKWGridWrongRights =
           new ErrorCode(StartRange + 35, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode PublishKWGridWrongRights =
           new ErrorCode(StartRange + 36, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode LoadKWInEditMode =
           new ErrorCode(StartRange + 37, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode GridEditedBy =
           new ErrorCode(StartRange + 38, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode KWGridWithTooManyTabs =
           new ErrorCode(StartRange + 39, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode KWGridInvalidFormat =
           new ErrorCode(StartRange + 40, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode DropOnlyInEditMode =
           new ErrorCode(StartRange + 41, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        /// <summary>
        /// Offset 48 (0x30) follows 41 (0x29), leaving 42 to 47 unassigned.
        /// </summary>
        public static readonly ILogicErrorCode CantLoadCreatedDictionary =
           new ErrorCode(StartRange + 48, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantLoadUpdatedDictionary =
           new ErrorCode(StartRange + 49, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantLoadDictionary =
           new ErrorCode(StartRange + 50, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantCreateDictionary =
           new ErrorCode(StartRange + 51, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantUpdateDictionary =
           new ErrorCode(StartRange + 52, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantUpdateDictionaryEditedBy =
           new ErrorCode(StartRange + 53, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        public static readonly ILogicErrorCode CantDeleteDictionary =
           new ErrorCode(StartRange + 54, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        /// <summary>
        /// Offset 55, 0x37 in hex.
        /// </summary>
        public static readonly ILogicErrorCode CantInsertKWWrongRights =
           new ErrorCode(StartRange + 55, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        /// <summary>
        /// Offset 57 comes after 55, so 56 is not held by any field. This last code is 0x00090039.
        /// </summary>
        public static readonly ILogicErrorCode CantDeleteKWGridWrongRights =
           new ErrorCode(StartRange + 57, (LogicUserMessageType)LogicUserMessageType.Error, false, true, true);
        #endregion
    }
}
