/*
 * Defines a serializable return-code value whose identity is the pair Namespace plus Name,
 * together with a large catalogue of predefined static codes that all share one namespace string.
 * Equality, the hash code and IEquatable all compare only Namespace and Name, so the Description
 * text never affects whether two codes match. A code converts implicitly to bool, giving true only
 * when it matches OK, which lets callers write if (rc) to test for success. A second pair of
 * operators compares a code directly with true or false through the same test. Message joins the
 * three strings for display, while ToString yields the Name alone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    // ----------------------------------------------------------
    //      TReturnCode : return code manager
    // ----------------------------------------------------------
    [Serializable]
    public class ReturnCode : IEquatable<ReturnCode>
    {
        /// <summary>
        /// Static field initializers run in textual order, so this string must stay declared above
        /// the predefined codes. Each of them reads it in its constructor call, and if it were
        /// moved below them they would all be built with a null Namespace. It is a literal, not
        /// computed from the declaring type, and every predefined code shares it.
        /// </summary>
        private static string s_Namespace = "TORBETOR.IPDirector.Infrastructure.IPStructures.ReturnCode";

        #region Attributes

        /// <summary>
        /// Description has no setter, so it can only be set through the three-argument constructor
        /// or by a derived class writing the protected field. It plays no part in equality, hashing
        /// or the bool conversion.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
        }

        public string Message
        {
            // Null parts are concatenated as empty strings, so this never throws on missing
            // values.
            get
            {
                // Example: for OK this yields the namespace string followed by ".OK.No Error". For
                // codes built with an empty description, such as YES, the result ends with a
                // trailing dot.
                return m_Namespace + "." + m_Name + "." + m_Description;
            }
        }

        /// <summary>
        /// Namespace takes part in equality and GetHashCode, so assigning it changes which codes
        /// this instance compares equal to and which hash it reports.
        /// </summary>
        public string Namespace
        {
            get { return m_Namespace; }
            set { m_Namespace = value; }
        }

        /// <summary>
        /// Name is the identifier compared for equality and returned by ToString. It need not match
        /// the static field's identifier; for example, BAD_PARAMETER_1 carries the Name
        /// "ERROR_BAD_PARAMETER1".
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// The fields start as empty strings, so an instance made with the parameterless
        /// constructor returns ".." from Message and an empty string from ToString. They are
        /// protected, so derived classes can fill them, which is the only way Description can
        /// change after construction.
        /// </summary>
        protected string m_Namespace = string.Empty;
        protected string m_Name = string.Empty;
        protected string m_Description = string.Empty;
               
        #endregion

        #region Constructors


        /// <summary>
        /// Only code in the same assembly can create an empty code. Namespace and Name can then be
        /// assigned through their setters, but Description stays empty.
        /// </summary>
        internal ReturnCode()
        {
        }

        /// <summary>
        /// Stores the three strings as given, without checks. Null and empty values are accepted,
        /// and Message, GetHashCode, the operators and ToBool all handle a null Namespace or Name
        /// without throwing.
        /// </summary>
        public ReturnCode(string _namespace, string _name, string _description)
        {
            m_Namespace = _namespace;
            m_Name = _name;
            m_Description = _description;

        }

        #endregion

        #region Operator Overload with implicit conversion

        public override int GetHashCode()
        {
            // Namespace's hash is multiplied by 31 and XORed with Name's hash, with a null string
            // counted as 0. Any two codes that == reports equal therefore produce the same hash
            // regardless of Description. In the default unchecked context, the multiplication
            // wraps on overflow instead of throwing.
            return ((m_Namespace == null ? 0 : m_Namespace.GetHashCode()) * 31)
                ^ (m_Name == null ? 0 : m_Name.GetHashCode());
        }

        public override bool Equals(object _obj)
        {
            // Only another ReturnCode can be equal. For such an object the check delegates to the
            // ReturnCode overload of ==, so a separate instance with the same Namespace and Name
            // counts as equal even when its Description differs. A boxed bool, or any other type,
            // returns false rather than reaching the bool overload.
            return _obj != null && _obj is ReturnCode && ((ReturnCode)_obj) == this;
        }

        /// <summary>
        /// Value equality on Namespace and Name using string ==, which is ordinal and
        /// case-sensitive. The first operand is bound to _right and the second to _left; the checks
        /// are symmetric, so operand order does not change the result.
        /// </summary>
        public static bool operator ==(ReturnCode _right, ReturnCode _left)
        {
            // The same reference, including both operands being null, is equal at once. This keeps
            // null == null true without reading any property.
            if (object.ReferenceEquals(_left, _right))
                return true;

            // Past the reference check, a single null side cannot match, and this guard keeps the
            // property reads below from dereferencing null. Comparing a code with the null literal
            // resolves to this overload, because null converts to ReturnCode but not to bool.
            if (object.ReferenceEquals(_right, null) || object.ReferenceEquals(_left, null))
                return false;

            // Example: new ReturnCode(ns, "OK", "other") == ReturnCode.OK is true when ns equals
            // OK's namespace, since Description is not compared.
            return _right.Namespace == _left.Namespace
                && _right.Name == _left.Name;
        }

        /// <summary>
        /// This is the exact negation of the operator above for every input. If either operator is
        /// edited, the other must change to match, or == and != will disagree.
        /// </summary>
        public static bool operator !=(ReturnCode _right, ReturnCode _left)
        {
            // The same reference, including both null, is never unequal.
            if (object.ReferenceEquals(_right, _left))
                return false;

            // Exactly one null operand is always unequal, and this guard avoids dereferencing it.
            if (object.ReferenceEquals(_right, null) || object.ReferenceEquals(_left, null))
                return true;

            // Unequal as soon as either identity string differs, mirroring the && test in ==.
            return _right.Namespace != _left.Namespace
                || _right.Name != _left.Name;
        }

        /// <summary>
        /// Compares a code with a bool by first reducing the code to success or failure through
        /// ToBool. Example: ReturnCode.NOT_OK == false reduces NOT_OK to false, so the result is
        /// true. A null code also compares equal to false.
        /// </summary>
        public static bool operator ==(ReturnCode _right, bool _left)
        {
            return _left == ToBool(_right);
        }

        public static bool operator !=(ReturnCode _right, bool _left)
        {
            // Written as the negation of the bool equality, so rc != true holds for every non-OK
            // code and for null.
            return !(_left == ToBool(_right));
        }

        /// <summary>
        /// This success test is shared by the implicit conversion and both bool operators. Null
        /// gives false, and every predefined code other than OK converts to false, including YES
        /// and CONNECTION_SUCESSED.
        /// </summary>
        private static bool ToBool(ReturnCode _this)
        {
            // The reference check against OK is a shortcut. The fallback compares Namespace and
            // Name with OK's, so an OK copy produced by deserialization, which is a new object,
            // still counts as success. So does a code built separately with OK's namespace string
            // and the Name "OK".
            return object.ReferenceEquals(_this, ReturnCode.OK)
            || (!object.ReferenceEquals(_this, null) && (((ReturnCode)_this).Namespace == ReturnCode.OK.Namespace
                                                      && ((ReturnCode)_this).Name == ReturnCode.OK.Name));
        }

        /// <summary>
        /// Lets a code be used directly in conditions: if (rc) takes the branch only for
        /// OK-equivalent codes, and a null reference converts to false instead of throwing.
        /// </summary>
        public static implicit operator bool(ReturnCode _this)
        {
            return ToBool(_this);
        }

        #endregion

        #region Base Fonctions

        public bool Equals(ReturnCode _other)
        {
            // Goes through the ReturnCode overload of ==, so a null argument returns false and the
            // result always agrees with Equals(object) and GetHashCode.
            return this == _other;
        }

        public override string ToString()
        {
            // Returns only the Name, for example "ERROR_BAD_PARAMETER1" for BAD_PARAMETER_1. Use
            // Message when the namespace and description are also wanted.
            return m_Name;
        }

        #endregion

        #region Predifened Return Code

        /// <summary>
        /// Each predefined code is a separate instance created once during type initialization and
        /// shared by all callers. Since all of them use s_Namespace, two of them compare equal
        /// exactly when their Name strings are equal.
        /// </summary>
        public static ReturnCode BAD_DB_VERSION = new ReturnCode(s_Namespace, "BAD_DB_VERSION", "Connection refused: Bad DB version");

        /// <summary>
        /// CANCELLED and CLIP_ERROR_CANCELLED_BY_USER carry different Name strings, so they never
        /// compare equal despite their similar descriptions.
        /// </summary>
        public static ReturnCode CANCELLED = new ReturnCode(s_Namespace, "CANCELLED", "Operation cancelled by the user");

        /// <summary>
        /// Built with an empty description, so Message ends in "CONNECTION_SUCESSED.". Despite its
        /// name, it converts to false like every code other than OK.
        /// </summary>
        public static ReturnCode CONNECTION_SUCESSED = new ReturnCode(s_Namespace, "CONNECTION_SUCESSED", String.Empty);

        public static ReturnCode CONNECTION_FAILED = new ReturnCode(s_Namespace, "CONNECTION_FAILED", String.Empty);

        public static ReturnCode CONNECTION_CLOSED = new ReturnCode(s_Namespace, "CONNECTION_CLOSED", String.Empty);

        public static ReturnCode ERROR_INCORRECT_DB_PARAM = new ReturnCode(s_Namespace, "ERROR_INCORRECT_DB_PARAM", "Connection refused: Incorrect DB Parameters");

        public static ReturnCode ERROR_INSERT_DUPLICATE_KEY = new ReturnCode(s_Namespace, "ERROR_INSERT_DUPLICATE_KEY", "Cannot insert duplicate key");

        public static ReturnCode ERROR_INSERT_DUPLICATE_UNIQUE_INDEX = new ReturnCode(s_Namespace, "ERROR_INSERT_DUPLICATE_UNIQUE_INDEX", "Cannot insert duplicate row with unique index");

        public static ReturnCode ERROR_INSIDE_PROCEDURE = new ReturnCode(s_Namespace, "ERROR_INSIDE_PROCEDURE", "Error while the procedure execution");

        public static ReturnCode ERROR_WHILE_CONNECTING = new ReturnCode(s_Namespace, "ERROR_WHILE_CONNECTING", "Error while connecting the database");

        public static ReturnCode LICENCE_EXPIRED = new ReturnCode(s_Namespace, "LICENCE_EXPIR ED", "Licence has expired");

        public static ReturnCode NO_DATA = new ReturnCode(s_Namespace, "NO_DATA", "Select Return no data");

        public static ReturnCode NONE_DATABASE_CONNECTED = new ReturnCode(s_Namespace, "NONE_DATABASE_CONNECTED", "None Database Connected");

        public static ReturnCode NOT_ALLOWED = new ReturnCode(s_Namespace, "NOT_ALLOWED", "You can not do this operation");

        /// <summary>
        /// NOT_OK is just one failure code among many; callers that test for failure should use the
        /// bool conversion or != OK rather than == NOT_OK, which misses every other error.
        /// </summary>
        public static ReturnCode NOT_OK = new ReturnCode(s_Namespace, "NOT_OK", "General Error");

        /// <summary>
        /// OK is the reference point for ToBool and both bool operators; its Namespace and Name
        /// alone define success for the whole class.
        /// </summary>
        public static ReturnCode OK = new ReturnCode(s_Namespace, "OK", "No Error");

        public static ReturnCode OVERFLOW = new ReturnCode(s_Namespace, "OVERFLOW", "Overflow");

        public static ReturnCode TIMEOUT = new ReturnCode(s_Namespace, "TIMEOUT", "Operation TimeOut");

        /// <summary>
        /// The BAD_PARAMETER Names insert "ERROR_" and drop the underscore before the digit, so any
        /// text matching must use the Name, not the field identifier.
        /// </summary>
        public static ReturnCode BAD_PARAMETER_1 = new ReturnCode(s_Namespace, "ERROR_BAD_PARAMETER1", "Parameter 1 has a bad format");

        public static ReturnCode BAD_PARAMETER_2 = new ReturnCode(s_Namespace, "ERROR_BAD_PARAMETER2", "Parameter 2 has a bad format");

        public static ReturnCode BAD_PARAMETER_3 = new ReturnCode(s_Namespace, "ERROR_BAD_PARAMETER3", "Parameter 3 has a bad format");

        public static ReturnCode BAD_PARAMETER_4 = new ReturnCode(s_Namespace, "ERROR_BAD_PARAMETER4", "Parameter 4 has a bad format");

        public static ReturnCode BAD_PARAMETER_5 = new ReturnCode(s_Namespace, "ERROR_BAD_PARAMETER5", "Parameter 5 has a bad format");

        public static ReturnCode BAD_PARAMETER_6 = new ReturnCode(s_Namespace, "ERROR_BAD_PARAMETER6", "Parameter 6 has a bad format");

        public static ReturnCode BAD_PARAMETER_7 = new ReturnCode(s_Namespace, "ERROR_BAD_PARAMETER7", "Parameter 7 has a bad format");

        public static ReturnCode BAD_PARAMETER_8 = new ReturnCode(s_Namespace, "ERROR_BAD_PARAMETER8", "Parameter 8 has a bad format");

        public static ReturnCode BAD_PARAMETER_9 = new ReturnCode(s_Namespace, "ERROR_BAD_PARAMETER9", "Parameter 9 has a bad format");

        public static ReturnCode DB_CASTING_FAILED = new ReturnCode(s_Namespace, "DB_CASTING_FAILED", "Incorrect DB casting");

        /// <summary>
        /// The Name here is "ERROR_NO_HIRES", which is what ToString returns and what equality
        /// compares.
        /// </summary>
        public static ReturnCode NO_HIRES = new ReturnCode(s_Namespace, "ERROR_NO_HIRES", "No hires found");

        /// <summary>
        /// The Name "DB_NOTHING_DONE" differs from the field identifier, and this code is unequal
        /// to CLIP_ERROR_NOTHING_TO_DO.
        /// </summary>
        public static ReturnCode NOTHING_DONE = new ReturnCode(s_Namespace, "DB_NOTHING_DONE", "Noting Done");

        /// <summary>
        /// YES, NO, NO_TO_ALL and YES_TO_ALL have empty descriptions and all convert to false, YES
        /// included. They must be tested with == against the specific code, not through the
        /// implicit bool.
        /// </summary>
        public static ReturnCode YES = new ReturnCode(s_Namespace, "YES", "");

        public static ReturnCode NO = new ReturnCode(s_Namespace, "NO", "");

        public static ReturnCode NO_TO_ALL = new ReturnCode(s_Namespace, "NO_TO_ALL", "");

        public static ReturnCode YES_TO_ALL = new ReturnCode(s_Namespace, "YES_TO_ALL", "");

        ////--------------------------------------
        //// Management Error constant
        ////--------------------------------------

        public static ReturnCode SHARE_LSM_ERROR_WHILE_IDENTIFYING = new ReturnCode(s_Namespace, "SHARE_LSM_ERROR_WHILE_IDENTIFYING", "Error has occured while identifying Lsm");

        /// <summary>
        /// In the management group, each Name matches its field identifier. This code is distinct
        /// from CLIP_ERROR_CLIP_ID_NOT_FOUND and IPDP_ERROR_CLIP_ID_NOT_FOUND because the three
        /// Names differ.
        /// </summary>
        public static ReturnCode MANAGEMENT_ERROR_CLIP_ID_NOT_FOUND = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_CLIP_ID_NOT_FOUND", "Clip Id not found");

        public static ReturnCode MANAGEMENT_ERROR_GET_LSM_GBL_INFOS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GET_LSM_GBL_INFOS", "Error has occured while getting Lsm global infos");

        public static ReturnCode MANAGEMENT_ERROR_LOAD_LSM = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_LOAD_LSM", "Error has occured while loading Lsm info in DB");

        public static ReturnCode MANAGEMENT_ERROR_GET_LSM_NET_INFOS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GET_LSM_NET_INFOS", "Error has occured while getting Lsm net infos");

        public static ReturnCode MANAGEMENT_ERROR_UPDATE_LSM_NET_INFOS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_UPDATE_LSM_NET_INFOS", "Error has occured while updating Lsm net infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_GET_LSM_NET_LIST_MACHINE = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GET_LSM_NET_LIST_MACHINE", "Error has occured while getting Lsm net machine list");

        public static ReturnCode MANAGEMENT_ERROR_ADD_NET_LSM_INFOS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_NET_LSM_INFOS", "Error has occured while adding Lsm net machine infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_ADD_NET_LSM_IN_SHARE_LIST = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_NET_LSM_IN_SHARE_LIST", "Error has occured while adding Lsm net machine in share list");

        public static ReturnCode MANAGEMENT_ERROR_GET_LSM_DB_INFOS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GET_LSM_DB_INFOS", "Error has occured while getting Lsm DB Clip infos");

        public static ReturnCode MANAGEMENT_ERROR_SYNC_LSM_CLIPS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_SYNC_LSM_CLIPS", "Error has occured while Synchronizing Lsm DB Clip");

        public static ReturnCode MANAGEMENT_ERROR_GET_LSM_CLIPS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GET_LSM_CLIPS", "Error has occured while getting Lsm DB Clip");

        public static ReturnCode MANAGEMENT_ERROR_LOAD_TRAIN = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_LOAD_TRAIN", "Error has occured while loading train infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_LOAD_CLIP = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_LOAD_CLIP", "Error has occured while loading clip infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_LOAD_CLIPINFOLSM = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_LOAD_CLIPINFOLSM", "Error has occured while loading clip infos Lsm in DB");

        public static ReturnCode MANAGEMENT_ERROR_LOAD_KEYWORD = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_LOAD_KEYWORD", "Error has occured while loading clip keywords in DB");

        public static ReturnCode MANAGEMENT_ERROR_LOAD_PROGRAM = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_LOAD_PROGRAM", "Error has occured while loading clip program infos in DB");

        /// <summary>
        /// The description mentions a count, but the code carries no number, only the fixed
        /// Namespace, Name and Description strings.
        /// </summary>
        public static ReturnCode MANAGEMENT_ERROR_READ_NB_TRAIN = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_READ_NB_TRAIN", "Error has occured while getting the number of active train in DB");

        public static ReturnCode MANAGEMENT_ERROR_UPDATE_PLAYER_TRAIN_LIVE = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_UPDATE_PLAYER_TRAIN_LIVE", "Error has occured while updating default live train for players");

        public static ReturnCode MANAGEMENT_ERROR_START_MANAGING_CLIP = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_START_MANAGING_CLIP", "Error has occured while notifying clips management start");

        public static ReturnCode MANAGEMENT_ERROR_ASK_LSM_NOTIFY_PLAYLIST = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ASK_LSM_NOTIFY_PLAYLIST", "Error has occured while Asking notify for playlist");

        public static ReturnCode MANAGEMENT_ERROR_GET_LSM_PLAYLISTS_LIST = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GET_LSM_PLAYLISTS_LIST", "Error has occured while getting the list of available playlist");

        public static ReturnCode MANAGEMENT_ERROR_GET_LSM_PLAYLISTS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GET_LSM_PLAYLISTS", "Error has occured while getting Lsm playlist");

        public static ReturnCode MANAGEMENT_ERROR_GET_LSM_ELEM_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GET_LSM_ELEM_PLS", "Error has occured while getting Lsm playlist elements");

        public static ReturnCode MANAGEMENT_ERROR_START_MANAGING_PLAYLIST = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_START_MANAGING_PLAYLIST", "Error has occured while notifying playlist management start");

        public static ReturnCode MANAGEMENT_ERROR_ASK_LSM_NOTIFY_TIMELINE = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ASK_LSM_NOTIFY_TIMELINE", "Error has occured while Asking notify for timelines");

        public static ReturnCode MANAGEMENT_ERROR_GETTING_ALL_TIMELINES = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GETTING_ALL_TIMELINES", "Error has occured while getting all Timelines");

        public static ReturnCode MANAGEMENT_ERROR_GETTING_NB_ELEM_TIMELINES = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_GETTING_NB_ELEM_TIMELINES", "Error has occured while getting Nb Elem Timelines");

        public static ReturnCode MANAGEMENT_ERROR_START_MANAGING_TIMELINE = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_START_MANAGING_TIMELINE", "Error has occured while notifying timeline management start");

        public static ReturnCode MANAGEMENT_ERROR_ADD_NET_LSM_NOTIF_CLIP_LINK = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_NET_LSM_NOTIF_CLIP_LINK", "Error has occured while adding Lsm net machine notify clip link in DB");

        public static ReturnCode MANAGEMENT_ERROR_DEL_NET_LSM_NOTIF_CLIP_LINK = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DEL_NET_LSM_NOTIF_CLIP_LINK", "Error has occured while deleting Lsm net machine notify clip link in DB");

        public static ReturnCode MANAGEMENT_ERROR_DEL_ALL_LSM_ACCESS_LINK = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DEL_ALL_LSM_ACCESS_LINK", "Error has occured while deleting Lsm acces link in Share Lsm List");

        public static ReturnCode MANAGEMENT_ERROR_UNKNOWN_OPERATION_FAILURE = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_UNKNOWN_OPERATION_FAILURE", "The type of an operation which failed on the Lsm is unknown");

        public static ReturnCode MANAGEMENT_ERROR_ADD_CLIP = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_CLIP", "Error has occured while adding clip infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_ADD_CLIPINFOLSM = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_CLIPINFOLSM", "Error has occured while adding clip infos Lsm in DB");

        public static ReturnCode MANAGEMENT_ERROR_ADD_KEYWORD = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_KEYWORD", "Error has occured while adding clip keywords in DB");

        public static ReturnCode MANAGEMENT_ERROR_ADD_PROGRAM = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_PROGRAM", "Error has occured while adding clip program infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_UPDATE_TRAIN = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_UPDATE_TRAIN", "Error has occured while updating train infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_UPDATE_CLIP = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_UPDATE_CLIP", "Error has occured while updating clip infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_UPDATE_CLIPINFOLSM = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_UPDATE_CLIPINFOLSM", "Error has occured while updating clip infos Lsm in DB");

        public static ReturnCode MANAGEMENT_ERROR_UPDATE_KEYWORD = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_UPDATE_KEYWORD", "Error has occured while updating clip keywords in DB");

        public static ReturnCode MANAGEMENT_ERROR_UPDATE_PROGRAM = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_UPDATE_PROGRAM", "Error has occured while updating clip program infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_DELETE_CLIP_LSM_KEYWORD = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DELETE_CLIP_LSM_KEYWORD", "Error has occured while deleting clipLsmKeyword in DB");

        public static ReturnCode MANAGEMENT_ERROR_DELETE_CLIP_INFO_LSM = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DELETE_CLIP_INFO_LSM", "Error has occured while deleting Clip in DB");

        public static ReturnCode MANAGEMENT_ERROR_DELETE_CLIP = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DELETE_CLIP", "Error has occured while deleting clip in DB");

        public static ReturnCode MANAGEMENT_ERROR_ADD_PLAYLIST_INFO = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_PLAYLIST_INFO", "Error has occured while adding playlist infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_ADD_ELEM_PLS_INFO = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_ELEM_PLS_INFO", "Error has occured while adding playlist element infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_INSERT_ELEM_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_INSERT_ELEM_PLS", "Error has occured while inserting playlist element infos in DB");

        /// <summary>
        /// Its Name differs from MANAGEMENT_ERROR_INSERT_ELEM_PLS, so callers can tell a duplicate
        /// element apart from a general insertion failure.
        /// </summary>
        public static ReturnCode MANAGEMENT_ERROR_ELEM_ALREADY_EXISTS_IN_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ELEM_ALREADY_EXISTS_IN_PLS", "Error has occured while inserting playlist element : Element already in playlist");

        public static ReturnCode MANAGEMENT_ERROR_ADD_TAG_ELEM_PLS_INFO = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_ADD_TAG_ELEM_PLS_INFO", "Error has occured while adding tag infos in DB");

        public static ReturnCode MANAGEMENT_ERROR_VALID_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_VALID_PLS", "Error has occured while validating playlist in DB");

        public static ReturnCode MANAGEMENT_ERROR_COPY_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_COPY_PLS", "Error has occured while copying playlist in DB");

        public static ReturnCode MANAGEMENT_ERROR_MODIFY_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_MODIFY_PLS", "Error has occured while modifying playlist in DB");

        public static ReturnCode MANAGEMENT_ERROR_MODIFY_ELEM_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_MODIFY_ELEM_PLS", "Error has occured while modifying playlist element in DB");

        public static ReturnCode MANAGEMENT_ERROR_MOVE_ELEM_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_MOVE_ELEM_PLS", "Error has occured while moving playlist element in DB");

        public static ReturnCode MANAGEMENT_ERROR_DEL_USELESS_PLAYLIST = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DEL_USELESS_PLAYLIST", "Error has occured while deleting useless playlist in DB");

        public static ReturnCode MANAGEMENT_ERROR_DEL_USELESS_PLAYLIST_BIN = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DEL_USELESS_PLAYLIST_BIN", "Error has occured while deleting useless playlist bin in DB");

        public static ReturnCode MANAGEMENT_ERROR_DEL_USELESS_ELEM_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DEL_USELESS_ELEM_PLS", "Error has occured while deleting useless playlist elements in DB");

        public static ReturnCode MANAGEMENT_ERROR_DEL_USELESS_ELEM_PLS_CLIP = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DEL_USELESS_ELEM_PLS_CLIP", "Error has occured while deleting useless link between playlist elements and clips in DB");

        public static ReturnCode MANAGEMENT_ERROR_DEL_USELESS_TAG = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_DEL_USELESS_TAG", "Error has occured while deleting useless tag in DB");

        public static ReturnCode MANAGEMENT_ERROR_CLEAR_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_CLEAR_PLS", "Error has occured while clearing playlist in DB");

        public static ReturnCode MANAGEMENT_ERROR_REMOVE_ELEM_PLS = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_REMOVE_ELEM_PLS", "Error has occured while removing playlist elements in DB");

        /// <summary>
        /// Distinct from MANAGEMENT_ERROR_REMOVE_ELEM_PLS by Name, so a bad range can be told apart
        /// from other removal failures.
        /// </summary>
        public static ReturnCode MANAGEMENT_ERROR_REMOVE_ELEM_BAD_RANGE = new ReturnCode(s_Namespace, "MANAGEMENT_ERROR_REMOVE_ELEM_BAD_RANGE", "Error has occured while removing playlist elements : Bad range");

        //--------------------------------------
        // IPDirecto Protocol Error constant
        //--------------------------------------
        public static ReturnCode IPDP_BAD_PARAMETER = new ReturnCode(s_Namespace, "AVSP_ERROR_BAD_PARAMETER", "A parameter has a bad format");

        /// <summary>
        /// The IPDP fields carry Names starting with "AVSP_ERROR_", so ToString here gives
        /// "AVSP_ERROR_NOT_ENOUGH_PARAMETER". Several later ones repeat "ERROR_" twice, and that
        /// exact text is what equality compares.
        /// </summary>
        public static ReturnCode IPDP_NOT_ENOUGH_PARAMETER = new ReturnCode(s_Namespace, "AVSP_ERROR_NOT_ENOUGH_PARAMETER", "Not enough parameter");

        public static ReturnCode IPDP_TOO_MUCH_PARAMETER = new ReturnCode(s_Namespace, "AVSP_ERROR_TOO_MUCH_PARAMETER", "Too much parameter");

        public static ReturnCode IPDP_ERROR_NO_FIELD_SELECTOR = new ReturnCode(s_Namespace, "AVSP_ERROR_ERROR_NO_FIELD_SELECTOR", "No field selector specified");

        public static ReturnCode IPDP_ERROR_BAD_STRUCT_DB_VERSION = new ReturnCode(s_Namespace, "AVSP_ERROR_ERROR_BAD_STRUCT_DB_VERSION", "Database structure not compatible with AVSP version");

        public static ReturnCode IPDP_ERROR_BAD_STRUCT_PLAYLIST_VERSION = new ReturnCode(s_Namespace, "AVSP_ERROR_ERROR_BAD_STRUCT_PLAYLIST_VERSION", "Playlist structure not compatible with AVSP version");

        public static ReturnCode IPDP_ERROR_BAD_STRUCT_ELEM_PL_VERSION = new ReturnCode(s_Namespace, "AVSP_ERROR_ERROR_BAD_STRUCT_ELEM_PL_VERSION", "Element of playlist structure not compatible with AVSP version");

        public static ReturnCode IPDP_ERROR_BAD_STRUCT_TAG_VERSION = new ReturnCode(s_Namespace, "AVSP_ERROR_ERROR_BAD_STRUCT_TAG_VERSION", "Tag of element of playlist structure not compatible with AVSP version");

        public static ReturnCode IPDP_ERROR_CLIP_ID_NOT_FOUND = new ReturnCode(s_Namespace, "AVSP_ERROR_ERROR_CLIP_ID_NOT_FOUND", "No Clip ID specified");

        public static ReturnCode IPDP_ERROR_WHILE_ENCODING = new ReturnCode(s_Namespace, "AVSP_ERROR_ERROR_WHILE_ENCODING", "An error raised while encoding the frame");

        public static ReturnCode IPDP_ERROR_WHILE_DECODING = new ReturnCode(s_Namespace, "AVSP_ERROR_ERROR_WHILE_DECODING", "An error raised while decoding the frame");

        /// <summary>
        /// The reply codes follow the same AVSP_ERROR_ Name prefix as the rest of this group.
        /// </summary>
        public static ReturnCode IPDP_BAD_REPLY_PARAM_NBR = new ReturnCode(s_Namespace, "AVSP_ERROR_BAD_REPLY_PARAM_NBR", "Bad reply message param number");

        public static ReturnCode IPDP_BAD_REPLY_MSG_SIZE = new ReturnCode(s_Namespace, "AVSP_ERROR_BAD_REPLY_MSG_SIZE", "Bad reply message size");

        public static ReturnCode IPDP_UNKNOWN_REPLY_TYPE = new ReturnCode(s_Namespace, "AVSP_ERROR_UNKNOWN_REPLY_TYPE", "Unknown reply type");

        // --------------------------------------
        // IPClipManagement Error constant
        // --------------------------------------

        public static ReturnCode CLIP_ERROR_NO_STORAGE = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_NO_STORAGE", "Cannot found storage for %1");

        /// <summary>
        /// Most clip-management Names start with "IPCLIPMANAGER_ERROR_" and run the remaining words
        /// together without underscores, unlike their field identifiers.
        /// </summary>
        public static ReturnCode CLIP_ERROR_ACTION_NO_VALID_FOR_FILE = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_ACTIONNOVALIDFORFILE", "Cannot execute this operation on a File (Asset contains file)");

        public static ReturnCode CLIP_ERROR_INSERTED_IN_PL = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_INSERTED_IN_PL", "Cannot delete because thic clip is inserted in playlist");

        public static ReturnCode CLIP_ERROR_INSERTED_IN_TL = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_INSERTED_IN_TL", "Cannot delete because thic clip is inserted in timeline");

        public static ReturnCode CLIP_ERROR_CANNOT_LOAD_CLIP = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_CANNOT_LOAD_CLIP", "Cannot load clip element with given Clip ID");

        public static ReturnCode CLIP_ERROR_INCORRECT_TC_PRIMARY = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_INCORRECT_TC_PRIMARY", "Bad Primary TC Type");

        public static ReturnCode CLIP_ERROR_CANCELLED_BY_USER = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_CANCELLEDBYUSER", "Operation has been cancelled by user");

        public static ReturnCode CLIP_ERROR_LSM_NOT_MANAGED_BY_A_SYNCHRO_DB = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_LSMNOTMANAGEDBYSYNCHRO", "Lsm destination not managed by any SynchroDB");

        public static ReturnCode CLIP_ERROR_NO_CONNECTION_TO_SYNCHRO_DB = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_NOCONNECTIONTOSYNCHRODB", "No connection to SynchroDB");

        public static ReturnCode CLIP_ERROR_ACCESS_DB = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_ERRORACCESSDB", "Error while accessing DB");

        public static ReturnCode CLIP_ERROR_NO_LSM_ID = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_NOLSMID", "No Lsm ID has been provide");

        public static ReturnCode CLIP_ERROR_LSM_ID_NOT_FOUND = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_LSMIDNOTFOUND", "Lsm ID not found");

        public static ReturnCode CLIP_ERROR_NO_CLIP_ID = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_NOCLIPD", "No clip ID has been provided");

        public static ReturnCode CLIP_ERROR_BAD_CLIP_ID = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_BADCLIPID", "Bad clip ID has been provided");

        public static ReturnCode CLIP_ERROR_CLIP_ID_NOT_FOUND = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_CLIPIDNOTFOUND", "Clip ID not found");

        public static ReturnCode CLIP_ERROR_BAD_PARAM = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_BADPARAM", "Bad Parameters");

        public static ReturnCode CLIP_ERROR_INCORRECT_BORNES_IN_OUT = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_BORNESIN_OUTINCORRECT", "Incorrect In & Out");

        public static ReturnCode CLIP_ERROR_INCORRECT_TC = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_INCORRECTTC", "Incorrect TimeCode In & Out");

        public static ReturnCode CLIP_ERROR_AN_OTHER_OP_ALREADY_PENDING = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_OPERATIONALREADYPENDING", "There is already an operation pending on this clip");

        public static ReturnCode CLIP_ERROR_CLIP_DURATION_TOO_LONG = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_CLIPDURATIONTOOLONG", "Clip too long");

        public static ReturnCode CLIP_ERROR_CANNOT_TRIM_PROTECT_MEDIA = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_CANNOTTRIMPROTECTMEDIA", "Protect media cannot be trimmed");

        public static ReturnCode CLIP_ERROR_CANNOT_DELETE_FILE = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_CANNOTDELETEFILE", "Cannot delete file. The file is already open or you don't have write access to this file.");

        public static ReturnCode CLIP_ERROR_NO_RIGHTS_TO_DELETE_FILE = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_NORIGHTSTODELETEFILE", "You don't have the right to delete files.");

        public static ReturnCode CLIP_ERROR_NO_RIGHTS_TO_SEND = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_NORIGHTSTOSEND", "You don't  have the right to send this clip.");

        public static ReturnCode CLIP_ERROR_CANNOT_DELETE_GROWING_FILE = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_CANNOTDELETE_STREAM_FILE_GROWING", "You cannot delete a growing file");

        public static ReturnCode CLIP_ERROR_ASSOCIATE_FILLKEY_NOT_ALLOWED_UPDATECLIP = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_ASSOCIATEFILLKEYNOTALLOWEDUPDATECLIP", "Not allowed to update Clip '%1'");

        /// <summary>
        /// Descriptions containing "%1" are returned unchanged by Description and Message. Nothing
        /// in this class substitutes the placeholder.
        /// </summary>
        public static ReturnCode CLIP_ERROR_MAKEINCORRECTLSMID     = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_MAKEINCORRECTLSMID", "Make clip failed: %1 is an incorrect Lsm ID.");

        public static ReturnCode CLIP_ERROR_MAKEINCORRECTCAMERA    = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_MAKEINCORRECTCAMERA", "Make clip failed: %1 is an incorrect XT user number.");

        public static ReturnCode CLIP_ERROR_MAKEINCORRECTLSMUSERNB = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_MAKEINCORRECTLSMUSERNB", "Make clip failed: internal error.");

        public static ReturnCode CLIP_ERROR_NOTHING_TO_DO = new ReturnCode(s_Namespace, "IPCLIPMANAGER_ERROR_NOTHINGTODO", "No clip correspond to the selection list");

        /// <summary>
        /// This code and the one below share a meaning but have different Names, so they compare
        /// unequal.
        /// </summary>
        public static ReturnCode CLIP_ERROR_ASSOCIATE_FILLKEY_2_ALREADY_ASSOCIATED = new ReturnCode(s_Namespace, "IPCLIP_ASSOCIATE_FILLKEY_ERROR_2_ALREADY_ASSOCIATED", "Clips are already associated");

        public static ReturnCode CLIP_ERROR_ASSOCIATE_FILLKEY_ALREADY_ASSOCIATED = new ReturnCode(s_Namespace, "IPCLIP_ASSOCIATE_FILLKEY_ERROR_ALREADY_ASSOCIATED", "The 2 clips are already associated.");

        public static ReturnCode CLIP_ERROR_ASSOCIATE_FILLKEY_SAME_TYPE = new ReturnCode(s_Namespace, "IPCLIP_ASSOCIATE_FILLKEY_ERROR_SAME_TYPE", "Cannot associate two clips with the same Fill&&Key type.");

        /// <summary>
        /// The Names in this run start with "DBCLIENT_FORMGROUPING_" rather than the IPCLIP
        /// prefixes used around them.
        /// </summary>
        public static ReturnCode CLIP_ERROR_GROUPING_ASSOCIATIONFAILED = new ReturnCode(s_Namespace, "DBCLIENT_FORMGROUPING_ASSOCIATIONFAILED", "Association failed.");

        public static ReturnCode CLIP_ERROR_GROUPING_TCDOESNOTCOINCIDE = new ReturnCode(s_Namespace, "DBCLIENT_FORMGROUPING_TCDOESNOTCOINCIDE", "The TC do not coincide..");

        public static ReturnCode CLIP_ERROR_GROUPING_ASSETITEMALREADYINASSET = new ReturnCode(s_Namespace, "DBCLIENT_FORMGROUPING_ASSETITEMALREADYINASSET", "The clip element is already included in the clip.");

        /// <summary>
        /// Although its description reports completion, this code converts to false, because only
        /// OK-equivalent codes convert to true.
        /// </summary>
        public static ReturnCode CLIP_GROUPING_COMPLETED = new ReturnCode(s_Namespace, "DBCLIENT_FORMGROUPING_ASSOCIATIONCOMPLETED", "Association completed.");

        /// <summary>
        /// The description embeds escaped double quotes around the "%1" placeholder, and they
        /// appear literally in Description and Message.
        /// </summary>
        public static ReturnCode CLIP_ERROR_OPERATION_NOT_SUPPORTED_LIGHT_ASSET = new ReturnCode(s_Namespace, "IPCLIP_OPERATION_NOT_SUPPORTED_LIGHT_ASSET", "\"%1\" is a light asset. This operation is not supported for this type of asset.");

        // --------------------------------------
        // General Error constant
        // --------------------------------------

        public static ReturnCode XFILE_MANAGER_COPY = new ReturnCode(s_Namespace, "XFILE_MANAGER_COPY", "Copy");

        /// <summary>
        /// The XFILE_MANAGER codes hold single-word descriptions, and XFILE_MANAGER_CANCEL is
        /// unequal to CANCELLED because their Names differ.
        /// </summary>
        public static ReturnCode XFILE_MANAGER_MOVE = new ReturnCode(s_Namespace, "XFILE_MANAGER_MOVE", "Move");

        public static ReturnCode XFILE_MANAGER_RESTORE = new ReturnCode(s_Namespace, "XFILE_MANAGER_RESTORE", "Restore");

        public static ReturnCode XFILE_MANAGER_CANCEL = new ReturnCode(s_Namespace, "XFILE_MANAGER_CANCEL", "Cancel");

        /// <summary>
        /// The Name matches the field identifier here, so ToString and the field name agree.
        /// </summary>
        public static ReturnCode GENERAL_ERROR_NOTALLOWEDTOWRITEONNEARLINE = new ReturnCode(s_Namespace, "GENERAL_ERROR_NOTALLOWEDTOWRITEONNEARLINE", "Not Allowed to write in this directory'. Check Ms Windows Rights");


        // --------------------------------------
        // Playlist Error constant
        // --------------------------------------
     
        public static ReturnCode PL_ERROR_AN_OTHER_OP_ALREADY_PENDING = new ReturnCode(s_Namespace, "PL_ERROR_AN_OTHER_OP_ALREADY_PENDING", "There is already an operation pending on this playlist");

        /// <summary>
        /// This code is told apart from PL_ERROR_AN_OTHER_OP_ALREADY_PENDING by its Name
        /// string, "PL_ERROR_NORIGHTSTOSEND".
        /// </summary>
        public static ReturnCode PL_ERROR_NO_RIGHT_TO_SEND = new ReturnCode(s_Namespace, "PL_ERROR_NORIGHTSTOSEND", "You don't have the right to send this playlist.");

        // --------------------------------------
        // IPImportExport Error constant
        // --------------------------------------

        public static ReturnCode XML_BAD_FORMAT = new ReturnCode(s_Namespace, "XML_BAD_FORMAT", "Error has occured while importing an xml file");

        // --------------------------------------
        // General Edit constant
        // --------------------------------------

        public static ReturnCode NOT_ENOUGH_SPACE = new ReturnCode(s_Namespace, "NOT_ENOUGH_SPACE", "Error: Not enough space available on disk.");

        /// <summary>
        /// Example: Message yields the namespace string followed by ".FILE_NOT_FOUND.Error: File
        /// not found", and the code converts to false.
        /// </summary>
        public static ReturnCode FILE_NOT_FOUND = new ReturnCode(s_Namespace, "FILE_NOT_FOUND", "Error: File not found"); 

        // --------------------------------------
        // Edit Error constant
        // --------------------------------------

        public static ReturnCode EDIT_ERROR_NO_RIGHT_TO_SEND = new ReturnCode(s_Namespace, "EDIT_ERROR_NORIGHTSTOSEND", "You don't have the right to send edits.");

        // --------------------------------------
        // Codec Manager constant
        // --------------------------------------
        public static ReturnCode CODEC_MANAGER_TCE_TIMED_OUT = new ReturnCode(s_Namespace, "CODECMANAGER_ERROR_TCE_TOOK_TO_LONG", "TC Extractor timed out");


        #endregion

    }

}
