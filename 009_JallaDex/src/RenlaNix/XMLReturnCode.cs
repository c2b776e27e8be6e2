/*
 * Holds one problem report from reading or writing XML. Every part is fixed when the report is
 * built except the description, which can be filled in later, and the report can be formatted as a
 * single log line. Severity and Code only name the level and the kind of problem; nothing in the
 * class checks or compares them.
 */
using System;

namespace RenlaNix
{
    /// <summary>
    /// One problem found while reading or writing an XML document (import of logsheets, profiles,
    /// metadata, EDL): how bad it is, which problem, the tag and the value at fault, and the text
    /// shown to the user.
    /// </summary>
    [Serializable]
    public class XMLReturnCode
    {
        /// <summary>
        /// How bad the problem is. Callers spell the same level in several ways; each spelling is the
        /// same value, so a code made with one spelling compares equal to another.
        /// </summary>
        public enum Severity
        {
            /// <summary>
            /// Levels rise from Success at 0 to FAILED_AND_STOP at 7, so any numeric comparison
            /// between levels follows this order, and every alias below takes the number of the
            /// level it names.
            /// </summary>
            Success = 0,
            Info = 1,
            Information = Info,
            Warning = 2,
            WARNING = Warning,
            WARN = Warning,
            warning = Warning,
            /// <summary>
            /// ErrorIgnorable (3) has no other spelling and sorts between Warning (2) and Error
            /// (4).
            /// </summary>
            ErrorIgnorable = 3,
            Error = 4,
            ERROR = Error,
            ERRORR = Error,
            error = Error,
            e_sev_error = Error,
            XMLRETURNCODE_SEVERITY_ERROR = Error,
            /// <summary>
            /// ErrorMissingElement (5) sorts above every Error spelling and below FatalError (6).
            /// </summary>
            ErrorMissingElement = 5,
            FatalError = 6,
            e_sev_fatal = FatalError,
            FAILED_AND_STOP = 7
        }

        /// <summary>
        /// Which problem was found.
        /// </summary>
        public enum Code
        {
            /// <summary>
            /// Only None has an explicit value, and each later member takes the next number in
            /// listed order, so CEV_E_GENERAL is 1 and CEV_E_INVALID_TC_AV_FORMAT is 2. Inserting,
            /// removing or reordering a member shifts the number of every member after it, which
            /// matters wherever a code is kept as a number.
            /// </summary>
            None = 0,
            CEV_E_GENERAL,
            CEV_E_INVALID_TC_AV_FORMAT,
            CLIP_GUI_NOT_FOUND_SELECTED_ASSET,
            CLIP_GUI_NOT_FOUND_SELECTED_ASSET_ITEM,
            COLUMN_EXISTS,
            CONSTRAINT_VIOLATION,
            Clip_Gang_Occupied,
            Clip_Keyword_Invalid,
            Clip_Unregister,
            DATABASE_ERROR,
            DBFault,
            DB_ERROR,
            DUPLICATE_TAG,
            DataBaseError,
            EMPTY_TAG,
            EMTPY_TAG,
            Element_Missed,
            ErrorInsertFailed,
            ErrorInvalidDate,
            ErrorInvalidProfile,
            ErrorInvalidTag,
            ErrorMissingTag,
            ErrorSyntaxXML,
            FileInputNotExisting,
            GS_FileInfo_VideoFormat_BadValue,
            GS_TCIn_Invalid,
            GS_VersionError,
            INCORRECT_ATTRIBUTE,
            INCORRECT_SUBTAG,
            INVALID_DATE,
            INVALID_INTEREST_LEVEL,
            INVALID_LOG_COLOUR,
            INVALID_PARAM,
            INVALID_TIMECODE,
            INVALID_TYPE,
            INVALID_UF,
            INVALID_VIDEO_FORMAT,
            InvalidValueXMLParsing,
            KeywordSizeTooLong,
            LOG_NOT_FOUND,
            MAXIMUM_LENGTH,
            MDT_INVALID_KEYWORD,
            MISSING_ATTRIBUTE,
            MissingXMLAttribute,
            NO_ASSET_FOR_LOG,
            NO_PREDEFINED_VALUE,
            NO_RELATED_DEFINITION,
            NoDataAvailable,
            NotSupported,
            NotWellFormatted,
            PARAM_DUPLICATE,
            PARAM_EMPTY,
            PARAM_MISSING,
            PARAM_TOO_BIG,
            PARAM_WRONG,
            PROFILE_DATABASE_EXCEPTION,
            ProfileDuplicateTag,
            ProfileDuplicatedTag,
            ProfileEmptyTag,
            ProfileNameExist,
            ProfileSuccesfullyAdded,
            ProfileSuccess,
            ProfileTagInvalid,
            ProfileTagMissing,
            ProfileTagTooLong,
            ProfileWrongLengthEntry,
            TAG_MISSING,
            TAG_TOO_LONG,
            TooLongValue,
            UF_BAD_TYPE,
            UF_COLUMN_INCOMPATIBLE,
            UF_DUPLICATE_TAG,
            UF_EMPTY_TAG,
            UF_HEADER_DUPLICATE,
            UF_HEADER_EMPTY,
            UF_HEADER_NOT_FOUND,
            UF_NO_PREDEFINED_VALUE,
            UF_NO_SUCH_UF,
            UF_PREDEFINED_VALUE_NOT_FOUND,
            UF_TAG_INVALID,
            UF_TAG_NOT_FOUND,
            UF_TAG_TOO_LONG,
            UF_TOO_LONG,
            UF_TYPE_INCOMPATIBLE,
            UF_TYPE_NOT_SUPPORTED,
            UNDEFINED_TIMECODE,
            UnknownGroup,
            UnknownLog,
            UnknownLogSheet,
            UnknownValue,
            UserFieldsFound,
            XMLDBError,
            XMLError,
            XMLRETURNCODE_CODE_REMOTE_DB_FAILED,
            XML_CONVERSION_ERROR,
            XML_DUPLICATED_TAG,
            XML_FILE_ERROR,
            XML_GENERIC_INVALID_TAG_CONTENT,
            XML_IMPORT_INVALID_TC,
            XML_INVALID_ATTRIBUTE_VALUE,
            XML_METADATA_DUPLICATE_ERROR,
            XML_METADATA_EMPTY_ERROR,
            XML_METADATA_FILE_NOT_VALID,
            XML_METADATA_NODE_ALREADY_EXIST,
            XML_METADATA_NODE_NOT_FOUND,
            XML_METADATA_NO_IMPORT_DATA,
            XML_METADATA_TYPE_INCOMPATIBLE,
            XML_SUB_TAG_MISSING,
            XML_TAG_IS_EMPTY,
            XML_TAG_TOO_LONG,
            XML_UNKNOWN_METADATA,
            XML_UNKNOWN_TAG,
            XML_USER_FIELDS_NO_DATA,
            XML_VALUE_INVALID,
            XML_VALUE_TOO_LONG,
            XML_WRONG_ELEMENT,
            _24_OPERATION_FAILED,
            _52_INVALID_XML_TAG,
            _53_SUCCESFULL_OPERATION,
            _81_AFTER_LONGNAME_IMPORT,
            badTimecode,
            badparameter,
            e_code_group_not_found,
            e_code_invalid_value,
            e_code_not_found,
            e_code_select_failed,
            edlTypeNotValid,
            missingNode,
            unknown,
            valueNotRecognized,
            wrongDurationValue,
            wrongIterationValue
        }

        /// <summary>
        /// Every field except m_Description is readonly, so the severity, code, tag and value are
        /// fixed by the constructor and only the description can change afterwards.
        /// </summary>
        private readonly Severity m_Type;
        private readonly Code m_ErrorCode;
        private readonly string m_ProblemValue;
        private readonly string m_ProblemTag;
        private string m_Description;

        /// <summary>
        /// Arguments are stored as given, with no checks. An omitted description becomes an empty
        /// string, while an explicit null stays null. Note the argument order: the value comes
        /// before the tag.
        /// </summary>
        public XMLReturnCode(Severity _type, Code _errorCode, string _problemValue, string _problemTag, string _description = "")
        {
            m_Type = _type;
            m_ErrorCode = _errorCode;
            m_ProblemValue = _problemValue;
            m_ProblemTag = _problemTag;
            m_Description = _description;
        }

        /// <summary>
        /// Only the number is kept, so a code built with WARN cannot be told apart from one built
        /// with Warning.
        /// </summary>
        public Severity Type { get { return m_Type; } }

        public Code ErrorCode { get { return m_ErrorCode; } }

        /// <summary>
        /// The value that was refused.
        /// </summary>
        public string ProblemValue { get { return m_ProblemValue; } }

        /// <summary>
        /// The XML tag (or attribute) where the problem was found.
        /// </summary>
        public string ProblemTag { get { return m_ProblemTag; } }

        /// <summary>
        /// This is the only settable member, so a caller can build the code first and attach the
        /// user-facing text later.
        /// </summary>
        public string Description { get { return m_Description; } set { m_Description = value; } }

        /// <summary>
        /// One line for the logs.
        /// </summary>
        public override string ToString()
        {
            // Null fields print as empty text. With ErrorIgnorable, TAG_TOO_LONG, tag "Name",
            // value "abc" and no description, this gives "ErrorIgnorable TAG_TOO_LONG tag:'Name'
            // value:'abc' " with a trailing space. For a level with several spellings, the printed
            // name is whichever one enum formatting picks, not necessarily the one the caller
            // used.
            return String.Format("{0} {1} tag:'{2}' value:'{3}' {4}", m_Type, m_ErrorCode, m_ProblemTag, m_ProblemValue, m_Description);
        }
    }
}
