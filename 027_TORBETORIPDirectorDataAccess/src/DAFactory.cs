/*
 * Supplies the data-access layer's single factory object. A DAFactory is built once, during type
 * initialization, and reached through Instance. Its Create methods each turn a request for one
 * data-access interface into a call on the instance manager inherited through FactoryBase, using
 * that interface as the type argument, and return the result unchanged. In all but two of them, a
 * creator string goes first and the method's own parameters follow in declaration order. No method
 * validates, caches, catches or branches, so null, empty or out-of-range input reaches
 * CreateInstance exactly as given. Two methods are exceptions: CreateIDAEditInBin goes through the
 * class's own generic CreateInstance wrapper via the static instance, and
 * CreateIDARemoteBSendToList passes the inherited m_LogType where the others pass a creator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DADatabaseManagement;
using TORBETOR.IPDirector.DataAccess.DANetConfiguration;
using TORBETOR.IPDirector.DataAccess.DARessourceStringManagement;

namespace TORBETOR.IPDirector.DataAccess
{
    #region Class Definition

    /// <summary>
    /// Derives from FactoryBase, from which m_InstanceManagement and m_LogType are inherited; the
    /// class adds only the static m_Instance field, so a call's outcome depends on its arguments
    /// and on that inherited manager.
    /// </summary>
    internal class DAFactory : FactoryBase
    {

        #region Variables

        /// <summary>
        /// Assigned by a static field initializer, so the object exists before Instance can return
        /// it. The runtime performs type initialization once, so even concurrent first accesses
        /// observe the same reference.
        /// </summary>
        private static DAFactory m_Instance = new DAFactory();

        #endregion


        #region Propeties

        /// <summary>
        /// Read-only access to the singleton: there is no setter, and the constructor is private,
        /// so code outside the class can only get a DAFactory through this property.
        /// </summary>
        public static DAFactory Instance
        {
            get
            {
                // Nothing in the class assigns m_Instance after its initializer, so this returns
                // the same non-null reference on every call.
                return m_Instance;
            }
        }

        #endregion

        /// <summary>
        /// Private so that m_Instance remains the only DAFactory; it hands FrameworkList.DataAccess
        /// and the literal name "DAFactory" to the FactoryBase constructor and does nothing itself.
        /// </summary>
        private DAFactory()
            : base(FrameworkList.DataAccess, "DAFactory")
        {
        }

        #region Methodes
        #region IDAFilterRequest


        /// <summary>
        /// Call to create new IDAFilterRequest
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <param name="_request"></param>
        /// <returns></returns>
        internal IDAFilterRequest CreateIDAFilterRequest(string _creator, string _request)
        {
            // The request text travels as the second argument, right after the creator; a null or
            // empty request is passed along unchecked, so any rejection can only come from
            // CreateInstance or the created object.
            return m_InstanceManagement.CreateInstance<IDAFilterRequest>(_creator, _request);
        }
        #endregion

        #region IDAManagedDataIndexElement

        /// <summary>
        /// Call to create new IDAManagedDataIndexElement Filter
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAManagedDataIndexElement CreateFilterIDAManagedDataIndexElement(string _creator, DAFilter.DAElementType _type, int _id)
        {
            // Element type comes before the id here; CreateInstance receives the arguments in this
            // order, so an edit that swaps them changes what it is asked to build with.
            return m_InstanceManagement.CreateInstance<IDAManagedDataIndexElement>(_creator, _type, _id);
        }
        #endregion
        #region IDAManagedDataIndexGridElement

        /// <summary>
        /// Call to create new IDAManagedDataIndexGridElement Filter
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAManagedDataIndexGridElement CreateFilterIDAManagedDataIndexGridElement(string _creator, DAFilter.DAElementType _type, int _levelId, int _level, int _levelPosition)
        {
            // All three trailing values are int, in the order levelId, level, levelPosition; the
            // compiler cannot flag a caller that swaps them, so for example (5, 2, 0) and (2, 5,
            // 0) both compile but request different elements.
            return m_InstanceManagement.CreateInstance<IDAManagedDataIndexGridElement>(_creator, _type, _levelId, _level, _levelPosition);
        }
        #endregion
        #region IDAListType

        /// <summary>
        /// Call to create new IDAListType
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAListType<T> CreateFilterIDAListType<T>(string _creator) where T : class, IDAListTypeElem, IDisposable
        {
            // T must be a reference type that implements both IDAListTypeElem and IDisposable,
            // enforced at compile time; unlike the overload below, no level count is forwarded, so
            // CreateInstance gets the creator alone.
            return m_InstanceManagement.CreateInstance<IDAListType<T>>(_creator);
        }

        /// <summary>
        /// Call to create new IDAListType
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <param name="_nbLevel">number of levels</param>
        /// <returns></returns>
        internal IDAListType<T> CreateFilterIDAListType<T>(string _creator, int _nbLevel) where T : class, IDAListTypeElem, IDisposable
        {
            // Adds _nbLevel after the creator; zero or negative values are not checked here and
            // reach CreateInstance as written.
            return m_InstanceManagement.CreateInstance<IDAListType<T>>(_creator, _nbLevel);
        }


        #endregion

        #region IDAPluginAsset

        /// <summary>
        /// Shares the shape creator, Hashtable, bool with the playlists, timeline and edit creators
        /// below, while the item, logs, media and transfer-monitoring creators take the table
        /// without a flag.
        /// </summary>
        internal IDAPluginAsset CreateFilterIDAPluginAsset(string _creator, Hashtable _datas, bool _isBin)
        {
            // The table reference and the flag are forwarded as given; a null Hashtable is not
            // rejected at this level.
            return m_InstanceManagement.CreateInstance<IDAPluginAsset>(_creator, _datas, _isBin);
        }

        #endregion

        #region IDAPluginAssetItem

        /// <summary>
        /// Only two arguments reach CreateInstance here, the creator and the table, since this
        /// interface is requested without a bin flag.
        /// </summary>
        internal IDAPluginAssetItem CreateFilterIDAPluginAssetItem(string _creator, Hashtable _datas)
        {
            return m_InstanceManagement.CreateInstance<IDAPluginAssetItem>(_creator, _datas);
        }

        #endregion

        #region IDAPluginLogs

        /// <summary>
        /// Same two-argument form as the asset item creator above: the creator then the Hashtable,
        /// with no flag.
        /// </summary>
        internal IDAPluginLogs CreateFilterIDAPluginLogs(string _creator, Hashtable _datas)
        {
            return m_InstanceManagement.CreateInstance<IDAPluginLogs>(_creator, _datas);
        }

        #endregion

        #region IDAPluginMedia

        /// <summary>
        /// Two-argument form again; whatever keys the table holds are the created object's concern,
        /// as nothing here reads them.
        /// </summary>
        internal IDAPluginMedia CreateFilterIDAPluginMedia(string _creator, Hashtable _datas)
        {
            return m_InstanceManagement.CreateInstance<IDAPluginMedia>(_creator, _datas);
        }

        #endregion

        #region IDAPluginPlaylist

        /// <summary>
        /// Three-argument form with the bin flag last, matching the asset creator; the interface
        /// requested is IDAPluginPlayLists, despite the singular region name.
        /// </summary>
        internal IDAPluginPlayLists CreateFilterIDAPluginPlayLists(string _creator, Hashtable _datas, bool _isBin)
        {
            return m_InstanceManagement.CreateInstance<IDAPluginPlayLists>(_creator, _datas, _isBin);
        }

        #endregion

        #region IDAPluginTimeLine

        /// <summary>
        /// Same creator, Hashtable, bool form as the asset and playlists creators; the flag is
        /// forwarded as given.
        /// </summary>
        internal IDAPluginTimeLine CreateFilterIDAPluginTimeLine(string _creator, Hashtable _datas, bool _isBin)
        {
            return m_InstanceManagement.CreateInstance<IDAPluginTimeLine>(_creator, _datas, _isBin);
        }

        #endregion

        #region IDAPluginEdit
        /// <summary>
        /// Named without the Filter prefix used by the other plugin creators, but it passes the
        /// same three arguments in the same order.
        /// </summary>
        internal IDAPluginEdit CreateIDAPluginEdit(string _creator, Hashtable _datas, bool _isBin)
        {
            return m_InstanceManagement.CreateInstance<IDAPluginEdit>(_creator, _datas, _isBin);
        }
        #endregion

        #region IDAPluginTransfertMonitoring

        /// <summary>
        /// Two-argument form: creator and table only, like the item, logs and media creators.
        /// </summary>
        internal IDAPluginTransfertMonitoring CreateFilterIDAPluginTransfertMonitoring(string _creator, Hashtable _datas)
        {
            return m_InstanceManagement.CreateInstance<IDAPluginTransfertMonitoring>(_creator, _datas);
        }

        #endregion

        #region IDAListColumn

        /// <summary>
        /// Forwards level before element type, the reverse of the type-first order used by
        /// CreateFilterIDAManagedDataIndexElement; keep the order as written when editing, since
        /// CreateInstance receives it as is.
        /// </summary>
        internal IDAListColumn CreateFilterIDAListColumn(string _creator, int _level, DAElementType _type)
        {
            return m_InstanceManagement.CreateInstance<IDAListColumn>(_creator, _level, _type);
        }

        #endregion

        #region IDAAssetIDResume

        /// <summary>
        /// Passes a resume kind from CIPRemoteConstants.ResumeAssetItem and then a
        /// DAAssetItemResumeStatus; C# enums can carry values outside their declared members, and
        /// such values are forwarded unchanged.
        /// </summary>
        internal IDAAssetItemResume CreateFilterIDAAssetItemResume(string _creator, CIPRemoteConstants.ResumeAssetItem _Type, DAAssetItemResumeStatus _AssetItemResumeStatus)
        {
            return m_InstanceManagement.CreateInstance<IDAAssetItemResume>(_creator, _Type, _AssetItemResumeStatus);
        }

        /// <summary>
        /// Overload with no resume kind or status: CreateInstance receives just the creator, so
        /// which constructor-like path the manager takes depends on that shorter argument list.
        /// </summary>
        internal IDAAssetItemResume CreateFilterIDAAssetItemResume(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAssetItemResume>(_creator);
        }
        #endregion

        #region IDASQLTokenDetail

        /// <summary>
        /// Creator-only request; there is no try/catch, so any exception from CreateInstance
        /// propagates straight to the caller.
        /// </summary>
        internal IDASQLTokenDetail CreateFilterIDASQLTokenDetail(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDASQLTokenDetail>(_creator);
        }
        #endregion

        #region IDAFilterString

        /// <summary>
        /// Origin is forwarded before the string value; a null or empty filter string is passed
        /// unchanged.
        /// </summary>
        internal IDAFilterString CreateFilterIDAFilterString(string _creator, DAFiltersOrigin _origin, string _string)
        {
            return m_InstanceManagement.CreateInstance<IDAFilterString>(_creator, _origin, _string);
        }
        #endregion

        #region IDAFilterStringList

        /// <summary>
        /// Creator-only request for the list interface, separate from the single-string creator
        /// above which needs an origin and a value.
        /// </summary>
        internal IDAFilterStringList CreateFilterIDAFilterStringList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAFilterStringList>(_creator);
        }
        #endregion

        #region IDAToken

        /// <summary>
        /// Bare overload: only the creator reaches CreateInstance; the two richer overloads below
        /// add the format type, the values and a parent token.
        /// </summary>
        internal IDAToken CreateFilterIDAToken(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAToken>(_creator);
        }

        /// <summary>
        /// _param defaults to -1; C# fills defaults in at the call site, so CreateInstance always
        /// receives five values after the creator here, for example type, "abc", 12, null, -1 when
        /// the caller stops at the parent.
        /// </summary>
        internal IDAToken CreateFilterIDAToken(string _creator, DADetectFormatType _type, string _originalValue, object _value, IDAToken _father, int _param = -1)
        {
            return m_InstanceManagement.CreateInstance<IDAToken>(_creator, _type, _originalValue, _value, _father, _param);
        }

        /// <summary>
        /// Inserts _OriginalValueFilter between _originalValue and _value. Overload resolution
        /// separates this from the previous overload by argument count and by whether the sixth
        /// argument is an IDAToken or an int.
        /// </summary>
        internal IDAToken CreateFilterIDAToken(string _creator, DADetectFormatType _type, string _originalValue, string _OriginalValueFilter, object _value, IDAToken _father, int _param = -1)
        {
            return m_InstanceManagement.CreateInstance<IDAToken>(_creator, _type, _originalValue, _OriginalValueFilter, _value, _father, _param);
        }

        #endregion
        #region IDAChoiceValue

        /// <summary>
        /// Creator-only overload; the two below add a display value and, in the fullest one, an ID,
        /// a filter string and a parameter.
        /// </summary>
        internal IDAChoiceValue CreateFilterIDAChoiceValue(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAChoiceValue>(_creator);
        }

        /// <summary>
        /// Single display string after the creator; overload resolution picks this one when the
        /// second argument is a string rather than an int.
        /// </summary>
        internal IDAChoiceValue CreateFilterIDAChoiceValue(string _creator, string _displayValue)
        {
            return m_InstanceManagement.CreateInstance<IDAChoiceValue>(_creator, _displayValue);
        }

        /// <summary>
        /// _displayValueFilter defaults to "" and _param to -1; both are always forwarded, so a
        /// call such as (c, 3, "On") reaches CreateInstance as c, 3, "On", "", -1.
        /// </summary>
        internal IDAChoiceValue CreateFilterIDAChoiceValue(string _creator, int _ID, string _displayValue, string _displayValueFilter = "", int _param = -1)
        {
            return m_InstanceManagement.CreateInstance<IDAChoiceValue>(_creator, _ID, _displayValue, _displayValueFilter, _param);
        }
        #endregion
        #region IDAColumnField

        /// <summary>
        /// _searchFullText defaults to false and is forwarded explicitly, so CreateInstance always
        /// gets four values after the creator from this overload.
        /// </summary>
        internal IDAColumnField CreateFilterIDAColumnField(string _creator, string _SQLName, string _SQLTable, string _SQLFunction, bool _searchFullText = false)
        {
            return m_InstanceManagement.CreateInstance<IDAColumnField>(_creator, _SQLName, _SQLTable, _SQLFunction, _searchFullText);
        }
        /// <summary>
        /// Five strings after the creator; overload resolution selects this one only when two extra
        /// strings are given, since the other overload ends in a bool.
        /// </summary>
        internal IDAColumnField CreateFilterIDAColumnField(string _creator, string _SQLName, string _SQLTable, string _SQLFunction, string _SQLFunctionFullText, string _FunctionTableField)
        {
            return m_InstanceManagement.CreateInstance<IDAColumnField>(_creator, _SQLName, _SQLTable, _SQLFunction, _SQLFunctionFullText, _FunctionTableField);
        }
        #endregion
        #region IDASendToStatus

        /// <summary>
        /// Creator-only overload; the two below forward a target ID and status, with the fullest
        /// also adding a directory ID and a second target ID.
        /// </summary>
        internal IDASendToStatus CreateFilterIDASendToStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDASendToStatus>(_creator);
        }

        /// <summary>
        /// Target ID and status follow the creator in that order; the status enum is not
        /// range-checked here.
        /// </summary>
        internal IDASendToStatus CreateFilterIDASendToStatus(string _creator, int _targetId, DASendToStatus _eSendToStatus)
        {
            return m_InstanceManagement.CreateInstance<IDASendToStatus>(_creator, _targetId, _eSendToStatus);
        }

        /// <summary>
        /// Extends the previous overload with _DirectoryId and _gigabitTargetId at the end, so both
        /// int IDs must be supplied in that order; swapping them compiles silently.
        /// </summary>
        internal IDASendToStatus CreateFilterIDASendToStatus(string _creator, int _targetId, DASendToStatus _eSendToStatus, int _DirectoryId, int _gigabitTargetId)
        {
            return m_InstanceManagement.CreateInstance<IDASendToStatus>(_creator, _targetId, _eSendToStatus, _DirectoryId, _gigabitTargetId);
        }
        #endregion

        #region IDAPredefinedColumn

        /// <summary>
        /// Base predefined-column form with seven leading values; each of the three overloads below
        /// keeps these seven in the same order and appends further arguments.
        /// </summary>
        internal IDAPredefinedColumn CreateFilterIDAPredefinedColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType)
        {
            return m_InstanceManagement.CreateInstance<IDAPredefinedColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType);
        }

        /// <summary>
        /// Appends the filter format type and the accepted token operator to the base seven, giving
        /// nine values after the creator.
        /// </summary>
        internal IDAPredefinedColumn CreateFilterIDAPredefinedColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType, DADetectFormatType _FilterDetectFormatType, DATokenOperator _AcceptedTokenOperator)
        {
            return m_InstanceManagement.CreateInstance<IDAPredefinedColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType, _FilterDetectFormatType, _AcceptedTokenOperator);
        }

        /// <summary>
        /// Appends the filter control type and a list of choice values instead; the list reference
        /// is forwarded as given, and null is not rejected here.
        /// </summary>
        internal IDAPredefinedColumn CreateFilterIDAPredefinedColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType, DAFilterUCType _UCFilterType, List<IDAChoiceValue> _FilterChoiceValues)
        {
            return m_InstanceManagement.CreateInstance<IDAPredefinedColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType, _UCFilterType, _FilterChoiceValues);
        }

        /// <summary>
        /// The fullest form: base seven, then control type and choice values, then format type and
        /// token operator, in the same relative order as the two shorter extensions.
        /// </summary>
        internal IDAPredefinedColumn CreateFilterIDAPredefinedColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType, DAFilterUCType _UCFilterType, List<IDAChoiceValue> _FilterChoiceValues, DADetectFormatType _FilterDetectFormatType, DATokenOperator _AcceptedTokenOperator)
        {
            return m_InstanceManagement.CreateInstance<IDAPredefinedColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType, _UCFilterType, _FilterChoiceValues, _FilterDetectFormatType, _AcceptedTokenOperator);
        }
        #endregion

        #region IDACategoryColumn

        /// <summary>
        /// Mirrors the base predefined-column parameter list exactly but requests
        /// IDACategoryColumn, so only the type argument distinguishes the two requests.
        /// </summary>
        internal IDACategoryColumn CreateFilterIDACategoryColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType)
        {
            return m_InstanceManagement.CreateInstance<IDACategoryColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType);
        }

        #endregion

        #region IDACodecManagerIIDataColumn

        /// <summary>
        /// Puts the codec-manager data kind first, before the display name; unlike the
        /// predefined-column shape, it has no column type at the end.
        /// </summary>
        internal IDACodecManagerIIDataColumn CreateFilterIDACodecManagerIIDataColumn(string _creator, DAFilterCodecManagerIIDataEnum _TypeCodecManagerIIData, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable)
        {
            return m_InstanceManagement.CreateInstance<IDACodecManagerIIDataColumn>(_creator, _TypeCodecManagerIIData, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable);
        }

        #endregion

        #region IDAGroupColumn

        /// <summary>
        /// Six values after the creator, with no column type; the profile, meta-profile and user
        /// column creators below share this exact list.
        /// </summary>
        internal IDAGroupColumn CreateFilterIDAGroupColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable)
        {
            return m_InstanceManagement.CreateInstance<IDAGroupColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable);
        }

        #endregion

        #region IDAProfileColumn

        /// <summary>
        /// Same argument list as the group column creator, but requests IDAMetaProfileColumn.
        /// </summary>
        internal IDAMetaProfileColumn CreateFilterIDAMetaProfileColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable)
        {
            return m_InstanceManagement.CreateInstance<IDAMetaProfileColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable);
        }

        /// <summary>
        /// Identical list again, for IDAProfileColumn; only the type argument changes what
        /// CreateInstance is asked for.
        /// </summary>
        internal IDAProfileColumn CreateFilterIDAProfileColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable)
        {
            return m_InstanceManagement.CreateInstance<IDAProfileColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable);
        }

        #endregion

        #region IDAStatusColumn

        /// <summary>
        /// Has the seven-value shape with a trailing DAColumnType, like the predefined and category
        /// columns.
        /// </summary>
        internal IDAStatusColumn CreateFilterIDAStatusColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType)
        {
            return m_InstanceManagement.CreateInstance<IDAStatusColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType);
        }

        #endregion

        #region IDAUserColumn

        /// <summary>
        /// Six-value shape without column type, matching group, profile and meta-profile columns.
        /// </summary>
        internal IDAUserColumn CreateFilterIDAUserColumn(string _creator, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable)
        {
            return m_InstanceManagement.CreateInstance<IDAUserColumn>(_creator, _DisplayNameDefinition, _Name, _Level, _Type, _Sortable);
        }

        #endregion

        #region IDAUserfieldColumn

        /// <summary>
        /// Takes a user field profile definition object in place of the display name and column
        /// name pair that the other column creators use, and ends with a filter control type.
        /// </summary>
        internal IDAUserfieldColumn CreateFilterIDAUserfieldColumn(string _creator, IDAUFProfileDefinition _UserFieldDefinition, int _Level, DAElementType _Type, bool _Sortable, DAFilterUCType _UCFilterType)
        {
            return m_InstanceManagement.CreateInstance<IDAUserfieldColumn>(_creator, _UserFieldDefinition, _Level, _Type, _Sortable, _UCFilterType);
        }

        #endregion

        #region IDAGridManagedData

        /// <summary>
        /// Call to create new IDAGridManagedData
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAGridManagedData CreateFilterIDAGridManagedData(string _creator)
        {
            // Creator-only request; the reference returned by the manager is handed back without a
            // null check.
            return m_InstanceManagement.CreateInstance<IDAGridManagedData>(_creator);
        }

        #endregion

        #region IDAFilterData

        /// <summary>
        /// Creator-only overload; the two below add a filter token, then a token plus an SQL
        /// request string.
        /// </summary>
        internal IDAFilterData CreateFilterIDAFilterData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAFilterData>(_creator);
        }

        internal IDAFilterData CreateFilterIDAFilterData(string _creator, IDAToken _FilterToken)
        {
            // Forwards the filter token after the creator; a null token is passed through
            // unchecked.
            return m_InstanceManagement.CreateInstance<IDAFilterData>(_creator, _FilterToken);
        }

        internal IDAFilterData CreateFilterIDAFilterData(string _creator, IDAToken _FilterToken, string _SQLRequest)
        {
            // Adds the SQL request string after the token; the text is forwarded verbatim, with no
            // escaping or validation at this level.
            return m_InstanceManagement.CreateInstance<IDAFilterData>(_creator, _FilterToken, _SQLRequest);
        }
        #endregion

        #region IDADetectFormat

        /// <summary>
        /// Call to create new IDADetectFormat type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <param name="_Mode">Detect Format Mode</param>
        /// <returns></returns>
        internal IDADetectFormat CreateFilterIDADetectFormat(string _creator, DADetectFormatMode _Mode)
        {
            // Forwards the detection mode after the creator; undefined enum values are passed
            // along like any other.
            return m_InstanceManagement.CreateInstance<IDADetectFormat>(_creator, _Mode);
        }

        #endregion

        #region IDAWSFilterOrder

        /// <summary>
        /// Call to create new IDAWSFilterOrder type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAWSFilterOrder CreateIDAWSFilterOrder(string _creator)
        {
            // Creator-only request; no try/catch, so failures inside CreateInstance reach the
            // caller unchanged.
            return m_InstanceManagement.CreateInstance<IDAWSFilterOrder>(_creator);
        }

        #endregion

        #region IDAStorageDirectory

        /// <summary>
        /// Creator-only request; each call issues a separate CreateInstance request, and whether
        /// that yields a fresh object is up to the instance manager.
        /// </summary>
        internal IDAStorageDirectory CreateIDAStorageDirectory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAStorageDirectory>(_creator);
        }
        #endregion

        #region IDAConfigShortcut

        /// <summary>
        /// Creates a new IDAConfigShortcut
        /// </summary>
        /// <param name="_creator">Calling function</param>
        /// <returns>New IDAConfigShortcut</returns>
        internal IDAConfigShortcut CreateIDAConfigShortcut(string _creator)
        {
            // Creator-only; the result type is the interface, so callers never depend on the
            // implementing class.
            return m_InstanceManagement.CreateInstance<IDAConfigShortcut>(_creator);
        }
        #endregion

        #region IDAAbortObject

        /// <summary>
        /// Calls the creation of an IDAAbordObject
        /// </summary>
        /// <param name="_creator"></param>
        /// <returns></returns>
        internal IDAAbortObject CreateIDAAbortObject(string _creator)
        {
            // Creator-only request passed straight to the inherited manager.
            return m_InstanceManagement.CreateInstance<IDAAbortObject>(_creator);
        }
        #endregion

        #region IDALogsheetAssetInfo

        /// <summary>
        /// Creator-only request; nothing is cached in this factory between calls.
        /// </summary>
        internal IDALogsheetAssetInfo CreateIDALogsheetAssetInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALogsheetAssetInfo>(_creator);
        }
        #endregion

        #region IDADBTransaction

        /// <summary>
        /// Call to create new IDADBTransaction type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDADBTransaction CreateIDADBTransaction(string _creator)
        {
            // Creator-only request; any transaction state belongs to the returned object, since
            // the factory keeps none.
            return m_InstanceManagement.CreateInstance<IDADBTransaction>(_creator);
        }

        #endregion

        #region IDAStorage

        /// <summary>
        /// Creator-only request, returned unchanged from the instance manager.
        /// </summary>
        internal IDAStorage CreateIDAStorage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAStorage>(_creator);
        }

        #endregion

        #region IDABin

        /// <summary>
        /// Call to create new IDABin type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDABin CreateIDABin(string _creator)
        {
            // Creator-only; other bin-related creators later in the class request separate
            // interfaces for access, elements, hierarchy and rules.
            return m_InstanceManagement.CreateInstance<IDABin>(_creator);
        }

        #endregion

        #region IDAIDLSMEx

        /// <summary>
        /// Call to create new IDAIDLSMEx type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAIDLSMEx CreateIDAIDLSMEx(string _creator)
        {
            // Creator-only request forwarded to the inherited manager.
            return m_InstanceManagement.CreateInstance<IDAIDLSMEx>(_creator);
        }
        #endregion

        #region IDAKeyword

        /// <summary>
        /// Call to create new IDAKeyword type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeyword CreateIDAKeyword(string _creator)
        {
            // Creator-only request; the keyword grid element, data, grid, tree and list item
            // creators further down request distinct interfaces the same way.
            return m_InstanceManagement.CreateInstance<IDAKeyword>(_creator);
        }
        #endregion
        #region IDAKeywordGridElem

        /// <summary>
        /// Call to create new IDAKeywordGridElem type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeywordGridElem CreateIDAKeywordGridElem(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAKeywordGridElem>(_creator);
        }
        #endregion

        #region IDAOrderBy

        /// <summary>
        /// Call to create new IDAOrderBy type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAOrderBy<T> CreateIDAOrderBy<T>(string _creator) where T : IDADataObjectBase<T>
        {
            // Uses the CreateInstance overload with two type arguments, supplying T alongside the
            // interface. The constraint T : IDADataObjectBase<T> means T must name itself in its
            // own base interface.
            return m_InstanceManagement.CreateInstance<IDAOrderBy<T>, T>(_creator);
        }
        #endregion
        #region IDAListDataObjectBase

        /// <summary>
        /// Call to create new IDAListDataObjectBase type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAListDataObjectBase<T> CreateIDAListDataObjectBase<T>(string _creator) where T : IDADataObjectBase<T>
        {
            // Same two-type-argument call as CreateIDAOrderBy, so both generic requests hand the
            // manager the element type as well as the requested interface.
            return m_InstanceManagement.CreateInstance<IDAListDataObjectBase<T>, T>(_creator);
        }
        #endregion
        #region IDAAssetItem

        /// <summary>
        /// Call to create new IDAAssetItem type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAAssetItem CreateIDAAssetItem(string _creator)
        {
            // Creator-only request; the asset item access creator just below is a separate
            // interface request, not a method on this result.
            return m_InstanceManagement.CreateInstance<IDAAssetItem>(_creator);
        }
        #endregion

        #region IDAAssetItemStoragePriorityComparer

        /// <summary>
        /// Calls the creation of a IDAAssetItemStoragePriorityComparer object
        /// </summary>
        /// <param name="_creator">Creator Name</param>
        /// <param name="_actionType">The AssetItemComparer Type (Clip or Train)</param>
        /// <returns>A new IDAAssetItemStoragePriorityComparer</returns>
        internal IDAAssetItemStoragePriorityComparer CreateIDAAssetItemStoragePriorityComparer(string _creator, CIPRemoteConstants.EdlActionType _actionType)
        {
            // Forwards an EdlActionType after the creator; any value of that enum, including an
            // undefined cast value, is passed on without a check.
            return m_InstanceManagement.CreateInstance<IDAAssetItemStoragePriorityComparer>(_creator, _actionType);
        }
        #endregion
        #region IDAAssetItemAccess

        /// <summary>
        /// Creator-only request, as for most of the methods that follow.
        /// </summary>
        internal IDAAssetItemAccess CreateIDAAssetItemAccess(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAssetItemAccess>(_creator);
        }
        #endregion
        #region IDAAsset

        /// <summary>
        /// Call to create new IDAAsset type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAAsset CreateIDAAsset(string _creator)
        {
            // Creator-only request forwarded to the inherited manager.
            return m_InstanceManagement.CreateInstance<IDAAsset>(_creator);
        }
        #endregion
        #region IDAKeywordTreeElem

        /// <summary>
        /// Call to create new IDAKeywordTreeElem type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeywordTreeElem CreateIDAKeywordTreeElem(string _creator)
        {
            // Creator-only; the tree-building variant that takes an id is further down, in
            // CreateIDAKeywordTreeElemTree.
            return m_InstanceManagement.CreateInstance<IDAKeywordTreeElem>(_creator);
        }
        #endregion
        #region IDATimelineNotify

        /// <summary>
        /// Call to create new IDATimelineNotify type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDATimelineNotify CreateIDATimelineNotify(string _creator)
        {
            // Creator-only request; nothing distinguishes notification objects from others at this
            // level.
            return m_InstanceManagement.CreateInstance<IDATimelineNotify>(_creator);
        }

        #endregion
        #region IDATimelineElemTransfert

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineElemTransfert CreateIDATimelineElemTransfert(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineElemTransfert>(_creator);
        }
        #endregion
        #region IDALocator

        /// <summary>
        /// Creator-only request; a separate interface, IDATimelineLocator, has its own creator
        /// later.
        /// </summary>
        internal IDALocator CreateIDALocator(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALocator>(_creator);
        }
        #endregion

        #region IDASourceItem

        /// <summary>
        /// Call to create new IDASourceItem type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDASourceItem CreateIDASourceItem(string _creator)
        {
            // Creator-only request; the pairing of source item and source ids has its own creator
            // further down.
            return m_InstanceManagement.CreateInstance<IDASourceItem>(_creator);
        }

        #endregion

        #region IDADirectory

        /// <summary>
        /// Creator-only request; the tree variants that take a user manager appear later.
        /// </summary>
        internal IDADirectory CreateIDADirectory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADirectory>(_creator);
        }
        #endregion
        #region IDANearLineGroupAccess

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDANearLineGroupAccess CreateIDANearLineGroupAccess(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDANearLineGroupAccess>(_creator);
        }
        #endregion

        #region IDAXMLUnit

        /// <summary>
        /// Call to create new IDAXMLUnit type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAXMLUnit CreateIDAXMLUnit(string _creator)
        {
            // Creator-only request; serial-number and warnings objects for the same unit are
            // requested separately below.
            return m_InstanceManagement.CreateInstance<IDAXMLUnit>(_creator);
        }
        #endregion

        #region IDAFilterUFProfile
        /// <summary>
        /// Creator-only overload; the same interface is also requested by CreateIDAUfProfile below,
        /// with an identical call.
        /// </summary>
        internal IDAFilterUFProfile CreateIDAFilterUFProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAFilterUFProfile>(_creator);
        }

        /// <summary>
        /// Forwards ID, profile ID, profile name, name and visibility, in that order; the two ints
        /// and the three strings can be swapped without a compile error.
        /// </summary>
        internal IDAFilterUFProfile CreateIDAFilterUFProfile(string _creator, int _ID, int _profileID, string _profileName, string _name, bool _visible)
        {
            return m_InstanceManagement.CreateInstance<IDAFilterUFProfile>(_creator, _ID, _profileID, _profileName, _name, _visible);
        }


        /// <summary>
        /// Extends the previous overload with a meta-profile name inserted before the profile name
        /// and a UFProfileType at the end, giving seven values after the creator.
        /// </summary>
        internal IDAFilterUFProfile CreateIDAFilterUFProfile(string _creator, int _ID, int _profileID, string _metaProfileName, string _profileName, string _name, bool _visible, CIPRemoteConstants.UFProfileType _type)
        {
            return m_InstanceManagement.CreateInstance<IDAFilterUFProfile>(_creator, _ID, _profileID, _metaProfileName, _profileName, _name, _visible, _type);
        }
        #endregion

        #region IDALogsheet

        /// <summary>
        /// Call to create new IDALogsheet type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALogsheet CreateIDALogsheet(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDALogsheet>(_creator);
        }
        #endregion
        #region IDATimeline

        /// <summary>
        /// Call to create new IDATimeline type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDATimeline CreateIDATimeline(string _creator)
        {
            // Creator-only request; track, element, tag and clip-info objects each have their own
            // creator below.
            return m_InstanceManagement.CreateInstance<IDATimeline>(_creator);
        }
        #endregion
        #region IDATimelineTrack

        /// <summary>
        /// Call to create new IDATimelineTrack type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDATimelineTrack CreateIDATimelineTrack(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDATimelineTrack>(_creator);
        }
        #endregion
        #region IDATimelineElem

        /// <summary>
        /// Call to create new IDATimelineElem type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDATimelineElem CreateIDATimelineElem(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDATimelineElem>(_creator);
        }
        #endregion
        #region IDATimelineTag

        /// <summary>
        /// Creator-only request, no extra arguments.
        /// </summary>
        internal IDATimelineTag CreateIDATimelineTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineTag>(_creator);
        }
        #endregion
        #region IDATimelineClipInfo
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineClipInfo CreateIDATimelineClipInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineClipInfo>(_creator);
        }
        #endregion
        #region IDAPrimaryTypeForAssetitem
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPrimaryTypeForAssetitem CreateIDAPrimaryTypeForAssetitem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPrimaryTypeForAssetitem>(_creator);
        }
        #endregion
        #region IDAPairLouthIDAssetItemID
        /// <summary>
        /// Creator-only request for the ID pair object; both IDs are left to the caller to set
        /// afterwards, since none are passed.
        /// </summary>
        internal IDAPairLouthIDAssetItemID CreateIDAPairLouthIDAssetItemID(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPairLouthIDAssetItemID>(_creator);
        }
        #endregion
        #region IDARcTLGetNumUserFromLsmSerialNum

        /// <summary>
        /// Creator-only request; the reverse lookup object just below is a separate interface.
        /// </summary>
        internal IDARcTLGetNumUserFromLsmSerialNum CreateIDARcTLGetNumUserFromLsmSerialNum(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARcTLGetNumUserFromLsmSerialNum>(_creator);
        }
        #endregion

        #region IDARcTLGetSerialNumFromNumUser

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARcTLGetSerialNumFromNumUser CreateIDARcTLGetSerialNumFromNumUser(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARcTLGetSerialNumFromNumUser>(_creator);
        }
        #endregion

        #region IDARcGetMachineParameters

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARcGetMachineParameters CreateIDARcGetMachineParameters(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARcGetMachineParameters>(_creator);
        }
        #endregion

        #region IDARcGetPlaylistItemInformation


        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARcGetPlaylistItemInformation CreateIDARcGetPlaylistItemInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARcGetPlaylistItemInformation>(_creator);
        }
        #endregion


        #region IDALiveBitInfo

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDALiveBitInfo CreateIDALiveBitInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALiveBitInfo>(_creator);
        }
        #endregion

        #region IDALogsheetMetaProfile

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDALogsheetMetaProfile CreateIDALogsheetMetaProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALogsheetMetaProfile>(_creator);
        }

        #endregion

        #region IDAProfile

        /// <summary>
        /// Creator-only request; the UF list and definition objects are requested separately below.
        /// </summary>
        internal IDAProfile CreateIDAProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAProfile>(_creator);
        }
        #endregion
        #region IDAProfileUFs

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAProfileUFs CreateIDAProfileUFs(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAProfileUFs>(_creator);
        }
        #endregion



        #region IDAUFProfileDefinition

        /// <summary>
        /// Creator-only request; the resulting definition is the kind of object
        /// CreateFilterIDAUserfieldColumn expects as its second argument.
        /// </summary>
        internal IDAUFProfileDefinition CreateIDAUFProfileDefinition(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUFProfileDefinition>(_creator);
        }
        #endregion

        #region IDAUserIdLogin

        /// <summary>
        /// Creator-only request, as for the two user-related creators that follow.
        /// </summary>
        internal IDAUserIdLogin CreateIDAUserIdLogin(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUserIdLogin>(_creator);
        }
        #endregion

        #region IDAUsersIDName

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAUsersIDName CreateIDAUsersIDName(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUsersIDName>(_creator);
        }
        #endregion
        #region IDAUserNamePwd

        /// <summary>
        /// Creator-only request; no name or password is passed through the factory, so any
        /// credentials are set on the returned object.
        /// </summary>
        internal IDAUserNamePwd CreateIDAUserNamePwd(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUserNamePwd>(_creator);
        }
        #endregion

        #region IDARcTorbetorFct_GetAllPlaylistKWs

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARcTorbetorFct_GetAllPlaylistKWs CreateIDARcTorbetorFct_GetAllPlaylistKWs(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARcTorbetorFct_GetAllPlaylistKWs>(_creator);
        }
        #endregion

        #region IDALogIDLogSheetID

        /// <summary>
        /// The method name repeats the IDA prefix, but it requests IDALogIDLogSheetID like any
        /// other creator-only method.
        /// </summary>
        internal IDALogIDLogSheetID CreateIDAIDALogIDLogSheetID(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALogIDLogSheetID>(_creator);
        }
        #endregion

        #region IDAPlaylistConcernedByRestore

        /// <summary>
        /// Creator-only request; the display-oriented variant with names and ids is
        /// CreateIDADisplayPaylistConcernedByRestore near the end.
        /// </summary>
        internal IDAPlaylistConcernedByRestore CreateIDAPlaylistConcernedByRestore(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlaylistConcernedByRestore>(_creator);
        }
        #endregion

        #region IDAPlaylistChannelInfos

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlaylistChannelInfos CreateIDAPlaylistChannelInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlaylistChannelInfos>(_creator);
        }

        #endregion

        #region IDAPlaylistElemWithCloseStartMode

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlaylistElemWithCloseStartMode CreateIDAPlaylistElemWithCloseStartMode(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlaylistElemWithCloseStartMode>(_creator);
        }

        #endregion

        #region IDAPlaylistToDo

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlaylistToDo CreateIDAPlaylistToDo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlaylistToDo>(_creator);
        }

        #endregion

        #region IDAPlaylistElemTransfert

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlaylistElemTransfert CreateIDAPlaylistElemTransfert(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlaylistElemTransfert>(_creator);
        }
        #endregion
        #region IDAPlaylist

        /// <summary>
        /// Listed under an IDAPlaylist region but requests IDAPlaylistList; callers get that list
        /// interface, not a single playlist.
        /// </summary>
        internal IDAPlaylistList CreateIDAPlaylistList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlaylistList>(_creator);
        }

        #endregion

        #region IDAPlaylists

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlaylists CreateIDAPlaylists(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlaylists>(_creator);
        }
        #endregion

        #region IDAPlaylistTagList

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlaylistTagList CreateIDAPlaylistTagList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlaylistTagList>(_creator);
        }

        #endregion

        #region IDAXTBasedPlaylist

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAXTBasedPlaylist CreateIDAXTBasedPlaylist(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXTBasedPlaylist>(_creator);
        }

        #endregion

        #region IDAXTBasedPlaylistElem

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAXTBasedPlaylistElem CreateIDAXTBasedPlaylistElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXTBasedPlaylistElem>(_creator);
        }
        #endregion

        #region IDAIpdBasePlaylistElem

        /// <summary>
        /// _useMasterAssetItems defaults to false and is still forwarded explicitly, so
        /// CreateInstance always receives both the id and the flag, for example 42 and false.
        /// </summary>
        internal IDAIpdBasedPlaylistElemTree CreateIDAIpdBasedPlaylistElemTree(string _creator, int _id, bool _useMasterAssetItems = false)
        {
            return m_InstanceManagement.CreateInstance<IDAIpdBasedPlaylistElemTree>(_creator, _id, _useMasterAssetItems);
        }

        #endregion


        #region IDAXTBasedPlaylistTag

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAXTBasedPlaylistTag CreateIDAXTBasedPlaylistTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXTBasedPlaylistTag>(_creator);
        }

        #endregion

        #region IDAIpdBasedPlaylist

        /// <summary>
        /// Creator-only request; the item, lock, element and tag creators below follow it.
        /// </summary>
        internal IDAIpdBasedPlaylist CreateIDAIpdBasedPlaylist(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIpdBasedPlaylist>(_creator);
        }

        #endregion

        #region IDAIpdBasedPlaylistItem

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIpdBasedPlaylistItem CreateIDAIpdBasedPlaylistItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIpdBasedPlaylistItem>(_creator);
        }

        #endregion

        #region IDAIpdBasedPlaylistLock

        /// <summary>
        /// The playlist item ID is the only extra argument; it is forwarded as an int with no range
        /// check, so 0 or -1 pass through.
        /// </summary>
        internal IDAIpdBasedPlaylistLock CreateIDAIpdBasedPlaylistLock(string _creator, int _ipdBasedPlaylistItemID)
        {
            return m_InstanceManagement.CreateInstance<IDAIpdBasedPlaylistLock>(_creator, _ipdBasedPlaylistItemID);
        }

        #endregion

        #region IDAIpdBasedPlaylistElem

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIpdBasedPlaylistElem CreateIDAIpdBasedPlaylistElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIpdBasedPlaylistElem>(_creator);
        }

        #endregion

        #region IDAIpdBasedPlaylistTag

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIpdBasedPlaylistTag CreateIDAIpdBasedPlaylistTag(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIpdBasedPlaylistTag>(_creator);
        }

        #endregion

        #region IDAEdit

        /// <summary>
        /// Call to create new IDAEdit type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAEdit CreateIDAEdit(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAEdit>(_creator);
        }
        #endregion

        #region IDAEditInBin

        internal IDAEditInBin CreateIDAEditInBin(string _creator)
        {
            // Goes through the static m_Instance and this class's own generic CreateInstance<T>,
            // which then calls m_InstanceManagement.CreateInstance<T> with the creator. Since
            // m_Instance is the only DAFactory, this ends at the same manager as its neighbours,
            // one call deeper.
            return m_Instance.CreateInstance<IDAEditInBin>(_creator);
        }
        #endregion

        #region IDAEditAccess

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAEditAccess CreateIDAEditAccess(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAEditAccess>(_creator);
        }
        #endregion

        #region IDAEditKeyword

        /// <summary>
        /// Call to create new IDAEditKeyword type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAEditKeyword CreateIDAEditKeyword(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAEditKeyword>(_creator);
        }
        #endregion

        #region IDAEditOpened

        /// <summary>
        /// Creator-only overload; the one below supplies all four values up front.
        /// </summary>
        internal IDAEditOpened CreateIDAEditOpened(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAEditOpened>(_creator);
        }

        /// <summary>
        /// Forwards ID, EditID, machine Guid and last update time; Guid and DateTime are value
        /// types, so they can never be null here, whereas the two ints can be swapped silently.
        /// </summary>
        internal IDAEditOpened CreateIDAEditOpened(string _creator, int _ID, int _EditID, Guid _MachineGUID, DateTime _LastUpdate)
        {
            return m_InstanceManagement.CreateInstance<IDAEditOpened>(_creator, _ID, _EditID, _MachineGUID, _LastUpdate);
        }
        #endregion

        #region IDAAE_UserMarks

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAAE_UserMarks CreateIDAAE_UserMarks(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAE_UserMarks>(_creator);
        }
        #endregion

        #region IDAAssetItemErrors

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAAssetItemErrors CreateIDAAssetItemErrors(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAssetItemErrors>(_creator);
        }
        #endregion

        #region IDAAssetUpdatedInfo

        /// <summary>
        /// Creator-only request; the list counterpart below is a separate interface.
        /// </summary>
        internal IDAAssetUpdatedInfo CreateIDAAssetUpdatedInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAssetUpdatedInfo>(_creator);
        }
        #endregion
        #region IDAAssetUpdatedInfoList

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAAssetUpdatedInfoList CreateIDAAssetUpdatedInfoList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAssetUpdatedInfoList>(_creator);
        }
        #endregion

        #region IDAMacroCommande

        /// <summary>
        /// Call to create new IDAMacroCommande type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAMacroCommande CreateIDAMacroCommande(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAMacroCommande>(_creator);
        }
        #endregion

        #region IDAConfig

        /// <summary>
        /// Creator-only request; the generic tag creator below is the one that takes config
        /// parameters.
        /// </summary>
        internal IDAConfig CreateIDAConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAConfig>(_creator);
        }
        #endregion
        #region IDAConfigNotify

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAConfigNotify CreateIDAConfigNotify(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAConfigNotify>(_creator);
        }
        #endregion

        #region IDAConfigTag

        /// <summary>
        /// T only has to implement IComparable, so value types are allowed here, unlike
        /// CreateFilterIDAListType; _ExtraByte defaults to false and is always forwarded after the
        /// tag id and tag type.
        /// </summary>
        internal IDAConfigTag<T> CreateIDAConfigTag<T>(string _creator, DACONFIGPARAM _ConfigTag, DAConfigTagType _TagType, bool _ExtraByte = false) where T : IComparable
        {
            return m_InstanceManagement.CreateInstance<IDAConfigTag<T>>(_creator, _ConfigTag, _TagType, _ExtraByte);
        }
        #endregion

        #region IDAAudioOutputLevel

        /// <summary>
        /// Creator-only request; the plural interface and the player and recorder variants are
        /// requested separately.
        /// </summary>
        internal IDAAudioOutputLevel CreateIDAAudioOutputLevel(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAudioOutputLevel>(_creator);
        }
        #endregion

        #region IDAAudioOutputLevels

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAAudioOutputLevels CreateIDAAudioOutputLevels(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAudioOutputLevels>(_creator);
        }
        #endregion

        #region IDAAVHTemplate

        /// <summary>
        /// Call to create new IDAAVHTemplate type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAAVHTemplate CreateIDAAVHTemplate(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAAVHTemplate>(_creator);
        }

        #endregion

        /// <summary>
        /// Creator-only request, first of a run of bin, block, category, channel and clip creators
        /// that take no arguments beyond the creator.
        /// </summary>
        internal IDABinAccess CreateIDABinAccess(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDABinAccess>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDABinElem CreateIDABinElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDABinElem>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDABinHierarchy CreateIDABinHierarchy(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDABinHierarchy>(_creator);
        }

        /// <summary>
        /// Creator-only request; the bin-rules action object with an element type and id is created
        /// by CreateIDAPerformBinRulesLogicToDo instead.
        /// </summary>
        internal IDABinRules CreateIDABinRules(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDABinRules>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDABlock CreateIDABlock(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDABlock>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDACategory CreateIDACategory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACategory>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDACChannelSummaryInfos CreateIDACChannelSummaryInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACChannelSummaryInfos>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAClipSummaryTrsfrt CreateIDAClipSummaryTrsfrt(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAClipSummaryTrsfrt>(_creator);
        }

        /// <summary>
        /// Creator-only request; the encoder and server status creators below follow the same
        /// pattern.
        /// </summary>
        internal IDACdm2AvhStatus CreateIDACdm2AvhStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACdm2AvhStatus>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDACdm2EncoderStatus CreateIDACdm2EncoderStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACdm2EncoderStatus>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDACdm2ServerStatus CreateIDACdm2ServerStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACdm2ServerStatus>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDACdmManagement CreateIDACdmManagement(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACdmManagement>(_creator);
        }

        /// <summary>
        /// Creator-only request; capacity is a separate interface, requested just below.
        /// </summary>
        internal IDAChannel CreateIDAChannel(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAChannel>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAChannelCapacity CreateIDAChannelCapacity(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAChannelCapacity>(_creator);
        }

        /// <summary>
        /// Creator-only request; an IDAClip returned here is what CreateIDAXtCodecManagerDataObject
        /// accepts in its two-argument form.
        /// </summary>
        internal IDAClip CreateIDAClip(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAClip>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAClips CreateIDAClips(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAClips>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDACLsmInfo CreateIDACLsmInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACLsmInfo>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAColumnSaved CreateIDAColumnSaved(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAColumnSaved>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAConfigSwapAudio CreateIDAConfigSwapAudio(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAConfigSwapAudio>(_creator);
        }

        /// <summary>
        /// Creator-only request, separate from the shortcut interface requested by
        /// CreateIDAConfigShortcut.
        /// </summary>
        internal IDAConfigUserShortcut CreateIDAConfigUserShortcut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAConfigUserShortcut>(_creator);
        }


        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDACopyTimeLineInfo CreateIDACopyTimeLineInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACopyTimeLineInfo>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDACurrentUFValues CreateIDACurrentUFValues(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACurrentUFValues>(_creator);
        }


        /// <summary>
        /// Takes an asset; the overload below takes an existing IDADataPrimitifKW instead, and the
        /// compiler picks between them by the argument's compile-time type.
        /// </summary>
        internal IDADataPrimitifKW CreateIDADataPrimitifKW(string _creator, IDAAsset _myAsset)
        {
            return m_InstanceManagement.CreateInstance<IDADataPrimitifKW>(_creator, _myAsset);
        }

        /// <summary>
        /// Forwards another IDADataPrimitifKW as the second argument; whether the manager copies
        /// from it or keeps the reference is not decided here.
        /// </summary>
        internal IDADataPrimitifKW CreateIDADataPrimitifKW(string _creator, IDADataPrimitifKW _originalValue)
        {
            return m_InstanceManagement.CreateInstance<IDADataPrimitifKW>(_creator, _originalValue);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDADebugDatas CreateIDADebugDatas(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADebugDatas>(_creator);
        }


        #region IDAGroupList

        /// <summary>
        /// Forwards the int array of group ids as one argument; a null or empty array is not
        /// rejected at this level.
        /// </summary>
        internal IDAGroupList CreateIDAGroupList(string _creator, int[] _GroupsPublished)
        {
            return m_InstanceManagement.CreateInstance<IDAGroupList>(_creator, _GroupsPublished);
        }

        /// <summary>
        /// Creator-only overload; CreateInstance receives one argument instead of two, so a
        /// different creation path in the manager may apply.
        /// </summary>
        internal IDAGroupList CreateIDAGroupList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAGroupList>(_creator);
        }
        #endregion

        #region IDAIdentifiantPlaylistElem

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIdentifiantPlaylistElem CreateIDAIdentifiantPlaylistElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIdentifiantPlaylistElem>(_creator);
        }
        #endregion

        #region IDAIDLSM

        /// <summary>
        /// Creator-only request; the extended variant is requested through CreateIDAIDLSMEx above.
        /// </summary>
        internal IDAIDLSM CreateIDAIDLSM(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIDLSM>(_creator);
        }

        #endregion

        /// <summary>
        /// Creator-only request, start of a run of info-object creators that each take just the
        /// creator.
        /// </summary>
        internal IDAInfoDB CreateIDAInfoDB(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoDB>(_creator);
        }
        /// <summary>
        /// Creator-only request; singular and plural input objects are requested as distinct
        /// interfaces.
        /// </summary>
        internal IDAInfoGPIIn CreateIDAInfoGPIIn(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoGPIIn>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoGPIIns CreateIDAInfoGPIIns(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoGPIIns>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoGPIOut CreateIDAInfoGPIOut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoGPIOut>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoGPIOuts CreateIDAInfoGPIOuts(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoGPIOuts>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoInstance CreateIDAInfoInstance(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoInstance>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoLoadedChannel CreateIDAInfoLoadedChannel(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoLoadedChannel>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoLoadedChannels CreateIDAInfoLoadedChannels(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoLoadedChannels>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoNet CreateIDAInfoNet(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoNet>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoPgm CreateIDAInfoPgm(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoPgm>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoPlayer CreateIDAInfoPlayer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoPlayer>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoPlayers CreateIDAInfoPlayers(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoPlayers>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoRecorder CreateIDAInfoRecorder(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoRecorder>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoRecorders CreateIDAInfoRecorders(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoRecorders>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAInfoTimeLine CreateIDAInfoTimeLine(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAInfoTimeLine>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIngestGroup CreateIDAIngestGroup(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIngestGroup>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIPCMAssetItem CreateIDAIPCMAssetItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIPCMAssetItem>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIPDirectorZalneVel CreateIDAIPDirectorZalneVel(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIPDirectorZalneVel>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIPDirectorZalneVels CreateIDAIPDirectorZalneVels(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIPDirectorZalneVels>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIpNumOpDB CreateIDAIpNumOpDB(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIpNumOpDB>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAJobHistory CreateIDAJobHistory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAJobHistory>(_creator);
        }

        #region IDAKeywordData

        /// <summary>
        /// Call to create new IDAKeywordData type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeywordData CreateIDAKeywordData(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAKeywordData>(_creator);
        }
        #endregion

        #region IDAKeywordGrid

        /// <summary>
        /// Call to create new IDAKeywordGrid type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeywordGrid CreateIDAKeywordGrid(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDAKeywordGrid>(_creator);
        }
        #endregion
        #region IDAKeywordGridTab

        /// <summary>
        /// Call to create new IDAKeywordGridTab type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeywordGridTab CreateIDAKeywordGridTab(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDAKeywordGridTab>(_creator);
        }

        #endregion
        #region IDAKeywordListItem

        /// <summary>
        /// Call to create new IDAKeywordListItem type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeywordListItem CreateIDAKeywordListItem(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDAKeywordListItem>(_creator);
        }

        #endregion

        #region IDAKeywordTree

        /// <summary>
        /// Call to create new IDAKeywordTree type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeywordTree CreateIDAKeywordTree(string _creator)
        {
            // Creator-only request; the access object for the same tree is a separate interface
            // below.
            return m_InstanceManagement.CreateInstance<IDAKeywordTree>(_creator);
        }
        #endregion

        #region IDAKeywordTreeAccess

        /// <summary>
        /// Call to create new IDAKeywordTreeAccess type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeywordTreeAccess CreateIDAKeywordTreeAccess(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDAKeywordTreeAccess>(_creator);
        }
        #endregion

        #region IDALayout

        /// <summary>
        /// Call to create new IDALayout type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALayout CreateIDALayout(string _creator)
        {
            // Creator-only request; the form and tag objects below are requested separately.
            return m_InstanceManagement.CreateInstance<IDALayout>(_creator);
        }
        #endregion
        #region IDALayOutForm

        /// <summary>
        /// Call to create new IDALayOutForm type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALayOutForm CreateIDALayOutForm(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDALayOutForm>(_creator);
        }
        #endregion

        #region IDALayOutTag

        /// <summary>
        /// Call to create new IDALayOutTag type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALayOutTag CreateIDALayOutTag(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDALayOutTag>(_creator);
        }
        #endregion

        #region IDAToolBar

        /// <summary>
        /// Call to create new IDAToolBar type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAToolBar CreateIDAToolBar(string _creator)
        {
            // Creator-only request; toolbar items are requested with their own creator just below.
            return m_InstanceManagement.CreateInstance<IDAToolBar>(_creator);
        }
        #endregion
        #region IDAToolBarItem

        /// <summary>
        /// Call to create new IDAToolBarItem type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAToolBarItem CreateIDAToolBarItem(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDAToolBarItem>(_creator);
        }
        #endregion

        #region IDALog

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDALog CreateIDALog(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALog>(_creator);
        }
        #endregion

        #region IDALogEventArg

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDALogEventArg CreateIDALogEventArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALogEventArg>(_creator);
        }
        #endregion

        #region IDALogEventArgEntry

        /// <summary>
        /// Call to create new IDALogEventArgEntry type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALogEventArgEntry CreateIDALogEventArgEntry(string _creator, int _LogSheetID, int _LogID)
        {
            // Forwards two ints, log sheet ID then log ID; the four overloads of this method
            // forward 2, 4, 11 and 0 values after the creator respectively.
            return m_InstanceManagement.CreateInstance<IDALogEventArgEntry>(_creator, _LogSheetID, _LogID);
        }

        /// <summary>
        /// Call to create new IDALogEventArgEntry type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALogEventArgEntry CreateIDALogEventArgEntry(string _creator, int _LogSheetID, int _LogID, int _Left, int _Right)
        {
            // Adds _Left and _Right after the two IDs; all four are ints, so ordering mistakes are
            // not caught by the compiler.
            return m_InstanceManagement.CreateInstance<IDALogEventArgEntry>(_creator, _LogSheetID, _LogID, _Left, _Right);
        }

        /// <summary>
        /// Call to create new IDALogEventArgEntry type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALogEventArgEntry CreateIDALogEventArgEntry(string _creator, int _LogSheetID, int _LogID, int _Left, int _Right, string _Description, string _TapeID, Guid _Guid, Guid _LogSheetGuid, TimeCode _PrimaryTC, byte _PrimaryTCType, string _ThirdPartyID)
        {
            // The fullest form forwards eleven values: the four ints, description, tape ID, two
            // Guids, the primary TimeCode, its type byte and a third-party ID string.
            return m_InstanceManagement.CreateInstance<IDALogEventArgEntry>(_creator, _LogSheetID, _LogID, _Left, _Right, _Description, _TapeID, _Guid, _LogSheetGuid, _PrimaryTC, _PrimaryTCType, _ThirdPartyID);
        }

        /// <summary>
        /// Call to create new IDALogEventArgEntry type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALogEventArgEntry CreateIDALogEventArgEntry(string _creator)
        {
            // Creator-only overload; this form's argument list differs entirely from the three
            // above, so the manager receives just the creator.
            return m_InstanceManagement.CreateInstance<IDALogEventArgEntry>(_creator);
        }
        #endregion
        #region IDALogKeyword

        /// <summary>
        /// Call to create new IDALogKeyword type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALogKeyword CreateIDALogKeyWord(string _creator)
        {
            // Method name uses KeyWord, but it requests IDALogKeyword like any other creator-only
            // method.
            return m_InstanceManagement.CreateInstance<IDALogKeyword>(_creator);
        }
        #endregion

        #region IDALogsheetAccess

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDALogsheetAccess CreateIDALogsheetAccess(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALogsheetAccess>(_creator);
        }
        #endregion

        #region IDALogsheetAsset

        /// <summary>
        /// Call to create new IDALogsheetAsset
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALogsheetAsset CreateIDALogsheetAsset(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDALogsheetAsset>(_creator);
        }
        #endregion

        #region IDALogsheetRelevantMedia

        /// <summary>
        /// Call to create new IDALogsheetRelevantMedia type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALogsheetRelevantMedia CreateIDALogsheetRelevantMedia(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDALogsheetRelevantMedia>(_creator);
        }
        #endregion

        #region IDALsmSerialNum

        /// <summary>
        /// Call to create new IDALsmSerialNum type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDALsmSerialNum CreateIDALsmSerialNum(string _creator)
        {
            // Creator-only overload; the one below passes the serial number at creation.
            return m_InstanceManagement.CreateInstance<IDALsmSerialNum>(_creator);
        }

        /// <summary>
        /// Forwards a UInt32 serial, so only values from 0 to 4294967295 can reach it; negative
        /// numbers need an explicit cast at the caller.
        /// </summary>
        internal IDALsmSerialNum CreateIDALsmSerialNum(string _creator, UInt32 _serialNum)
        {
            return m_InstanceManagement.CreateInstance<IDALsmSerialNum>(_creator, _serialNum);
        }
        #endregion
        #region IDAMedia

        /// <summary>
        /// Call to create new IDAMedia type

        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAMedia CreateIDAMedia(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAMedia>(_creator);
        }
        #endregion
        #region IDAEditAssetName

        /// <summary>
        /// Region label mentions an edit asset name, yet the method requests IDALogAssetName; the
        /// type argument is what CreateInstance sees.
        /// </summary>
        internal IDALogAssetName CreateIDALogAssetName(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALogAssetName>(_creator);
        }
        #endregion
        #region IDAMediaItem

        /// <summary>
        /// Creator-only request; history and storage-info objects are requested separately below.
        /// </summary>
        internal IDAMediaItem CreateIDAMediaItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAMediaItem>(_creator);
        }
        #endregion
        #region IDAMediaItemHistory

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAMediaItemHistory CreateIDAMediaItemHistory(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAMediaItemHistory>(_creator);
        }
        #endregion
        #region IDAMediaItemStorageInfo

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAMediaItemStorageInfo CreateIDAMediaItemStorageInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAMediaItemStorageInfo>(_creator);
        }
        #endregion

        #region IDAMetadataContext

        /// <summary>
        /// Call to create new IDAMetadataContext type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAMetadataContext CreateIDAMetadataContext(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAMetadataContext>(_creator);
        }
        #endregion

        #region IDAMoveCopyClipData

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAMoveCopyClipData CreateIDAMoveCopyClipData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAMoveCopyClipData>(_creator);
        }
        #endregion

        #region IDAMulticamCapacity

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAMulticamCapacity CreateIDAMulticamCapacity(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAMulticamCapacity>(_creator);
        }
        #endregion

        #region IDAMulticamInformation

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAMulticamInformation CreateIDAMulticamInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAMulticamInformation>(_creator);
        }
        #endregion

        #region IDAMulticamStatut

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAMulticamStatut CreateIDAMulticamStatut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAMulticamStatut>(_creator);
        }
        #endregion

        #region IDANearlineToDo

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDANearlineToDo CreateIDANearlineToDo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDANearlineToDo>(_creator);
        }
        #endregion

        #region IDANetInfoMachine

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDANetInfoMachine CreateIDANetInfoMachine(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDANetInfoMachine>(_creator);
        }
        #endregion

        #region IDANetworkStorage

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDANetworkStorage CreateIDANetworkStorage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDANetworkStorage>(_creator);
        }
        #endregion

        #region IDAPlayer

        /// <summary>
        /// Creator-only request; audio levels, info and items for players have their own creators
        /// below.
        /// </summary>
        internal IDAPlayer CreateIDAPlayer(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlayer>(_creator);
        }
        #endregion

        #region IDAPlayerAudioOutputLevels

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlayerAudioOutputLevels CreateIDAPlayerAudioOutputLevels(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlayerAudioOutputLevels>(_creator);
        }
        #endregion
        #region IDAPlayerInfo

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlayerInfo CreateIDAPlayerInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlayerInfo>(_creator);
        }
        #endregion
        #region IDAPlayerItem

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlayerItem CreateIDAPlayerItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlayerItem>(_creator);
        }
        #endregion
        #region IDAPlayModule

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlayModule CreateIDAPlayModule(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlayModule>(_creator);
        }
        #endregion

        #region IDAPLOSDConfig

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPLOSDConfig CreateIDAPLOSDConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPLOSDConfig>(_creator);
        }
        #endregion

        #region IDAQuickFilter

        /// <summary>
        /// Call to create new IDAQuickFilter type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAQuickFilter CreateIDAQuickFilter(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAQuickFilter>(_creator);
        }

        #endregion

        #region IDAQuickFilterData

        /// <summary>
        /// Creator-only request; data, parameter and query objects for the quick filter are
        /// requested separately.
        /// </summary>
        internal IDAQuickFilterData CreateIDAQuickFilterData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAQuickFilterData>(_creator);
        }

        #endregion

        #region IDAQuickFilterParam

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAQuickFilterParam CreateIDAQuickFilterParam(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAQuickFilterParam>(_creator);
        }
        #endregion

        #region IDAQuickFilterQuery

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAQuickFilterQuery CreateIDAQuickFilterQuery(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAQuickFilterQuery>(_creator);
        }

        #endregion

        #region IDARecEvent

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARecEvent CreateIDARecEvent(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARecEvent>(_creator);
        }
        #endregion

        #region IDARecorder

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARecorder CreateIDARecorder(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARecorder>(_creator);
        }
        #endregion

        #region IDARecorderAudioOutputLevels

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARecorderAudioOutputLevels CreateIDARecorderAudioOutputLevels(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARecorderAudioOutputLevels>(_creator);
        }
        #endregion

        #region IDARemoveElem

        /// <summary>
        /// Creator-only request; the single and plural remove objects and their variants are four
        /// distinct interfaces.
        /// </summary>
        internal IDARemoveElem CreateIDARemoveElem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARemoveElem>(_creator);
        }
        #endregion

        #region IDARemoveElemLsm

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARemoveElemLsm CreateIDARemoveElemLsm(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARemoveElemLsm>(_creator);
        }

        #endregion

        #region IDARemoveElems

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARemoveElems CreateIDARemoveElems(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARemoveElems>(_creator);
        }

        #endregion

        #region IDARemoveElemsLsm

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARemoveElemsLsm CreateIDARemoveElemsLsm(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARemoveElemsLsm>(_creator);
        }

        #endregion

        #region IDASdtiNetworkData

        /// <summary>
        /// Creator-only overload; the one below forwards every field at creation.
        /// </summary>
        internal IDASdtiNetworkData CreateIDASdtiNetworkData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDASdtiNetworkData>(_creator);
        }

        /// <summary>
        /// Forwards thirteen values in a fixed order: machine ID, two bytes, two address and port
        /// pairs, login, password, name and three type values. The bytes limit network ID and user
        /// number to 0 through 255.
        /// </summary>
        internal IDASdtiNetworkData CreateIDASdtiNetworkData(string _creator, UInt32 _MachineID, byte _NetworkId, byte _NumUser, string _ipAddress1, int _port1, string _ipAddress2, int _port2, string _login, string _password, string _Name, CIPRemoteConstants.TypeMachine _TypeMachine, CIPRemoteConstants.TypeSDTI _TypeSDTI, int _NumSDTI)
        {
            return m_InstanceManagement.CreateInstance<IDASdtiNetworkData>(_creator, _MachineID, _NetworkId, _NumUser, _ipAddress1, _port1, _ipAddress2, _port2, _login, _password, _Name, _TypeMachine, _TypeSDTI, _NumSDTI);
        }
        #endregion
        #region IDASdtiNetworkDatas

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDASdtiNetworkDatas CreateIDASdtiNetworkDatas(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDASdtiNetworkDatas>(_creator);
        }
        #endregion

        #region IDASearchFilter

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDASearchFilter CreateIDASearchFilter(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDASearchFilter>(_creator);
        }
        #endregion

        #region IDAgIPSetting

        /// <summary>
        /// Call to create new IDASetting type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDASetting CreateIDASetting(string _creator)
        {
            // Creator-only request forwarded unchanged; the settings object with a DASettings id
            // is built by CreateIDASettingDBBase instead.
            return m_InstanceManagement.CreateInstance<IDASetting>(_creator);
        }
        #endregion

        #region IDASource

        /// <summary>
        /// Call to create new IDASource type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDASource CreateIDASource(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDASource>(_creator);
        }
        #endregion

        #region IDASourceCtrlSourceItem

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDASourceCtrlSourceItem CreateIDASourceCtrlSourceItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDASourceCtrlSourceItem>(_creator);
        }
        #endregion

        #region IDAStatusPollingRequestStatic

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAStatusPollingRequestStatic CreateIDAStatusPollingRequestStatic(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAStatusPollingRequestStatic>(_creator);
        }

        #endregion

        #region IDAStoragePriority

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAStoragePriority CreateIDAStoragePriority(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAStoragePriority>(_creator);
        }
        #endregion

        #region IDATakeInfo

        /// <summary>
        /// Creator-only request; the plural interface is requested just below.
        /// </summary>
        internal IDATakeInfo CreateIDATakeInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATakeInfo>(_creator);
        }
        #endregion

        #region IDATakeInfos

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATakeInfos CreateIDATakeInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATakeInfos>(_creator);
        }

        #endregion
        #region IDATarget

        /// <summary>
        /// Creator-only request; history, job progress and to-do objects for targets are separate
        /// interfaces.
        /// </summary>
        internal IDATarget CreateIDATarget(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATarget>(_creator);
        }
        #endregion
        #region IDATargetHistoryJob

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATargetHistoryJob CreateIDATargetHistoryJob(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATargetHistoryJob>(_creator);
        }
        #endregion

        #region IDATargetHistoryJobs

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATargetHistoryJobs CreateIDATargetHistoryJobs(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATargetHistoryJobs>(_creator);
        }
        #endregion
        #region IDATargetJobProgressInfo

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATargetJobProgressInfo CreateIDATargetJobProgressInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATargetJobProgressInfo>(_creator);
        }

        #endregion
        #region IDATargetJobProgressInfos

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATargetJobProgressInfos CreateIDATargetJobProgressInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATargetJobProgressInfos>(_creator);
        }
        #endregion
        #region IDATargetToDo

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATargetToDo CreateIDATargetToDo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATargetToDo>(_creator);
        }
        #endregion

        #region IDATC2Field

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATC2Field CreateIDATC2Field(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATC2Field>(_creator);
        }
        #endregion Resumes

        /// <summary>
        /// Call to create new IDAThumbnail type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAThumbnail CreateIDAThumbnail(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAThumbnail>(_creator);
        }

        #region IDATimelineArg

        /// <summary>
        /// Creator-only request; the many timeline argument interfaces that follow are each
        /// requested the same way, with no extra values.
        /// </summary>
        internal IDATimelineArg CreateIDATimelineArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineArg>(_creator);
        }

        #endregion

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineArgBase CreateIDATimelineArgBase(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineArgBase>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineCommitArg CreateIDATimelineCommitArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineCommitArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineConfigArg CreateIDATimelineConfigArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineConfigArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineConvertPlaylistArg CreateIDATimelineConvertPlaylistArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineConvertPlaylistArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineCutArg CreateIDATimelineCutArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineCutArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineDeleteArg CreateIDATimelineDeleteArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineDeleteArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineEffectArg CreateIDATimelineEffectArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineEffectArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineEffectGPI CreateIDATimelineEffectGPI(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineEffectGPI>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineExtendArg CreateIDATimelineExtendArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineExtendArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineGCInfo CreateIDATimelineGCInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineGCInfo>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineGCNotify CreateIDATimelineGCNotify(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineGCNotify>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineGrowingClipArg CreateIDATimelineGrowingClipArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineGrowingClipArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineHeaderNotify CreateIDATimelineHeaderNotify(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineHeaderNotify>(_creator);
        }

        /// <summary>
        /// Creator-only request, separate from IDACopyTimeLineInfo requested earlier.
        /// </summary>
        internal IDATimelineInfoCopy CreateIDATimelineInfoCopy(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineInfoCopy>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineInsertAirEditArg CreateIDATimelineInsertAirEditArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineInsertAirEditArg>(_creator);
        }

        #region IDATimelineInsertArg

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineInsertArg CreateIDATimelineInsertArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineInsertArg>(_creator);
        }

        #endregion

        /// <summary>
        /// Creator-only request; IDATimelines below is a different interface.
        /// </summary>
        internal IDATimelineList CreateIDATimelineList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineList>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineLocator CreateIDATimelineLocator(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineLocator>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineMergeArg CreateIDATimelineMergeArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineMergeArg>(_creator);
        }

        /// <summary>
        /// Creator-only request; move items have their own creator below.
        /// </summary>
        internal IDATimelineMoveArg CreateIDATimelineMoveArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineMoveArg>(_creator);
        }

        #region IDATimelineMoveItem

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineMoveItem CreateIDATimelineMoveItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineMoveItem>(_creator);
        }

        #endregion

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineNotifyList CreateIDATimelineNotifyList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineNotifyList>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelinePullArg CreateIDATimelinePullArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelinePullArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelinePullNotify CreateIDATimelinePullNotify(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelinePullNotify>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineReplaceArg CreateIDATimelineReplaceArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineReplaceArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineReplaceTagArg CreateIDATimelineReplaceTagArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineReplaceTagArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelines CreateIDATimelines(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelines>(_creator);
        }

        #region IDATimelineSlideArg

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineSlideArg CreateIDATimelineSlideArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineSlideArg>(_creator);
        }

        #endregion

        #region IDATimelineSlipArg

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineSlipArg CreateIDATimelineSlipArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineSlipArg>(_creator);
        }

        #endregion

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineSpeedArg CreateIDATimelineSpeedArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineSpeedArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineStatus CreateIDATimelineStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineStatus>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineTagArg CreateIDATimelineTagArg(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineTagArg>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATimelineAccess CreateIDATimelineAccess(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATimelineAccess>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDATrainCapacity CreateIDATrainCapacity(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATrainCapacity>(_creator);
        }


        #region IDAUFComboFieldValue

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAUFComboFieldValue CreateIDAUFComboFieldValue(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUFComboFieldValue>(_creator);
        }
        #endregion

        #region IDAUfProfile

        /// <summary>
        /// Requests IDAFilterUFProfile with only the creator, which is the same call the
        /// single-argument CreateIDAFilterUFProfile makes, so the two methods are interchangeable.
        /// </summary>
        internal IDAFilterUFProfile CreateIDAUfProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAFilterUFProfile>(_creator);
        }
        #endregion

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAUserParams CreateIDAUserParams(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUserParams>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAUserSessionProfiles CreateIDAUserSessionProfiles(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUserSessionProfiles>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAUserSetting CreateIDAUserSetting(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUserSetting>(_creator);
        }


        #region IDAUserToken

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAUserToken CreateIDAUserToken(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUserToken>(_creator);
        }
        #endregion

        #region IDAUserError

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAUserError CreateIDAUserError(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUserError>(_creator);
        }
        #endregion

        #region IDAVtrDevice

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAVtrDevice CreateIDAVtrDevice(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAVtrDevice>(_creator);
        }
        #endregion
        #region IDAVtrInfo

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAVtrInfo CreateIDAVtrInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAVtrInfo>(_creator);
        }
        #endregion
        #region IDAVtrInfos

        /// <summary>
        /// Creator-only overload; the one below adds a device number.
        /// </summary>
        internal IDAVtrInfos CreateIDAVtrInfos(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAVtrInfos>(_creator);
        }

        /// <summary>
        /// Forwards a byte device number, so values are limited to 0 through 255 and wider ints
        /// need a cast at the caller.
        /// </summary>
        internal IDAVtrInfos CreateIDAVtrInfos(string _creator, byte _vtrNum)
        {
            return m_InstanceManagement.CreateInstance<IDAVtrInfos>(_creator, _vtrNum);
        }
        #endregion
        #region IDAVtrStatus

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAVtrStatus CreateIDAVtrStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAVtrStatus>(_creator);
        }

        #endregion

        #region IDAWSCounter

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSCounter CreateIDAWSCounter(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSCounter>(_creator);
        }
        #endregion

        #region IDAWSInformation

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSInformation CreateIDAWSInformation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSInformation>(_creator);
        }
        #endregion

        #region IDAWSStatus

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSStatus CreateIDAWSStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSStatus>(_creator);
        }
        #endregion
        #region IDAXMLUnitSerialNumber

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAXMLUnitSerialNumber CreateIDAXMLUnitSerialNumber(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXMLUnitSerialNumber>(_creator);
        }
        #endregion
        #region IDAXMLUnitWarnings

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAXMLUnitWarnings CreateIDAXMLUnitWarnings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXMLUnitWarnings>(_creator);
        }
        #endregion
        #region IDAXTNotifyClip

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAXTNotifyClip CreateIDAXTNotifyClip(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXTNotifyClip>(_creator);
        }
        #endregion
        #region IDAXtServerConfigInfo

        /// <summary>
        /// Creator-only request; an object from here can be handed to the two-argument
        /// CreateIDAXtConfigCodecManagerDataObject.
        /// </summary>
        internal IDAXtServerConfigInfo CreateIDAXtServerConfigInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXtServerConfigInfo>(_creator);
        }
        #endregion
        #region IDAXtServerConfigList

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAXtServerConfigList CreateIDAXtServerConfigList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXtServerConfigList>(_creator);
        }

        /// <summary>
        /// Sits inside the config-list region but requests an unrelated pairing interface; it is
        /// still a creator-only call.
        /// </summary>
        internal IDASourceItemIdSourceId CreateIDASourceItemIdSourceId(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDASourceItemIdSourceId>(_creator);
        }
        #endregion
        #region IDAAsWillRunLogParameters

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAAsWillRunLogParameters CreateIDAAsWillRunLogParameters(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAsWillRunLogParameters>(_creator);
        }
        #endregion
        #region IDAVtrBatchItem

        /// <summary>
        /// Creator-only request; the batch list and send-to objects are requested further down.
        /// </summary>
        internal IDAVtrBatchItem CreateIDAVtrBatchItem(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAVtrBatchItem>(_creator);
        }

        #endregion
        #region IDADirectoryTreeOnline

        /// <summary>
        /// Forwards the user manager reference after the creator; the offline variant below has the
        /// same shape.
        /// </summary>
        internal IDADirectoryTreeOnline CreateIDADirectoryTreeOnline(string _creator, IDAUserManager _userManager)
        {
            return m_InstanceManagement.CreateInstance<IDADirectoryTreeOnline>(_creator, _userManager);
        }
        #endregion
        #region IDADirectoryTree

        /// <summary>
        /// Creator-only request, with no user manager, unlike the online and offline variants.
        /// </summary>
        internal IDADirectoryTree CreateIDADirectoryTree(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADirectoryTree>(_creator);
        }
        #endregion
        #region IDADirectoryTreeOffline

        /// <summary>
        /// Same argument shape as the online variant, requesting the offline interface instead.
        /// </summary>
        internal IDADirectoryTreeOffline CreateIDADirectoryTreeOffline(string _creator, IDAUserManager _userManager)
        {
            return m_InstanceManagement.CreateInstance<IDADirectoryTreeOffline>(_creator, _userManager);
        }
        #endregion

        #region IDABinTree

        /// <summary>
        /// Creator-only overload; the one below also passes a user manager.
        /// </summary>
        internal IDABinTree CreateIDABinTree(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDABinTree>(_creator);
        }

        /// <summary>
        /// Adds the user manager; a null reference is forwarded, and the manager then gets two
        /// arguments where the first overload gave one.
        /// </summary>
        internal IDABinTree CreateIDABinTree(string _creator, IDAUserManager _userManager)
        {
            return m_InstanceManagement.CreateInstance<IDABinTree>(_creator, _userManager);
        }
        #endregion
        #region IDADCProductionTree

        /// <summary>
        /// Creator-only overload.
        /// </summary>
        internal IDADCProductionTree CreateIDADCProductionTree(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADCProductionTree>(_creator);
        }

        /// <summary>
        /// Adds the user manager, mirroring CreateIDABinTree's second overload.
        /// </summary>
        internal IDADCProductionTree CreateIDADCProductionTree(string _creator, IDAUserManager _userManager)
        {
            return m_InstanceManagement.CreateInstance<IDADCProductionTree>(_creator, _userManager);
        }
        #endregion

        #region IDALogsheetTree

        /// <summary>
        /// Creator-only overload.
        /// </summary>
        internal IDALogsheetTree CreateIDALogsheetTree(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALogsheetTree>(_creator);
        }

        /// <summary>
        /// Unlike the other tree creators, the second argument here is a String rather than an
        /// IDAUserManager; it is forwarded verbatim.
        /// </summary>
        internal IDALogsheetTree CreateIDALogsheetTree(string _creator, String _UserManagerClaus)
        {
            return m_InstanceManagement.CreateInstance<IDALogsheetTree>(_creator, _UserManagerClaus);
        }

        #endregion

        #region IDAKeywordTreeElemTree

        /// <summary>
        /// The id follows the creator; no range check, so 0 or negative ids reach CreateInstance.
        /// </summary>
        internal IDAKeywordTreeElemTree CreateIDAKeywordTreeElemTree(string _creator, int _id)
        {
            return m_InstanceManagement.CreateInstance<IDAKeywordTreeElemTree>(_creator, _id);
        }
        #endregion

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDASynchroDBWatchDog CreateIDASynchroDBWatchDog(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDASynchroDBWatchDog>(_creator);
        }

        #region IDAKeywordIdValue

        /// <summary>
        /// Call to create new IDAKeywordIdValue type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        internal IDAKeywordIdValue CreateIDAKeywordIdValue(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAKeywordIdValue>(_creator);
        }
        #endregion

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAPlayerInfoSerialNumStorage CreateIDAPlayerInfoSerialNumStorage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAPlayerInfoSerialNumStorage>(_creator);
        }

        #region IDACydaRiaRecStatus

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDACydaRiaRecStatus CreateIDACydaRiaRecStatus(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACydaRiaRecStatus>(_creator);
        }

        #endregion

        #region IDAWSLog

        /// <summary>
        /// Parameter is spelled _Creator in this group of web service creators, but it plays the
        /// same role and is forwarded first.
        /// </summary>
        internal IDAWSLog CreateIDAWSLog(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSLog>(_Creator);
        }
        #endregion

        #region IDAWSLogsheet

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSLogsheet CreateIDAWSLogsheet(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSLogsheet>(_Creator);
        }
        #endregion

        #region IDAWSXT

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSXT CreateIDAWSXT(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSXT>(_Creator);
        }
        #endregion

        #region IDAWSTimeline

        /// <summary>
        /// Creator-only request; the versioned _V01 timeline interface near the end is requested
        /// separately.
        /// </summary>
        internal IDAWSTimeline CreateIDAWSTimeline(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSTimeline>(_Creator);
        }
        #endregion

        #region IDAWSPlaylist

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSPlaylist CreateIDAWSPlaylist(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSPlaylist>(_Creator);
        }
        #endregion

        #region IDAWSClip

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSClip CreateIDAWSClip(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSClip>(_Creator);
        }
        #endregion

        #region IDAWSClipInBin

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSClipInBin CreateIDAWSClipInBin(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSClipInBin>(_Creator);
        }
        #endregion

        #region IDAWSBin

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSBin CreateIDAWSBin(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSBin>(_Creator);
        }
        #endregion

        #region IDAWSKeyword

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSKeyword CreateIDAWSKeyword(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSKeyword>(_Creator);
        }
        #endregion
        #region IDAWSMetadataUserField

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAWSMetadataUserField CreateIDAWSMetadataUserField(string _Creator)
        {
            return m_InstanceManagement.CreateInstance<IDAWSMetadataUserField>(_Creator);
        }
        #endregion

        #region IDAVtrBatchList

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAVtrBatchList CreateIDAVtrBatchList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAVtrBatchList>(_creator);
        }
        #endregion
        #region IDAVtrBatchItemSendTo

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAVtrBatchItemSendTo CreateIDAVtrBatchItemSendTo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAVtrBatchItemSendTo>(_creator);
        }

        #endregion

        #region IDAUserManager

        /// <summary>
        /// Creator-only request; the result is the type that the directory, bin and production tree
        /// overloads accept as their second argument.
        /// </summary>
        internal IDAUserManager CreateIDAUserManager(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUserManager>(_creator);
        }

        #endregion


        #region IDASettingDBBase

        /// <summary>
        /// Forwards six values after the creator in fixed order: setting id, name, default, current
        /// value, an int type code and a global flag; the three strings can be swapped without a
        /// compile error.
        /// </summary>
        internal IDASettingDBBase CreateIDASettingDBBase(string _creator, DASettings _settingID, string _name, string _defaultValue, string _value, int _type, bool _isGlobal)
        {
            return m_InstanceManagement.CreateInstance<IDASettingDBBase>(_creator, _settingID, _name, _defaultValue, _value, _type, _isGlobal);
        }
        #endregion

        #region IDAPublishParameters

        /// <summary>
        /// Extended properties of PublishParameters
        /// </summary>
        /// <param name="_creator"></param>
        /// <param name="_Element">Element Type</param>
        /// <param name="_ElementIDs">List of elements IDs</param>
        /// <param name="_GroupsPublished">List of group IDs</param>
        /// <param name="_DeleteOldPublished">Set if application should delete old published</param>
        /// <param name="_NotificationTarge">Target to notify</param>
        /// <returns></returns>
        internal IDAPublishParameters CreateIDAPublishParameters(string _creator, DAElements _Element, int[] _ElementIDs, int[] _GroupsPublished, bool _DeleteOldPublished, IDAPublicationNotificationTarget _NotificationTarge)
        {
            // Forwards element kind, element IDs, group IDs, delete flag and notification target;
            // both arrays are passed as references, and null is not rejected at this level.
            return m_InstanceManagement.CreateInstance<IDAPublishParameters>(_creator, _Element, _ElementIDs, _GroupsPublished, _DeleteOldPublished, _NotificationTarge);
        }
        #endregion

        #region IDAApplyPublishLogicActionToDo

        /// <summary>
        /// Logic to do after publish
        /// </summary>
        /// <param name="_creator"></param>
        /// <returns></returns>
        internal IDAApplyPublishLogicActionToDo CreateIDAApplyPublishLogicActionToDo(string _creator)
        {
            // Creator-only request forwarded unchanged.
            return m_InstanceManagement.CreateInstance<IDAApplyPublishLogicActionToDo>(_creator);
        }
        #endregion
        #region IDABroadCastRefreshGridToDo


        /// <summary>
        /// Broadcast refreshgrid
        /// </summary>
        /// <param name="_creator"></param>
        /// <returns></returns>
        internal IDABroadCastRefreshGridToDo CreateIDABroadCastRefreshGridToDo(string _creator, int assetID, bool _isClipUpdated)
        {
            // The asset ID parameter lacks the leading underscore used elsewhere; it is forwarded
            // before the clip-updated flag.
            return m_InstanceManagement.CreateInstance<IDABroadCastRefreshGridToDo>(_creator, assetID, _isClipUpdated);
        }
        #endregion
        #region IDABroadCastBinUpdatedLogicToDo

        /// <summary>
        /// Logic to do after publish
        /// </summary>
        /// <param name="_creator"></param>
        /// <returns></returns>
        internal IDABroadCastBinUpdatedLogicToDo CreateIDABroadCastBinUpdatedLogicToDo(string _creator, int _elementID, IDABin _myBin)
        {
            // Forwards the element ID and then the bin reference; a null bin passes through
            // unchecked.
            return m_InstanceManagement.CreateInstance<IDABroadCastBinUpdatedLogicToDo>(_creator, _elementID, _myBin);
        }
        #endregion

        #region IDAPerformBinRulesLogicToDo

        /// <summary>
        /// Forwards an element-type enum and the element ID, in that order.
        /// </summary>
        internal IDAPerformBinRulesLogicToDo CreateIDAPerformBinRulesLogicToDo(string _creator, CIPRemoteConstants.PerformBinRulesEventElemType _performBinRulesEventElemType, int _elementID)
        {
            return m_InstanceManagement.CreateInstance<IDAPerformBinRulesLogicToDo>(_creator, _performBinRulesEventElemType, _elementID);
        }

        #endregion
        #region IDARights

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDARights CreateIDARights(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARights>(_creator);
        }
        #endregion
        #region IDAUsers

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAUsers CreateIDAUsers(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAUsers>(_creator);
        }

        #endregion

        /// <summary>
        /// Forwards twenty values after the creator, from _framerate to _audioType. Several are
        /// adjacent ints or bools, and counts are bytes limited to 0 through 255, so reordering
        /// here or at a call site compiles silently.
        /// </summary>
        internal IDATorbetorMxfCodecManagerDataOject CreateIDATorbetorMxfCodecManagerDataOject(string _creator, int _framerate, int _resolution, int _aspectRatio, bool _progressive, bool _segmented, int _videoFormat, int _audioFormat, byte _videoChnCnt, byte _audioGrpCnt, bool _lowBitrate, uint _IMXRate, int _VC3Quality, uint _clipCnt, int _videoCompressionType, int _tcSystem, bool _dualLink, bool _simultaneous, int _proresQuality, int _encodingDepth, int _audioType)
        {
            return m_InstanceManagement.CreateInstance<IDATorbetorMxfCodecManagerDataOject>(_creator, _framerate, _resolution, _aspectRatio, _progressive, _segmented, _videoFormat, _audioFormat, _videoChnCnt, _audioGrpCnt, _lowBitrate, _IMXRate, _VC3Quality, _clipCnt, _videoCompressionType, _tcSystem, _dualLink, _simultaneous, _proresQuality, _encodingDepth, _audioType);
        }

        /// <summary>
        /// Creator-only overload; the overload below passes twelve format values.
        /// </summary>
        internal IDATorbetorXmlCodecManagerDataOject CreateIDATorbetorXmlCodecManagerDataOject(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATorbetorXmlCodecManagerDataOject>(_creator);
        }

        /// <summary>
        /// Forwards twelve values, from _videoSystem through _audioCodec; note _videoBitrate is a
        /// byte here, so only 0 to 255 fits.
        /// </summary>
        internal IDATorbetorXmlCodecManagerDataOject CreateIDATorbetorXmlCodecManagerDataOject(string _creator, int _videoSystem, int _videoStd, int _tcSystem, int _videoCodec, int _videoAspectRatio, int _fileFormat, byte _nbAudioMonos, byte _videoBitrate, byte _nbVideo, byte _videoType, bool _interlaced, int _audioCodec)
        {
            return m_InstanceManagement.CreateInstance<IDATorbetorXmlCodecManagerDataOject>(_creator, _videoSystem, _videoStd, _tcSystem, _videoCodec, _videoAspectRatio, _fileFormat, _nbAudioMonos, _videoBitrate, _nbVideo, _videoType, _interlaced, _audioCodec);
        }

        /// <summary>
        /// Forwards eight values; aspect ratio and video format are bytes here, while the
        /// twenty-value MXF creator above takes them as ints.
        /// </summary>
        internal IDATimeCodeExtractorCodecManagerDataOject CreateIDATimeCodeExtractorCodecManagerDataOject(string _creator, int _fileType, byte _aspectRatio, byte _videoFormat, string _extension, int _fileTypeID, int _dataTypeID, int _videoResolution, int _nbrAudio)
        {
            return m_InstanceManagement.CreateInstance<IDATimeCodeExtractorCodecManagerDataOject>(_creator, _fileType, _aspectRatio, _videoFormat, _extension, _fileTypeID, _dataTypeID, _videoResolution, _nbrAudio);
        }

        /// <summary>
        /// Flag 77585 : constructor for IDAIpDirectorCodecManagerDataOject to update data on it
        /// </summary>
        internal IDAIpDirectorCodecManagerDataOject CreateIDAIpDirectorCodecManagerDataOject(string _creator)
        {
            // Creator-only overload for the same interface as the thirteen-argument form below.
            return m_InstanceManagement.CreateInstance<IDAIpDirectorCodecManagerDataOject>(_creator);
        }

        /// <summary>
        /// Flag 77585 : constructor for IDAIpDirectorCodecManagerDataOject
        /// </summary>
        internal IDAIpDirectorCodecManagerDataOject CreateIDAIpDirectorCodecManagerDataOject(string _creator, DAIpDirectorAspectRatio _aspectRatio, DAIpDirectorVideoFormat _ipdVideoFormat, CIPRemoteConstants.LsmClipVideoFormat _videoFormat, uint _videoBitRate, DAIpDirectorVideoCodec _videoCodec, DAIpDirectorVideoWrapper _videoWrapper, DAIpDirectorVideoFrequency _videoVideoFrequency, DAIpDirectorVideoMode _videoMode, DAIpDirectorAudioType _audioType, bool _supportedOnNL, bool _decodingSupported, CIPRemoteConstants.Mode _mode, DAIpDirectorAudioCodec _audioCodec)
        {
            // Forwards thirteen values, mostly enums, with the bit rate as uint and two bools; the
            // order from _aspectRatio through _audioCodec must match what CreateInstance expects.
            return m_InstanceManagement.CreateInstance<IDAIpDirectorCodecManagerDataOject>(_creator, _aspectRatio, _ipdVideoFormat, _videoFormat, _videoBitRate, _videoCodec, _videoWrapper, _videoVideoFrequency, _videoMode, _audioType, _supportedOnNL, _decodingSupported, _mode, _audioCodec);
        }

        /// <summary>
        /// Creator-only overload.
        /// </summary>
        internal IDAXtConfigCodecManagerDataObject CreateIDAXtConfigCodecManagerDataObject(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXtConfigCodecManagerDataObject>(_creator);
        }

        /// <summary>
        /// Forwards the server config info after the creator; compare CreateIDAXtServerConfigInfo
        /// above for producing that argument.
        /// </summary>
        internal IDAXtConfigCodecManagerDataObject CreateIDAXtConfigCodecManagerDataObject(string _creator, IDAXtServerConfigInfo _xtConfigInfo)
        {
            return m_InstanceManagement.CreateInstance<IDAXtConfigCodecManagerDataObject>(_creator, _xtConfigInfo);
        }

        /// <summary>
        /// Creator-only overload.
        /// </summary>
        internal IDAXtCodecManagerDataObject CreateIDAXtCodecManagerDataObject(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAXtCodecManagerDataObject>(_creator);
        }

        /// <summary>
        /// Forwards a clip reference; a null clip is passed through.
        /// </summary>
        internal IDAXtCodecManagerDataObject CreateIDAXtCodecManagerDataObject(string _creator, IDAClip _clip)
        {
            return m_InstanceManagement.CreateInstance<IDAXtCodecManagerDataObject>(_creator, _clip);
        }

        /// <summary>
        /// The retry flag is the only extra argument; there is no creator-only overload, so callers
        /// must always choose a value.
        /// </summary>
        internal IDANetConfiguration CreateIDANetConfiguration(string _creator, bool _RetryOnError)
        {
            return m_InstanceManagement.CreateInstance<IDANetConfiguration>(_creator, _RetryOnError);
        }

        /// <summary>
        /// Fullest overload: name, value, direction, SQL type and size. The four overloads forward
        /// 5, 4, 4 and 3 values after the creator.
        /// </summary>
        internal IDAParameterData CreateIDAParameterData(string _creator, string _strName, object _objValue, ParameterDirection _ParameterDirection, SqlDbType _SqlDbType, int _intSize)
        {
            return m_InstanceManagement.CreateInstance<IDAParameterData>(_creator, _strName, _objValue, _ParameterDirection, _SqlDbType, _intSize);
        }

        /// <summary>
        /// Same as above without the size; it forwards four values, as does the next overload, so
        /// the manager must tell the two apart by their types.
        /// </summary>
        internal IDAParameterData CreateIDAParameterData(string _creator, string _strName, object _objValue, ParameterDirection _ParameterDirection, SqlDbType _SqlDbType)
        {
            return m_InstanceManagement.CreateInstance<IDAParameterData>(_creator, _strName, _objValue, _ParameterDirection, _SqlDbType);
        }

        /// <summary>
        /// No value, but with a size: name, direction, SQL type, size.
        /// </summary>
        internal IDAParameterData CreateIDAParameterData(string _creator, string _strName, ParameterDirection _ParameterDirection, SqlDbType _SqlDbType, int _intSize)
        {
            return m_InstanceManagement.CreateInstance<IDAParameterData>(_creator, _strName, _ParameterDirection, _SqlDbType, _intSize);
        }

        /// <summary>
        /// No value and no size: name, direction and SQL type only.
        /// </summary>
        internal IDAParameterData CreateIDAParameterData(string _creator, string _strName, ParameterDirection _ParameterDirection, SqlDbType _SqlDbType)
        {
            return m_InstanceManagement.CreateInstance<IDAParameterData>(_creator, _strName, _ParameterDirection, _SqlDbType);
        }


        #region IDADatabaseManagement

        /// <summary>
        /// Forwards server, database, login and password in that order; all four are strings, so a
        /// swapped pair compiles.
        /// </summary>
        internal IDADatabaseManagement CreateIDADatabaseManagement(string _creator, string _Server, string _Database, string _Login, string _Password)
        {
            return m_InstanceManagement.CreateInstance<IDADatabaseManagement>(_creator, _Server, _Database, _Login, _Password);
        }

        /// <summary>
        /// A single string after the creator, which here is the database name, so the server and
        /// login must come from elsewhere.
        /// </summary>
        internal IDADatabaseManagement CreateIDADatabaseManagement(string _creator, string _Database)
        {
            return m_InstanceManagement.CreateInstance<IDADatabaseManagement>(_creator, _Database);
        }
        #endregion

        #region IDARecorderStatus

        /// <summary>
        /// Call to create new IDAClipStatusProviderCache type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        public IDAClipStatusProviderCache CreateIDAClipStatusProviderCache(string _creator)
        {
            // Declared public, but the class is internal, so this method's effective accessibility
            // is still internal.
            return m_InstanceManagement.CreateInstance<IDAClipStatusProviderCache>(_creator);
        }
        #endregion

        #region IDAwsClip_V01

        /// <summary>
        /// Call to create new IDAwsClip_V01 type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        public IDAwsClip_V01 CreateIDAwsClip_V01(string _creator)
        {
            // Public on an internal class, so effectively internal; a creator-only request.
            return m_InstanceManagement.CreateInstance<IDAwsClip_V01>(_creator);
        }
        #endregion

        #region IDAwsPlaylist_V01

        /// <summary>
        /// Call to create new IDAwsPlaylist_V01 type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        public IDAwsPlaylist_V01 CreateIDAwsPlaylist_V01(string _creator)
        {
            // Creator-only request, effectively internal.
            return m_InstanceManagement.CreateInstance<IDAwsPlaylist_V01>(_creator);
        }
        #endregion

        #region IDAwsTimeline_V01

        /// <summary>
        /// Call to create new IDAwsTimeline_V01 type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        public IDAwsTimeline_V01 CreateIDAwsTimeline_V01(string _creator)
        {
            // Creator-only request, effectively internal.
            return m_InstanceManagement.CreateInstance<IDAwsTimeline_V01>(_creator);
        }
        #endregion

        #region IDAGangedPlaylists

        /// <summary>
        /// Call to create new IDAGangedPlaylists type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        public IDAGangedPlaylists CreateIDAGangedPlaylists(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDAGangedPlaylists>(_creator);
        }
        #endregion


        #region IDAGangedAssets

        /// <summary>
        /// Call to create new IDAGangedAssets type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        public IDAGangedAssets CreateIDAGangedAssets(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDAGangedAssets>(_creator);
        }
        #endregion

        #region IDAGangedPlayersWithUnsync

        /// <summary>
        /// Call to create new IDAGangedPlayersWithUnsync type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        public IDAGangedPlayersWithUnsync CreateIDAGangedPlayersWithUnsync(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDAGangedPlayersWithUnsync>(_creator);
        }
        #endregion

        #region IDAGangedPlayers

        /// <summary>
        /// Call to create new IDAGangedPlayers type
        /// </summary>
        /// <param name="_creator">string describing the creator object</param>
        /// <returns></returns>
        public IDAGangedPlayers CreateIDAGangedPlayers(string _creator)
        {
            // Creator-only request.
            return m_InstanceManagement.CreateInstance<IDAGangedPlayers>(_creator);
        }
        #endregion


        #region IDAIDLsmExVidecFormat
        /// <summary>
        /// Creator-only request; the region label spells the interface differently from the type
        /// actually requested.
        /// </summary>
        public IDAIDLsmExVideoFormat CreateIDAIDLsmExVideoFormat(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIDLsmExVideoFormat>(_creator);
        }
        #endregion

        #region IDALsmSerialNumPlId
        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDALsmSerialNumPlID CreateIDALsmSerialNumPlID(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALsmSerialNumPlID>(_creator);
        }
        #endregion

        #region IDATargetIDAssetID
        /// <summary>
        /// Forwards target ID then asset ID; both ints, so swapping them compiles silently.
        /// </summary>
        public IDATargetIDAssetID CreateIDATargetIDAssetID(string _creator, int _targetID, int _assetID)
        {
            return m_InstanceManagement.CreateInstance<IDATargetIDAssetID>(_creator, _targetID, _assetID);
        }
        #endregion

        #region IDAFillAndKeyPosType
        /// <summary>
        /// Forwards a position and a fill-and-key type after the creator.
        /// </summary>
        public IDAFillAndKeyPosType CreateIDAFillAndKeyPosType(string _creator, int _fillKeyPos, CIPRemoteConstants.FillAndKeyType _fillKeyType)
        {
            return m_InstanceManagement.CreateInstance<IDAFillAndKeyPosType>(_creator, _fillKeyPos, _fillKeyType);
        }
        #endregion

        #region IDAFillAndKeyInfo
        /// <summary>
        /// Adds a leading id to the position and type form of CreateIDAFillAndKeyPosType.
        /// </summary>
        public IDAFillAndKeyInfo CreateIDAFillAndKeyInfo(string _creator, int _fillKeyId, int _fillKeyPos, CIPRemoteConstants.FillAndKeyType _fillKeyType)
        {
            return m_InstanceManagement.CreateInstance<IDAFillAndKeyInfo>(_creator, _fillKeyId, _fillKeyPos, _fillKeyType);
        }
        #endregion

        #region IDACheckClipInTimelineInfo
        /// <summary>
        /// Every parameter but the creator has a default: -1, "", -1, "", 0 and three "". For
        /// example, (c, 7) reaches CreateInstance as c, 7, "", -1, "", 0, "", "", "".
        /// </summary>
        public IDACheckClipInTimelineInfo CreateIDACheckClipInTimelineInfo(string _creator, int _timelineID = -1, string _timelineName = "", short _timeLineLsmTimeLineNum = -1, string _storageName = "", byte _storageNumUser = 0, string _assetItemName = "", string _assetItemDisplayLsmKey = "", string _assetVirtualDisplayLsmKey = "")
        {
            return m_InstanceManagement.CreateInstance<IDACheckClipInTimelineInfo>(_creator, _timelineID, _timelineName, _timeLineLsmTimeLineNum, _storageName,
                _storageNumUser, _assetItemName, _assetItemDisplayLsmKey, _assetVirtualDisplayLsmKey);
        }
        #endregion

        #region IDAAssetItemIDAssetIDTapeID
        /// <summary>
        /// Defaults -1, -1, "" and 0 are always forwarded, so a call with only the creator still
        /// sends four values.
        /// </summary>
        public IDAAssetItemIDAssetIDTapeID CreateIDAAssetItemIDAssetIDTapeID(string _creator, int _assetItemID = -1, int _assetID = -1, string _assetTapeID = "", int _assetBorneOut = 0)
        {
            return m_InstanceManagement.CreateInstance<IDAAssetItemIDAssetIDTapeID>(_creator, _assetItemID, _assetID, _assetTapeID, _assetBorneOut);
        }
        #endregion

        /// <summary>
        /// Creator-only request, one of three autocomplete interfaces requested in a row.
        /// </summary>
        internal IDAAutoCompleteSearchInstance CreateIDAAutoCompleteSearchInstance(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAutoCompleteSearchInstance>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAAutoCompleteSearch CreateIDAAutoCompleteSearch(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAutoCompleteSearch>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAAutoCompleteKeyword CreateIDAAutoCompleteKeyword(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAutoCompleteKeyword>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIPBrowseSelectedColumn CreateIDAIPBrowseSelectedColumn(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIPBrowseSelectedColumn>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDAIPBrowseConfig CreateIDAIPBrowseConfig(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIPBrowseConfig>(_creator);
        }

        /// <summary>
        /// Defaults -1, AssetItemType.Clip, false and "" are filled in at the call site, so
        /// CreateInstance always receives four values after the creator.
        /// </summary>
        public IDAAssetIDTypeIsTrainLouthID CreateIDAAssetIDTypeIsTrainLouthID(string _creator, int _assetID = -1, CIPRemoteConstants.AssetItemType _type = CIPRemoteConstants.AssetItemType.Clip,
            bool _isTrain = false, string _louthID = "")
        {
            return m_InstanceManagement.CreateInstance<IDAAssetIDTypeIsTrainLouthID>(_creator, _assetID, _type, _isTrain, _louthID);
        }

        public IDAKeywordValueType CreateIDAKeywordValueType(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAKeywordValueType>(_creator);
        }

        public IDAAutoExportFilenameWithXmlVersion CreateIDAAutoExportFilenameWithXmlVersion(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAAutoExportFilenameWithXmlVersion>(_creator);
        }

        public IDAIsTrainTrainName CreateIDAIsTrainTrainName(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDAIsTrainTrainName>(_creator);
        }

        /// <summary>
        /// Takes no creator parameter; instead it passes the inherited m_LogType where the other
        /// methods pass the creator.
        /// </summary>
        public IDARemoteBSendToList CreateIDARemoteBSendToList()
        {
            return m_InstanceManagement.CreateInstance<IDARemoteBSendToList>(m_LogType);
        }

        /// <summary>
        /// Forwards four strings in fixed order: playlist name, its id, clip name, clip id; all are
        /// strings, so the compiler cannot catch swapped pairs.
        /// </summary>
        public IDADisplayPaylistConcernedByRestore CreateIDADisplayPaylistConcernedByRestore(string _creator, string _playlistName, string _lsmIDPlaylist, string _clipName, string _lsmIDClip)
        {
            return m_InstanceManagement.CreateInstance<IDADisplayPaylistConcernedByRestore>(_creator, _playlistName, _lsmIDPlaylist, _clipName, _lsmIDClip);
        }

        #region IDADBCatalog

        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDADBCatalog CreateIDADBCatalog(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADBCatalog>(_creator);
        }
        #endregion

        #region IDACSVProfile

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDACSVProfile CreateIDACSVProfile(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDACSVProfile>(_creator);
        }
        #endregion

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDARessourceStringManagement CreateIDARessourceStringManagement(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARessourceStringManagement>(_creator);
        }

        #region IDALanguage
        /// <summary>
        /// Creator-only request.
        /// </summary>
        internal IDALanguage CreateIDALanguage(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALanguage>(_creator);
        }
        #endregion

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDATakeFloatingLicenceInfo CreateIDATakeFloatingLicenceInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDATakeFloatingLicenceInfo>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDARemotePSettings CreateIDARemotePSettings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDARemotePSettings>(_creator);
        }
        #region ID DC Gateway
        /// <summary>
        /// Creator-only request, first of a gateway-related run whose methods each take only the
        /// creator.
        /// </summary>
        public IDADC_Gateway CreateIDADC_Gateway(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_Gateway>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_GatewayInput CreateIDADC_GatewayInput(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_GatewayInput>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_GatewayNotif CreateIDADC_GatewayNotif(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_GatewayNotif>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_Settings CreateIDADC_Settings(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_Settings>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_Production CreateIDADC_Production(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_Production>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_ProductionAccess CreateIDADC_ProductionAccess(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_ProductionAccess>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_VideoAssigment CreateIDADC_VideoAssigment(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_VideoAssigment>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_AudioAssigment CreateIDADC_AudioAssigment(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_AudioAssigment>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_Target CreateIDADC_Target(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_Target>(_creator);
        }
        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_Take CreateIDADC_Take(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_Take>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_SourceByTake CreateIDADC_SourceByTake(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_SourceByTake>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_SourceByTakeAsset CreateIDADC_SourceByTakeAsset(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_SourceByTakeAsset>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADC_Cut CreateIDADC_Cut(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_Cut>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADCTakeSBTInfo CreateIDADCTakeSBTInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADCTakeSBTInfo>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDADCCutData CreateIDADCCutData(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADCCutData>(_creator);
        }

        /// <summary>
        /// The method name drops the underscore, but the requested interface is IDADC_Station.
        /// </summary>
        public IDADC_Station CreateIDADCStation(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDADC_Station>(_creator);
        }

        /// <summary>
        /// Creator-only request.
        /// </summary>
        public IDALouthIdPool CreateIDALouthIdPool(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IDALouthIdPool>(_creator);
        }
        #endregion

        /// <summary>
        /// Generic wrapper that lets a caller request any reference type T with only a creator;
        /// CreateIDAEditInBin uses it through m_Instance.
        /// </summary>
        internal T CreateInstance<T>(string _creator) where T : class
        {
            // Passes T and the creator directly to the inherited manager, the same call the typed
            // creator-only methods make.
            return m_InstanceManagement.CreateInstance<T>(_creator);
        }
        #endregion
    }
    #endregion
}
