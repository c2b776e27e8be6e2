/*
 * Describes one asset item as a data object that adds a ticket number, four timecode fields and
 * four boolean flags on top of AssetItem. Each field is exposed through a getter-only wrapper that
 * carries a FieldDBNameAttribute. The binding dictionaries and table name sit in static fields, so
 * all instances of this class share one copy, while each instance has its own wrappers. The
 * constructor turns MustCheckForTheBest on, and ToString joins the ID, name and GetIDLSMEx result,
 * logging any exception and returning an empty string instead of throwing.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    internal class IPCMAssetItem : AssetItem, IDAIPCMAssetItem
    {
        #region Generic Properties
        //================================================================================
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                // Returns the static dictionary, so a value assigned through any one instance is
                // seen by every instance of this class.
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }
        /// <summary>
        /// Class-wide storage behind the three overridden properties; the dictionaries stay null
        /// and the name stays empty until a setter assigns them.
        /// </summary>
        static private Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        static private Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        static private string s_TableName=string.Empty;
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }
        #endregion
        #region Non generic DataObject Public Properties

        /// <summary>
        /// Ticket is the only field here flagged StaticAsset and Mandatory; the timecodes and flags
        /// below are all optional and not static.
        /// </summary>
        [FieldDBNameAttribute(false, "Ticket", PrimaryKey = false, ReadOnly = false, StaticAsset = true, Tracking = false, Mandatory = true)]
        public DataPrimitif<UInt32> Ticket 
        { 
            get 
            { 
                // Hands out the wrapper object itself; there is no setter, so callers change the
                // ticket through the wrapper's value rather than replacing it.
                return m_Ticket; 
            } 
        } 

        /// <summary>
        /// The four timecode fields use DataObject&lt;TimeCode&gt; rather than DataPrimitif, unlike
        /// the ticket and the flags.
        /// </summary>
        [FieldDBNameAttribute(false, "TCIn", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataObject<TimeCode> TCIn 
        { 
            get 
            { 
                return m_TCIn; 
            } 
        } 

        [FieldDBNameAttribute(false, "TCOut", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataObject<TimeCode> TCOut 
        { 
            get 
            { 
                return m_TCOut; 
            } 
        } 

        [FieldDBNameAttribute(false, "LimitIn", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataObject<TimeCode> LimitIn 
        { 
            get 
            { 
                return m_LimitIn; 
            } 
        } 

        [FieldDBNameAttribute(false, "LimitOut", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataObject<TimeCode> LimitOut 
        { 
            get 
            { 
                return m_LimitOut; 
            } 
        } 

        [FieldDBNameAttribute(false, "OpFinished", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<bool> OpFinished 
        { 
            get 
            { 
                return m_OpFinished; 
            } 
        } 

        [FieldDBNameAttribute(false, "OpFinishedWithError", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<bool> OpFinishedWithError 
        { 
            get 
            { 
                return m_OpFinishedWithError; 
            } 
        } 

        [FieldDBNameAttribute(false, "MakeLightFromThis", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<bool> MakeLightFromThis 
        { 
            get 
            { 
                return m_MakeLightFromThis; 
            } 
        } 

        [FieldDBNameAttribute(false, "MustCheckForTheBest", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<bool> MustCheckForTheBest 
        { 
            get 
            { 
                return m_MustCheckForTheBest; 
            } 
        } 

        /// <summary>
        /// Every wrapper is created with the object, so each getter above has an object to return
        /// from the start.
        /// </summary>
        protected DataPrimitif<UInt32> m_Ticket = new DataPrimitif<UInt32>();
        protected DataObject<TimeCode> m_TCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOut = new DataObject<TimeCode>();
        protected DataPrimitif<bool> m_OpFinished = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_OpFinishedWithError = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_MakeLightFromThis = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_MustCheckForTheBest = new DataPrimitif<bool>();

        #endregion
        #region Constructors
        //================================================================================
        // Constructors

        public IPCMAssetItem()
            : base("IPCMAssetItem", 0, 0)
        {
            // Written through the wrapper's Value, so a new item starts with this flag true while
            // the other three flags keep whatever default their wrappers give.
            MustCheckForTheBest.Value = true;
        }
        #endregion
        #region Write/ToString METHODS
        //================================================================================
        // ToString Override

        public override string ToString()
        {
            // Starts empty so that, if building the text fails, the caller still gets a string
            // rather than an exception.
            string String_to_return = "";
            try
            {
                // For example, ID 12, name "Clip" and an IDLSMEx value X give "12 - Clip - X"; the
                // result is assigned only once the whole concatenation has succeeded.
                String_to_return = ID.ToString() + " - " + Name.ToString() + " - " + GetIDLSMEx().ToString();
            }
            catch (System.Exception e)
            {
                // The exception is logged under this object's log type and execution falls through
                // to return the empty string.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return String_to_return;
        }
        #endregion
    }
}
