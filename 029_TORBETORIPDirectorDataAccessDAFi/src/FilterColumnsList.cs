/*
 * Resolves the column names used in filter requests into data-access column objects and filter
 * value types, for three families of columns. Clip and Edit names are lowercased and looked up in
 * two per-instance dictionaries that the constructor builds. Log and logsheet names are matched,
 * ignoring case, against one static list of definitions. Names carrying a metadata prefix are
 * resolved by name through DAStatic's profile definitions and FactoryPrivate's column factory
 * instead. The Clip and Edit methods report failure through an error string or eNothing, while the
 * log methods ending in _TE throw; GetInvalidLogColumns_TE is the validator they share, and
 * LogMetadataFilter separates static log names from metadata names.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;


namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Implements IDAFilterColumnsList, holding three lookup tables: a static list of log and
    /// logsheet definitions plus one Clip and one Edit dictionary per instance.
    /// </summary>
    class FilterColumnsList: IDAFilterColumnsList
    {   
        /// <summary>
        /// Log metadata prefix
        /// </summary>
        protected static readonly string LOG_METADATA_PREFIX = "Log.Metadata.";
        /// <summary>
        /// Matched ignoring case, like LOG_METADATA_PREFIX. Static names such as "Logsheet.Name"
        /// start with "Logsheet." but not with this full prefix, so they still count as static
        /// columns.
        /// </summary>
        protected static readonly string LOGSHEET_METADATA_PREFIX = "Logsheet.Metadata.";
        /// <summary>
        /// Filled once by the static constructor and only read afterwards. Its order decides the
        /// order of the static columns that GetIPDColumnForWSLogColumn_TE returns.
        /// </summary>
        protected static List<IDALogColumndefinition> LogColumns { get; set; }
        /// <summary>
        /// The column definitions are static, so every instance shares the same list. Names are
        /// matched case-insensitively in GetIPDColumnForWSLogColumn_TE, GetTypeForWSLogColumn_TE
        /// and GetInvalidLogColumns_TE.
        /// </summary>
        static FilterColumnsList()
        {
            // Each definition links a name, its filter value type, the data-access column it reads
            // and the element type it belongs to.
            LogColumns = new List<IDALogColumndefinition>();
            #region Logsheetcolumns

            // The element type passed last, not the region, tells which element a column belongs
            // to. Several entries in the LogColumns region below also carry eLogsheet.
            LogColumns.Add(new LogColumndefinition("Logsheet.Name", DAFilterColumnTypeEnum.eString, DAColumnName.Account_Name, DAElementType.eLogsheet));
            LogColumns.Add(new LogColumndefinition("Logsheet.Description", DAFilterColumnTypeEnum.eString, DAColumnName.IGO_Description, DAElementType.eLogsheet));
            LogColumns.Add(new LogColumndefinition("Logsheet.Date", DAFilterColumnTypeEnum.eDate, DAColumnName.IGOMetadata_Creationdate, DAElementType.eLogsheet));

            #endregion LogsheetColumns

            #region LogColumns
            LogColumns.Add(new LogColumndefinition("PrimaryTC", DAFilterColumnTypeEnum.eTimecode, DAColumnName.IGOMetadata_PrimaryTimecode, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("Color", DAFilterColumnTypeEnum.eNumeric, DAColumnName.IGOMetadata_Color, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("Description", DAFilterColumnTypeEnum.eString, DAColumnName.IGOMetadata_Description, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("Level", DAFilterColumnTypeEnum.eNumeric, DAColumnName.IGOMetadata_Level, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("PrimaryTCDate", DAFilterColumnTypeEnum.eDate, DAColumnName.IGOMetadata_PrimaryTimecodeDate, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("TCTOD", DAFilterColumnTypeEnum.eTimecode, DAColumnName.IGOMetadata_TCTOD, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("TCTODDate", DAFilterColumnTypeEnum.eDate, DAColumnName.IGOMetadata_TCTODDate, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("TCUser", DAFilterColumnTypeEnum.eTimecode, DAColumnName.IGOMetadata_TCUser, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("TCUserDate", DAFilterColumnTypeEnum.eDate, DAColumnName.IGOMetadata_TCUserDate, DAElementType.eLogging));
            // These entries use eMultipleString, so GetTypeForWSLogColumn_TE only accepts them
            // alongside other eMultipleString columns.
            LogColumns.Add(new LogColumndefinition("KW", DAFilterColumnTypeEnum.eMultipleString, DAColumnName.IGOMetadata_Keyword, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("Participants", DAFilterColumnTypeEnum.eMultipleString, DAColumnName.IGOMetadata_Participants, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("Logsheet.KW", DAFilterColumnTypeEnum.eMultipleString, DAColumnName.Account_Category, DAElementType.eLogsheet));
            LogColumns.Add(new LogColumndefinition("ParentParticipants", DAFilterColumnTypeEnum.eMultipleString, DAColumnName.IGOMetadata_ParentContributors, DAElementType.eLogsheet));
            LogColumns.Add(new LogColumndefinition("AssociatedClips", DAFilterColumnTypeEnum.eNumeric, DAColumnName.IGOMetadata_AssociatedClips, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("Published", DAFilterColumnTypeEnum.eString, DAColumnName.Account_IsDefault, DAElementType.eLogsheet));
            LogColumns.Add(new LogColumndefinition("Owner", DAFilterColumnTypeEnum.eString, DAColumnName.IGOMetadata_WindowsUser, DAElementType.eLogsheet));
            LogColumns.Add(new LogColumndefinition("TapeID", DAFilterColumnTypeEnum.eString, DAColumnName.TORBETOR_DeviceInstance, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("Logsheet.ProfileName", DAFilterColumnTypeEnum.eString, DAColumnName.IGOMetadata_ProfileName, DAElementType.eLogsheet));
            LogColumns.Add(new LogColumndefinition("LogProfileAK", DAFilterColumnTypeEnum.eString, DAColumnName.IGOMetadata_LogProfileID, DAElementType.eLogging));
            LogColumns.Add(new LogColumndefinition("LogsheetProfileUF", DAFilterColumnTypeEnum.eString, DAColumnName.IGOMetadata_LogsheetProfileID, DAElementType.eLogsheet));

            #endregion LogColumns
        }

        /// <summary>
        /// Local Regular Expression for date
        /// </summary>
        private Regex m_RegexDate;
        /// <summary>
        /// Local Regular Expression for unsigned integer
        /// </summary>
        private Regex m_RegexInteger;
        /// <summary>
        /// Local Regular Expression for timecode
        /// </summary>
        private Regex m_RegexTimeCode;
        /// <summary>
        /// Column list for Clip
        /// </summary>
        private Dictionary<string, IDAFilterColumn> s_ListClip;
        /// <summary>
        /// Column list for Edit
        /// </summary>
        private Dictionary<string, IDAFilterColumn> s_ListEdit;

        /// <summary>
        /// Accessor for Regex Date
        /// </summary>
        public Regex RegexDate { get { return this.m_RegexDate; } }
        /// <summary>
        /// Matches digits only, and matches the empty string as well because the group is repeated
        /// zero or more times.
        /// </summary>
        public Regex RegexInteger { get { return this.m_RegexInteger; } }
        /// <summary>
        /// Accepts hours 00-23, minutes and seconds 00-59, optional frames 00-29 after ';' or ':',
        /// and an optional trailing space or '.'. For example, "10:20:30" and "10:20:30;15" match,
        /// but "10:20" does not, because the seconds part is required.
        /// </summary>
        public Regex RegexTimeCode { get { return this.m_RegexTimeCode; } }

        /// <summary>
        /// Accessor for LogColumn
        /// </summary>
        public ReadOnlyCollection<IDALogColumndefinition> LogColumnDefs
        {
            get
            {
                // Wraps the shared static list in a new read-only view on each call. Callers
                // cannot add or remove through the view, but they see the same list that every
                // instance uses.
                return LogColumns.AsReadOnly();
            }
        }

        /// <summary>
        /// Returns true when a name starts with neither metadata prefix, ignoring case. True
        /// therefore marks a static log column. "Color" gives true, while "log.metadata.x" gives
        /// false. The protected setter lets a subclass replace the predicate.
        /// </summary>
        public Func<string, bool> LogMetadataFilter { get; protected set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public FilterColumnsList()
            : base()
        {
            // Any exception thrown while building the tables is logged and not rethrown. The
            // instance is still created, and fields assigned before the failure keep their values.
            try
            {
                // Requires the exact form of a four-digit year, month 01-12, day 01-31, 'T', hour
                // 00-23, then minutes and seconds 00-59, with no time zone or fraction.
                this.m_RegexDate = new Regex("^(([0-9][0-9][0-9][0-9])-(([0][1-9])|(1[0-2]))-((0[1-9])|([1-2][0-9])|(3[01]))T(([0-1][0-9])|(2[0-3])):([0-5][0-9]):([0-5][0-9]))$", RegexOptions.Compiled);
                this.m_RegexInteger = new Regex("^([0-9])*$", RegexOptions.Compiled);
                this.m_RegexTimeCode = new Regex("^(([0-1][0-9])|(2[0-3])):([0-5][0-9])(:[0-5][0-9]([;:]([0-2][0-9]))?)[ .]?$", RegexOptions.Compiled);

                #region Clips
                // Keys are lowercase because GetIPDColumnForWSColumn and GetTypeForWSColumn
                // lowercase the requested name before looking it up. Dictionary.Add throws on a
                // repeated key, which would end up in the catch block below.
                this.s_ListClip = new Dictionary<string, IDAFilterColumn>();
                this.s_ListClip.Add("assetid", new FilterColumn("assetid", DAColumnName.RCS_AssetID, DAFilterColumnTypeEnum.eGuid));
                this.s_ListClip.Add("gangid", new FilterColumn("gangid", DAColumnName.RCS_GangID, DAFilterColumnTypeEnum.eGuid));
                this.s_ListClip.Add("name", new FilterColumn("name", DAColumnName.Asset_Name, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("lsmserialnum", new FilterColumn("lsmserialnum", DAColumnName.EVSIPD_ServerRegistryID, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListClip.Add("lsmid", new FilterColumn("lsmid", DAColumnName.Storage_AM_LocSetup, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("umid", new FilterColumn("umid", DAColumnName.INTERPLAY_delivery_Asset_UMID, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("varid", new FilterColumn("varid", DAColumnName.VIDEOASSET_RCS_AssetID, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("materialid", new FilterColumn("materialid", DAColumnName.TorbetorDatabaseLink_MaterialID, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("camerapref", new FilterColumn("camerapref", DAColumnName.TorbetorDatabaseLink_CameraPref, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListClip.Add("protected", new FilterColumn("protected", DAColumnName.TorbetorDatabaseLink_Protected, DAFilterColumnTypeEnum.eProtected));
                this.s_ListClip.Add("tcin", new FilterColumn("tcin", DAColumnName.TorbetorDatabaseLink_TcIn, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("tcindate", new FilterColumn("tcindate", DAColumnName.TorbetorDatabaseLink_TcInDate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("tcout", new FilterColumn("tcout", DAColumnName.TorbetorDatabaseLink_TcOut, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("tcoutdate", new FilterColumn("tcoutdate", DAColumnName.TorbetorDatabaseLink_TcOutDate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("duration", new FilterColumn("duration", DAColumnName.TorbetorDatabaseLink_BeginningEnd_ms, DAFilterColumnTypeEnum.eDuration));
                this.s_ListClip.Add("limitin", new FilterColumn("limitin", DAColumnName.TorbetorDatabaseLink_TailedRecording_BeginningTcLimit, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("limitindate", new FilterColumn("limitindate", DAColumnName.TorbetorDatabaseLink_TailedRecording_BeginningTcLimitIndate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("limitout", new FilterColumn("limitout", DAColumnName.TorbetorDatabaseLink_TailedRecording_EndTcLimit, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("limitoutdate", new FilterColumn("limitoutdate", DAColumnName.TorbetorDatabaseLink_TailedRecording_EndTcLimitOutdate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("limitduration", new FilterColumn("limitduration", DAColumnName.TorbetorDatabaseLink_Recording_BeginningEnd_ms, DAFilterColumnTypeEnum.eDuration));

                // This group uses the same column constants as the limit* entries above for its
                // limit names. For example, "ltclimitin" and "limitin" resolve to the same column.
                this.s_ListClip.Add("creationdate", new FilterColumn("creationdate", DAColumnName.TorbetorDatabaseLink_NativeCreationDate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("ltcin", new FilterColumn("ltcin", DAColumnName.TorbetorDatabaseLink_TailedBeginningTcIn, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("ltcindate", new FilterColumn("ltcindate", DAColumnName.TorbetorDatabaseLink_TailedBeginningTcInDate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("ltcout", new FilterColumn("ltcout", DAColumnName.TorbetorDatabaseLink_TailedBeginningTcOut, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("ltcoutdate", new FilterColumn("ltcoutdate", DAColumnName.TorbetorDatabaseLink_TailedBeginningTcOutDate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("ltclimitin", new FilterColumn("ltclimitin", DAColumnName.TorbetorDatabaseLink_TailedRecording_BeginningTcLimit, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("ltclimitindate", new FilterColumn("ltclimitindate", DAColumnName.TorbetorDatabaseLink_TailedRecording_BeginningTcLimitIndate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("ltclimitout", new FilterColumn("ltclimitout", DAColumnName.TorbetorDatabaseLink_TailedRecording_EndTcLimit, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("ltclimitoutdate", new FilterColumn("ltclimitoutdate", DAColumnName.TorbetorDatabaseLink_TailedRecording_EndTcLimitOutdate, DAFilterColumnTypeEnum.eDate));

                // The user-prefixed keys map to the UseTailed* column constants, pairing each
                // timecode key with a matching date key.
                this.s_ListClip.Add("usertcin", new FilterColumn("usertcin", DAColumnName.TorbetorDatabaseLink_UseTailedBeginningTcIn, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("usertcindate", new FilterColumn("usertcindate", DAColumnName.TorbetorDatabaseLink_UseTailedBeginningTcInDate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("usertcout", new FilterColumn("usertcout", DAColumnName.TorbetorDatabaseLink_UseTailedBeginningTcOut, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("usertcoutdate", new FilterColumn("usertcoutdate", DAColumnName.TorbetorDatabaseLink_UseTailedBeginningTcOutDate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("userlimitin", new FilterColumn("userlimitin", DAColumnName.TorbetorDatabaseLink_UseTailedRecording_BeginningTcLimit, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("userlimitindate", new FilterColumn("userlimitindate", DAColumnName.TorbetorDatabaseLink_UseTailedRecording_BeginningTcLimitIndate, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("userlimitout", new FilterColumn("userlimitout", DAColumnName.TorbetorDatabaseLink_UseTailedRecording_EndTcLimit, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListClip.Add("userlimitoutdate", new FilterColumn("userlimitoutdate", DAColumnName.TorbetorDatabaseLink_UseTailedRecording_EndTcLimitOutdate, DAFilterColumnTypeEnum.eDate));

                this.s_ListClip.Add("level", new FilterColumn("level", DAColumnName.TorbetorDatabaseLink_IndexCode, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListClip.Add("type", new FilterColumn("type", DAColumnName.TorbetorDatabaseLink_Metadata_TYPE, DAFilterColumnTypeEnum.eComboMulti));
                // The key is lowercase while the FilterColumn name is mixed case. Lookups go
                // through the key, so a request for "PrimaryTCType" still finds this entry.
                this.s_ListClip.Add("primarytctype", new FilterColumn("PrimaryTCType", DAColumnName.IGOMetadata_PrimaryTimecodeType, DAFilterColumnTypeEnum.ePrimaryTCType));
                this.s_ListClip.Add("mode", new FilterColumn("mode", DAColumnName.EVSIPD_Clip_Mode, DAFilterColumnTypeEnum.eMode));
                this.s_ListClip.Add("tapeid", new FilterColumn("tapeid", DAColumnName.EVSIPD_Clip_Tape, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("sourcename", new FilterColumn("sourcename", DAColumnName.EVSIPD_Clip_Source, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("storagename", new FilterColumn("storagename", DAColumnName.Storage_Label, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("slsmtype", new FilterColumn("slsmtype", DAColumnName.EVSlsm_Access_TORBETOR_SlsmType, DAFilterColumnTypeEnum.eOneChoice));
                this.s_ListClip.Add("fullfilepath", new FilterColumn("fullfilepath", DAColumnName.EVSlsm_Access_TORBETOR_MediaPath, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("filename", new FilterColumn("filename", DAColumnName.EVSlsm_Access_TORBETOR_FileName, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("fillkeytype", new FilterColumn("fillkeytype", DAColumnName.TorbetorDatabaseLink_FillKeyType, DAFilterColumnTypeEnum.eFillKeyType));
                this.s_ListClip.Add("owner", new FilterColumn("owner", DAColumnName.Account_Owner, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("inbins", new FilterColumn("inbins", DAColumnName.EVSIPD_Clip_InBins, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("createdinipedit", new FilterColumn("createdinipedit", DAColumnName.EVSIPD_Clip_CreatedInIPEdit, DAFilterColumnTypeEnum.eBoolean));
                this.s_ListClip.Add("aspectratio", new FilterColumn("aspectratio", DAColumnName.VIDEOASSET_MTT_AspectRatioId, DAFilterColumnTypeEnum.eComboSimple));
                this.s_ListClip.Add("videoformat", new FilterColumn("videoformat", DAColumnName.VIDEOASSET_MTT_VideoFormatId, DAFilterColumnTypeEnum.eVideoFormat));
                this.s_ListClip.Add("videocodec", new FilterColumn("videocodec", DAColumnName.VIDEOASSET_MTT_CodecId, DAFilterColumnTypeEnum.eVideoCodec));
                this.s_ListClip.Add("videobitrate", new FilterColumn("videobitrate", DAColumnName.VIDEOASSET_MTT_VideoDataRate, DAFilterColumnTypeEnum.eString));
                this.s_ListClip.Add("audiotype", new FilterColumn("audiotype", DAColumnName.VIDEOASSET_MTT_AudioChannels, DAFilterColumnTypeEnum.eAudioType));
                this.s_ListClip.Add("vbi", new FilterColumn("vbi", DAColumnName.IGOMetadata_UsedVBI, DAFilterColumnTypeEnum.eBoolean));
                this.s_ListClip.Add("purgedate", new FilterColumn("purgedate", DAColumnName.EVSlsm_Access_TORBETOR_PurgeDateUTCTime, DAFilterColumnTypeEnum.eDate));
                this.s_ListClip.Add("masterasset", new FilterColumn("masterasset", DAColumnName.EVSIPD_Server_MasterCopyStatus, DAFilterColumnTypeEnum.eBoolean));
                this.s_ListClip.Add("kw", new FilterColumn("kw", DAColumnName.IGOMetadata_Keywords, DAFilterColumnTypeEnum.eString));
                
                // Appends a second column name to the "kw" entry. GetIPDColumnForWSColumn loops
                // over IPDColumnName, so a request for "kw" adds two columns to the caller's list.
                this.s_ListClip["kw"].IPDColumnName.Add(DAColumnName.TorbetorDatabaseLink_MetadataStandardElement);


                #endregion
                #region dcr
                // Built the same way as the Clip dictionary, with lowercase keys. GetStaticList
                // returns it for the "Edit" type, and GetStaticGridType pairs it with eEDL.
                this.s_ListEdit = new Dictionary<string, IDAFilterColumn>();

                this.s_ListEdit.Add("id", new FilterColumn("id", DAColumnName.EVSlsm_Access_Preview_Id, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListEdit.Add("guid", new FilterColumn("guid", DAColumnName.EVSlsm_Access_Preview_Guid, DAFilterColumnTypeEnum.eGuid));
                this.s_ListEdit.Add("name", new FilterColumn("name", DAColumnName.EVSlsm_Access_Preview_Name, DAFilterColumnTypeEnum.eString));
                this.s_ListEdit.Add("description", new FilterColumn("description", DAColumnName.EVSlsm_Access_Preview_Description, DAFilterColumnTypeEnum.eString));
                this.s_ListEdit.Add("varid", new FilterColumn("varid", DAColumnName.EVSlsm_Access_Preview_VarId, DAFilterColumnTypeEnum.eString));
                this.s_ListEdit.Add("tapeid", new FilterColumn("tapeid", DAColumnName.EVSlsm_Access_Preview_TapeId, DAFilterColumnTypeEnum.eString));
                this.s_ListEdit.Add("interestlevel", new FilterColumn("interestlevel", DAColumnName.EVSlsm_Access_Preview_InterestLevel, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListEdit.Add("numberoftracks", new FilterColumn("numberoftracks", DAColumnName.EVSlsm_Access_Preview_NumberTracks, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListEdit.Add("audiooutputtype", new FilterColumn("audiooutputtype", DAColumnName.EVSlsm_Access_Preview_AudioOuputType, DAFilterColumnTypeEnum.eAudioOutputType));
                this.s_ListEdit.Add("initialtc", new FilterColumn("initialtc", DAColumnName.EVSlsm_Access_Preview_InitialTC, DAFilterColumnTypeEnum.eTimecode));
                this.s_ListEdit.Add("duration", new FilterColumn("duration", DAColumnName.EVSlsm_Access_Preview_Duration, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListEdit.Add("videostandard", new FilterColumn("videostandard", DAColumnName.EVSlsm_Access_Preview_VideoStandard, DAFilterColumnTypeEnum.eVideoStandard));
                this.s_ListEdit.Add("videoresolution", new FilterColumn("videoresolution", DAColumnName.EVSlsm_Access_Preview_Id, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListEdit.Add("aspectratio", new FilterColumn("aspectratio", DAColumnName.EVSlsm_Access_Preview_AspectRatio, DAFilterColumnTypeEnum.eAspectRatio));
                this.s_ListEdit.Add("convertiontype", new FilterColumn("convertiontype", DAColumnName.EVSlsm_Access_Preview_ConvertionType, DAFilterColumnTypeEnum.eConvertionType));
                this.s_ListEdit.Add("creationdate", new FilterColumn("creationdate", DAColumnName.EVSlsm_Access_Preview_CreationDate, DAFilterColumnTypeEnum.eDate));
                this.s_ListEdit.Add("profileid", new FilterColumn("profileid", DAColumnName.EVSlsm_Access_Preview_ModeProfile_Id, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListEdit.Add("cedbid", new FilterColumn("cedbid", DAColumnName.EVSlsm_Access_Preview_CEDBID, DAFilterColumnTypeEnum.eNumeric));
                this.s_ListEdit.Add("edl", new FilterColumn("edl", DAColumnName.EVSlsm_Access_Preview_Id, DAFilterColumnTypeEnum.eDCRComponent));
                this.s_ListEdit.Add("owner", new FilterColumn("owner", DAColumnName.EVSlsm_Access_Preview_Owner, DAFilterColumnTypeEnum.eString));
                this.s_ListEdit.Add("publishedgrouplist", new FilterColumn("publishedgrouplist", DAColumnName.EVSlsm_Access_Preview_PublishedGroupList, DAFilterColumnTypeEnum.eString));
                this.s_ListEdit.Add("kw", new FilterColumn("kw", DAColumnName.TorbetorDatabaseLink_Metadata_Standard, DAFilterColumnTypeEnum.eString));
                
                // As for Clip, the Edit "kw" entry resolves to two columns, here the standard
                // metadata column and the preview metadata column.
                this.s_ListEdit["kw"].IPDColumnName.Add(DAColumnName.EVSlsm_Access_Preview_Metadata);

                #endregion dcr
                // Both the name and the prefixes are lowercased, so the prefix test ignores case.
                // GetTypeForWSLogColumn_TE and GetInvalidLogColumns_TE use this predicate to split
                // their input.
                this.LogMetadataFilter = x => {
                    var xx = x.ToLower();
                    return !xx.StartsWith(FilterColumnsList.LOG_METADATA_PREFIX.ToLower()) &&
                    !xx.StartsWith(FilterColumnsList.LOGSHEET_METADATA_PREFIX.ToLower());
                };
            }
            catch (Exception _ex)
            {
                // m_LogType is set by a field initializer, which runs before the constructor body,
                // so it already holds "DAFilter" here.
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, _ex);
            }

        }

        /// <summary>
        /// LogType
        /// </summary>
        protected string m_LogType = "DAFilter";

        /// <summary>
        /// Getter for column list
        /// </summary>
        /// <param name="_ColumnType">Type of Column</param>
        /// <returns>column list</returns>
        public Dictionary<string, IDAFilterColumn> GetStaticList(string _ColumnType)
        {
            // The switch below compares exactly and is case-sensitive. Only "Clip" and "Edit"
            // select a dictionary; any other value returns null, and callers treat null as
            // "nothing to resolve".
            Dictionary<string, IDAFilterColumn> ret = null;

            switch (_ColumnType)
            {
                case "Clip":
                    ret = this.s_ListClip;
                    break;
                case "Edit":
                    ret = this.s_ListEdit;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Gives the element type passed to the column factory for the same type strings as
        /// GetStaticList. Any other string, including "clip" in lowercase, returns eNothing.
        /// </summary>
        public DAElementType GetStaticGridType(string _ColumnType)
        {
            DAElementType ret = DAElementType.eNothing;

            switch (_ColumnType)
            {
                case "Clip":
                    ret = DAElementType.eClip;
                    break;
                case "Edit":
                    ret = DAElementType.eEDL;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Adds the IDAColumns of an Edit column
        /// </summary>
        /// <param name="_ClipColumn">String of Column</param>
        /// <param name="_ListColumn">List of IDAColumn to fill</param>
        /// <returns>Error message or empty string</returns>
        public string GetIPDColumnForWSEditColumn(string _ClipColumn, List<IDAColumn> _ListColumn)
        {
            // Passes the name to the shared resolver with the Edit dictionary and eEDL element
            // type. Matching columns are appended to _ListColumn, and an empty string means
            // success.
            return GetIPDColumnForWSColumn("Edit", _ClipColumn, _ListColumn);
        }

        /// <summary>
        /// Adds the IDAColumns of a Clip column
        /// </summary>
        /// <param name="_ClipColumn">String of Column</param>
        /// <param name="_ListColumn">List of IDAColumn to fill</param>
        /// <returns>Error message or empty string</returns>
        public string GetIPDColumnForWSClipColumn(string _ClipColumn, List<IDAColumn> _ListColumn)
        {
            // Same as the Edit variant but uses the Clip dictionary and the eClip element type.
            return GetIPDColumnForWSColumn("Clip", _ClipColumn, _ListColumn);
        }

        /// <summary>
        /// Adds the IDAColumns of a column
        /// </summary>
        /// <param name="_ColumnType">Column Type String</param>
        /// <param name="_ColumnName">String of Column</param>
        /// <param name="_ListColumn">List of IDAColumn to fill</param>
        /// <returns>Error message or empty string</returns>
        private string GetIPDColumnForWSColumn(string _ColumnType, string _ColumnName, List<IDAColumn> _ListColumn)
        {
            // An empty string means success. An unknown _ColumnType leaves dicoColumn null, so
            // nothing is added and the empty string is still returned.
            string strError = string.Empty;
            DAElementType gridType = DAElementType.eNothing;
            Dictionary<string, IDAFilterColumn> dicoColumn = null;
            try
            {
                gridType = this.GetStaticGridType(_ColumnType);
                dicoColumn = this.GetStaticList(_ColumnType);
                if (dicoColumn != null)
                {
                    // Lowercasing happens before both the prefix test and the dictionary lookup.
                    // As a result, "Metadata.X" counts as a metadata name, and the name passed on
                    // after the prefix is lowercase.
                    _ColumnName = _ColumnName.ToLower();
                    // The metadata prefix is checked before the dictionary, so a prefixed name is
                    // never looked up as a static key.
                    if (_ColumnName.StartsWith("metadata."))
                    {
                        // The profile name after "metadata." is turned into an id, and that id
                        // becomes a column with the element type of the requested grid. A null
                        // column is reported in the returned message.
                        IDAColumn column = FactoryPrivate.Instance.ColumnFactory.GetColumn(DAStatic.Instance.UFProfileDefinitionStatic.GetIDFromName(_ColumnName.Substring("metadata.".Length)), 0, gridType);
                        if (column != null)
                            _ListColumn.Add(column);
                        else
                            strError = "The metadata column " + _ColumnName + " was not found.";
                    }
                    else if (dicoColumn.ContainsKey(_ColumnName) && dicoColumn[_ColumnName].IPDColumnName != null)
                    {
                        // Adds one column per IPDColumnName entry, in list order. For "kw" that
                        // means two columns; for most keys it means one.
                        for (int i = 0; i < dicoColumn[_ColumnName].IPDColumnName.Count; i++)
                        {
                            _ListColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(dicoColumn[_ColumnName].IPDColumnName[i], 0, gridType));
                        }
                    }
                    else
                    {
                        // A lookup failure is reported through the returned message, not by an
                        // exception. Exceptions are logged, and their message is then returned.
                        strError = "The column " + _ColumnName + " was not found.";
                    }
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, _ex);
                // The exception message is returned as the error string, so callers see the same
                // kind of result as for a name that was not found. For example, a null _ColumnName
                // fails at ToLower and ends up here.
                strError = _ex.Message;
            }
            return strError;
        }

        /// <summary>
        /// Getter for filter column Type
        /// </summary>
        /// <param name="_ClipColumn">String of Column</param>
        /// <returns>Type or eNothing if not found</returns>
        public DAFilterColumnTypeEnum GetTypeForWSClipColumn(string _ClipColumn)
        {
            // Returns the filter type for a Clip column, or eNothing when it is neither a known
            // key nor a recognised "metadata." profile field.
            return GetTypeForWSColumn("Clip", _ClipColumn);
        }

        /// <summary>
        /// Getter for filter column Type
        /// </summary>
        /// <param name="_ClipColumn">String of Column</param>
        /// <returns>Type or eNothing if not found</returns>
        public DAFilterColumnTypeEnum GetTypeForWSEditColumn(string _ClipColumn)
        {
            // Same as the Clip variant, but looks in the Edit dictionary.
            return GetTypeForWSColumn("Edit", _ClipColumn);
        }

        /// <summary>
        /// The default prefix is the lowercase "metadata." that Clip and Edit names use. Unlike
        /// GetIPDColumnForWSColumn, the dictionary is tried first and the prefix only afterwards.
        /// </summary>
        private DAFilterColumnTypeEnum GetTypeForWSColumn(string _ColumnType, string _ColumnName, string _metadatPrefix = "metadata.")
        {
            DAFilterColumnTypeEnum _Type = DAFilterColumnTypeEnum.eNothing;
            Dictionary<string, IDAFilterColumn> dicoColumn = this.GetStaticList(_ColumnType);
            if (dicoColumn != null)
            {
                // The lookup needs the lowercase form because every dictionary key is lowercase.
                _ColumnName = _ColumnName.ToLower();
                if (dicoColumn.ContainsKey(_ColumnName))
                {
                    _Type = dicoColumn[_ColumnName].Type;
                }
                else
                {
                    // A name that is not a static key falls back to a profile field type. An
                    // unknown _ColumnType skips both paths and leaves eNothing.
                    _Type = GetTypeForUF(_ColumnName, _metadatPrefix);
                }
            }
            return _Type;
        }

        /// <summary>
        /// Get Type for UF
        /// </summary>
        /// <param name="_ColumnName">Column Name</param>
        /// <returns>Type</returns>
        protected DAFilterColumnTypeEnum GetTypeForUF(string _ColumnName, string _metadatPrefix)
        {
            // The prefix test here ignores case, so the name and the prefix need not agree in
            // case. GetTypeForWSColumn lowercases the name and passes a lowercase prefix.
            // GetTypeForWSLogColumn_TE passes the names unchanged with the mixed-case Log/Logsheet
            // prefixes.
            if (_ColumnName.StartsWith(_metadatPrefix, StringComparison.OrdinalIgnoreCase))
            {
                // The prefix is removed by length, so the profile name keeps whatever case the
                // caller gave it. Only the prefix test ignores case.
                CIPRemoteConstants.UFType type = DAStatic.Instance.UFProfileDefinitionStatic.GetTypeFromName(_ColumnName.Substring(_metadatPrefix.Length));
                switch (type)
                {
                    // Three text-like profile types collapse to eString, for example a TextArea
                    // field filters as a string.
                    case CIPRemoteConstants.UFType.Conducted:
                    case CIPRemoteConstants.UFType.TextField:
                    case CIPRemoteConstants.UFType.TextArea:
                        return DAFilterColumnTypeEnum.eString;
                    case CIPRemoteConstants.UFType.Date:
                        return DAFilterColumnTypeEnum.eDate;
                    case CIPRemoteConstants.UFType.Numeric:
                        return DAFilterColumnTypeEnum.eNumeric;
                    case CIPRemoteConstants.UFType.TimeCode:
                        return DAFilterColumnTypeEnum.eTimecode;
                }
            }
            // Reached when the prefix is missing or the profile type is not one of the six cases
            // above.
            return DAFilterColumnTypeEnum.eNothing;
        }

      
        /// <summary>
        /// Turns a list of log and logsheet column names into data-access columns. A null list
        /// throws ArgumentNullException, and an empty list returns an empty result. Otherwise every
        /// name is validated first, so one unknown name aborts the whole call. Static columns come
        /// first, then Log.Metadata columns, then Logsheet.Metadata columns.
        /// </summary>
        public List<IDAColumn> GetIPDColumnForWSLogColumn_TE(List<string> _clipColumn)
        {
            if (_clipColumn == null)
            {
                throw new ArgumentNullException("_clipColumn");
            }
            if (_clipColumn.Count == 0)
            {
                return new List<IDAColumn>();
            }
            // Validation runs before any column is built, so the resolution steps below only see
            // known static names and profile names whose id is not int.MinValue.
            var invalidColumns = this.GetInvalidLogColumns_TE(_clipColumn);
            if (invalidColumns.Count() > 0)
            {
                // The message lists every unknown name, joined by commas. Static names appear in
                // lowercase, as GetInvalidLogColumns_TE reports them.
                throw new ArgumentException(string.Format("Column {0} does not exists", string.Join(",", invalidColumns.ToArray())));
            }
            // Static columns come out in LogColumns order rather than input order, and the match
            // ignores case, as validation does. One definition may contribute several columns
            // through SelectMany.
            var res = LogColumns
                .Where(c => _clipColumn.Exists(x => string.Compare(x, c.name, true) == 0))
                .Select(c => c.Columns).SelectMany(x => x).ToList();
            // Log.Metadata names become eLogging columns. A profile name repeated in the input
            // produces a repeated column, unlike static names, which are produced once per
            // definition.
            res.AddRange(_clipColumn.Where(x => x.ToLower().StartsWith(FilterColumnsList.LOG_METADATA_PREFIX.ToLower())).Select(x => FactoryPrivate.Instance.ColumnFactory.GetColumn(DAStatic.Instance.UFProfileDefinitionStatic.GetIDFromName(x.Substring(FilterColumnsList.LOG_METADATA_PREFIX.Length)), 0, DAElementType.eLogging)));
            // Logsheet.Metadata names become eLogsheet columns. The prefix length is the same in
            // any case, so stripping it by length works for a mixed-case prefix.
            res.AddRange(_clipColumn.Where(x => x.ToLower().StartsWith(FilterColumnsList.LOGSHEET_METADATA_PREFIX.ToLower())).Select(x => FactoryPrivate.Instance.ColumnFactory.GetColumn(DAStatic.Instance.UFProfileDefinitionStatic.GetIDFromName(x.Substring(FilterColumnsList.LOGSHEET_METADATA_PREFIX.Length)), 0, DAElementType.eLogsheet)));
            return res;
        }


        /// <summary>
        /// Getter for the common filter column Type of log columns
        /// </summary>
        /// <param name="_clipColumn">List of Columns</param>
        /// <returns>Type or eNothing if not found</returns>
        public DAFilterColumnTypeEnum GetTypeForWSLogColumn_TE(List<string> _clipColumn)
        {
            // Works out the one filter type shared by all the requested log columns. It throws
            // when the static names disagree, when the metadata names disagree, or when the two
            // groups disagree with each other.
            if (_clipColumn == null)
            {
                throw new ArgumentNullException("_clipColumn");
            }
            if (_clipColumn.Count == 0)
            {
                // An empty list has no type, so eNothing is returned rather than an exception.
                return DAFilterColumnTypeEnum.eNothing;
            }

            // Metadata names are those for which LogMetadataFilter returns false, meaning they
            // start with either prefix.
            var metadataColumn = _clipColumn
                    .Where(x => !this.LogMetadataFilter(x)).ToList();
            // Except returns distinct values, so duplicate static names are collapsed. Only the
            // static names are validated below; metadata names are not checked for a known profile
            // id here.
            var staticColumns = _clipColumn.Except(metadataColumn).ToList();

            DAFilterColumnTypeEnum staticColumnType = DAFilterColumnTypeEnum.eNothing;
            if (staticColumns.Count > 0)
            {
                var invalidColumns = this.GetInvalidLogColumns_TE(staticColumns);
                if (invalidColumns.Count() > 0)
                {
                    throw new ArgumentException(string.Format("Column {0} does not exists", string.Join(",", invalidColumns.ToArray())));
                }
                // Collects the distinct filter types of the matched definitions. ["Color","Level"]
                // gives only eNumeric, while ["Color","Description"] gives eNumeric and eString
                // and throws below.
                var staticColumnTypes = LogColumns
                            .Where(c => staticColumns.Exists(x => string.Compare(x, c.name, true) == 0))
                            .Select(c => c.FilterColumnType).Distinct().ToList();
                if (staticColumnTypes.Count > 1)
                {
                    throw new ArgumentException(string.Format("Invalid multiple type defined:{0}", string.Join(",", staticColumnTypes.ToArray())));
                }
                if (staticColumnTypes.Count == 1)
                {
                    staticColumnType = staticColumnTypes[0];
                }
                // With no metadata names, the static type is the answer, and the agreement check
                // at the end is skipped.
                if (metadataColumn.Count == 0)
                {
                    return staticColumnType;
                }
            }
            DAFilterColumnTypeEnum metadataColumnType = DAFilterColumnTypeEnum.eNothing;
            if (metadataColumn.Count > 0)
            {
                // Every metadata name starts with exactly one of the two prefixes, since
                // "log.metadata." and "logsheet.metadata." differ from the fourth character on.
                // Each name therefore contributes one profile type.
                var metadataColumnTypes = metadataColumn
                            .Where(x => x.ToLower().StartsWith(FilterColumnsList.LOG_METADATA_PREFIX.ToLower()))
                            .Select(x => this.GetTypeForUF(x, LOG_METADATA_PREFIX)).ToList();
                metadataColumnTypes.AddRange(metadataColumn
                            .Where(x => x.ToLower().StartsWith(FilterColumnsList.LOGSHEET_METADATA_PREFIX.ToLower()))
                            .Select(x => this.GetTypeForUF(x, LOGSHEET_METADATA_PREFIX)));
                // After Distinct, more than one value means the metadata columns disagree. A
                // single value, possibly eNothing, is their common type.
                var invalidMetadataColumnTypes = metadataColumnTypes.Distinct().ToList();

                if (invalidMetadataColumnTypes.Count > 1)
                {
                    throw new ArgumentException(string.Format("Invalid multiple type defined:{0}", string.Join(",", invalidMetadataColumnTypes.ToArray())));
                }
                if (invalidMetadataColumnTypes.Count == 1)
                {
                    metadataColumnType = invalidMetadataColumnTypes[0];
                }
                // With no static names, the metadata type is returned as is.
                if (staticColumns.Count == 0)
                {
                    return metadataColumnType;
                }
            }

            // Reached only when both groups are present. For example, "PrimaryTC" (eTimecode) with
            // a Log.Metadata field of TimeCode type passes, but the same field paired with "Color"
            // throws below.
            if (staticColumnType == metadataColumnType)
            {
                return staticColumnType;
            }

            throw new ArgumentException(string.Format("Invalid multiple type defined:{0}, {1}", staticColumnType, metadataColumnType));

        }

        /// <summary>
        /// Returns the log column names that cannot be resolved. Unknown static names are
        /// lowercased and listed once each. Metadata names whose profile id comes back as
        /// int.MinValue are listed in their original case, once per occurrence. A null list or a
        /// null entry throws.
        /// </summary>
        public List<string> GetInvalidLogColumns_TE(List<string> _clipColumn)
        {
            if (_clipColumn == null)
            {
                throw new ArgumentNullException("_clipColumn");
            }
            // The null check comes first because each query below calls ToLower or Substring on
            // every entry.
            if (_clipColumn.Exists(x => x == null))
            {
                throw new ArgumentException("_clipColumn may not content null values");
            }
            // Static names are compared in lowercase against lowercase definition names. For
            // ["color","Bogus"], only "bogus" is returned.
            var unknowns = _clipColumn.Where(x => this.LogMetadataFilter(x))
                        .Select(x => x.ToLower())
                        .Except(LogColumns.Select(x => x.name.ToLower())).ToList();
            foreach (var item in _clipColumn.Where(x => x.ToLower().StartsWith(FilterColumnsList.LOG_METADATA_PREFIX.ToLower())))
            {
                var metaId = DAStatic.Instance.UFProfileDefinitionStatic.GetIDFromName(item.Substring(FilterColumnsList.LOG_METADATA_PREFIX.Length));
                // int.MinValue from GetIDFromName is the value that marks a profile name as
                // unknown here.
                if (metaId == int.MinValue)
                {
                    unknowns.Add(item);
                }
            }
            foreach (var item in _clipColumn.Where(x => x.ToLower().StartsWith(FilterColumnsList.LOGSHEET_METADATA_PREFIX.ToLower())))
            {
                var metaId = DAStatic.Instance.UFProfileDefinitionStatic.GetIDFromName(item.Substring(FilterColumnsList.LOGSHEET_METADATA_PREFIX.Length));
                if (metaId == int.MinValue)
                {
                    unknowns.Add(item);
                }
            }
            // An empty list means every name resolved. Callers throw ArgumentException when the
            // list has any entries.
            return unknowns;
        }
    }


}
