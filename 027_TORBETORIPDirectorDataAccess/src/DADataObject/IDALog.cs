/*
 * Describes a log entry and its persistence: column-bound fields for ids, description, interest
 * level, status, tape and third-party ids, thumbnail data and version, two sets of three
 * timecodes, and a keyword list kept apart from the columns. Loading, saving and keyword handling
 * go through the methods at the end, and saving takes a callback that stores one keyword within a
 * transaction.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALog : IDADataObjectBase<IDALog>, ICloneable, IComparable, IEquatable<IDALog>, IComparable<IDALog>
    {
        [DataPrimitif("CHRONO", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> Chrono { get; }

		[DataPrimitif("DESCRIPTION", NullPolicyTypes.NullIsTolerated)]
   		 DataPrimitif<string> Description { get; }

        /// <summary>
        /// This timecode and the next two are bound to TIMECODE_PRIM, TIMECODE_TOD and
        /// TIMECODE_USER, separately from the TimeCodePrimary, TimeCodeTod and TimeCodeUser
        /// properties below, which are bound to other columns.
        /// </summary>
        [DataObjectCopyWithMethodHelper("Clone", true)]
        [DataPrimitif("TIMECODE_PRIM", NullPolicyTypes.NullIsNotTolerated)]
        DataObject<TimeCode> DoNotUseTimeCodePrimaryWithoutTypeForOptimization { get; }

        [DataObjectCopyWithMethodHelper("Clone", true)]
        [DataPrimitif("TIMECODE_TOD", NullPolicyTypes.NullIsNotTolerated)]
        DataObject<TimeCode> DoNotUseTimeCodeTodWithoutTypeForOptimization { get; }

        [DataObjectCopyWithMethodHelper("Clone", true)]
        [DataPrimitif("TIMECODE_USER", NullPolicyTypes.NullIsNotTolerated)]
        DataObject<TimeCode> DoNotUseTimeCodeUserWithoutTypeForOptimization { get; }

        [DataPrimitif("FLAG_COMMENTAIRE", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<byte> FlagComment { get; }

        [DataPrimitif("GUID", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<Guid> Guid { get; }

        /// <summary>
        /// Stored as a byte; the attribute also names LogColor.TypeUnknown for this enum.
        /// </summary>
        [DataEnum("HIGHLIGHT_COLOR", CIPRemoteConstants.LogColor.TypeUnknown, NullPolicyTypes.NullIsNotTolerated)]
        DataEnum<CIPRemoteConstants.LogColor, Byte> HighlightColor { get; }

        [DataPrimitif("ID", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> ID { get; }

        [DataPrimitif("LEVEL_INTEREST", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> InterestLevel { get; }

        /// <summary>
        /// IsKeywordChange and Keywords carry no column attribute; keywords are handled by the
        /// keyword methods below.
        /// </summary>
        bool IsKeywordChange { get; set; }

        List<IDAKeyword> Keywords { get; }

        [DataPrimitif("ID_LOGSHEET", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> LogsheetID { get; }

        [DataPrimitif("NB_PROTECTED", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> NbProtected { get; }

        [DataEnum("TIMECODE_TYPE", CIPRemoteConstants.TC_PRIMARY.TYPE_UNKNOWN, NullPolicyTypes.NullIsNotTolerated)]
        DataEnum<CIPRemoteConstants.TC_PRIMARY, Byte> PrimaryType { get; }

        [DataPrimitif("ID_PROFIL", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> ProfileID { get; }

        [DataPrimitif("THUMBNAIL_ASK", NullPolicyTypes.NullIsTolerated)]
        DataPrimitif<bool> AskForThumbnail { get; }

        /// <summary>
        /// Status is the only enum column here that tolerates null, and its attribute names
        /// SQLStatus.Unknown.
        /// </summary>
        [DataEnum("ETAT", CIPRemoteConstants.SQLStatus.Unknown, NullPolicyTypes.NullIsTolerated)]
        DataEnum<CIPRemoteConstants.SQLStatus, Byte> Status { get; }

        [DataPrimitif("TAPE_ID", NullPolicyTypes.NullIsTolerated)]
        DataPrimitif<string> TapeID { get; }

        [DataPrimitif("THIRDPARTY_ID", NullPolicyTypes.NullIsTolerated)]
        DataPrimitif<string> ThirdParty_ID { get; }

        /// <summary>
        /// ThumbnailLastQuery and ThumbnailTCRefPath do not tolerate null, while AskForThumbnail
        /// does.
        /// </summary>
        [DataPrimitif("THUMBNAIL_LAST_QUERY", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<DateTime> ThumbnailLastQuery { get; }

        [DataPrimitif("THUMBNAILTCREF", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<string> ThumbnailTCRefPath { get; }

        TimeCodeGlobalInfo TimeCodeGlobalInfo { get; set; }

        [DataObjectCopyWithMethodHelper("Clone", true)]
        [DataPrimitif("XP4", NullPolicyTypes.NullIsNotTolerated)]
        DataObject<TimeCode> TimeCodePrimary { get; }

        [DataObjectCopyWithMethodHelper("Clone", true)]
        [DataPrimitif("XC4", NullPolicyTypes.NullIsNotTolerated)]
        DataObject<TimeCode> TimeCodeTod { get; }

        [DataObjectCopyWithMethodHelper("Clone", true)]
        [DataPrimitif("XC5", NullPolicyTypes.NullIsNotTolerated)]
        DataObject<TimeCode> TimeCodeUser { get; }

        [DataPrimitif("VERSION", NullPolicyTypes.NullIsNotTolerated)]
        DataPrimitif<int> Version { get; }

        object CloneEx();

        /// <summary>
        /// The bool controls the was-changed flag after loading, and the matching bool of
        /// SaveIntoDBEx resets it after saving.
        /// </summary>
        ReturnCode LoadFromDBEx(bool _SetWasChanged);
        //avec auto flag is modified à false
        ReturnCode SaveIntoDBEx(bool _ResetWasChanged, int _UserId, Func<IDADBTransaction, IDAKeyword, ReturnCodeGeneric<int>> _saveKeyword);
        ReturnCode InsertLogAccess(int _UserId);


        /// <summary>
        /// The Retrieve overloads read keywords either on their own or through a caller's
        /// transaction, and each returns a bool.
        /// </summary>
        ReturnCode InitKeywords();
        bool RetrieveKeywordsFromDB();
        bool RetrieveKeywordsFromDB(IDADBTransaction _IpRemoteDB);
        /// <summary>
        /// Both SaveKeywords overloads take the same callback as SaveIntoDBEx, which receives a
        /// transaction and one keyword and returns a ReturnCodeGeneric&lt;int&gt;; the second
        /// overload supplies the transaction itself.
        /// </summary>
        bool SaveKeywords(Func<IDADBTransaction, IDAKeyword, ReturnCodeGeneric<int>> _saveKeyword);
        bool SaveKeywords(IDADBTransaction _IpRemoteDb, Func<IDADBTransaction, IDAKeyword, ReturnCodeGeneric<int>> _saveKeyword);
    }
}
