/*
 * Holds fifteen single-byte settings, a mode and a global mode for each of six channels plus Info,
 * TC and Time, and converts them to and from a fixed 15-byte block. The class names NO_TABLE as
 * its table and each property's attribute gives an empty column name. ToByte writes the bytes in a
 * fixed order: the six channel modes, then Info, TC and Time, then the six global modes. FromByte
 * reads the same order from a start offset and returns the offset just past the last byte read, so
 * calls can step through a larger buffer. On failure ToByte returns the bytes gathered so far and
 * FromByte returns the array length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBName("NO_TABLE")]
    [Serializable]
    internal class PLOSDConfig : DataObjectBase<IDAPLOSDConfig, PLOSDConfig>, IDAPLOSDConfig
    {
        #region Generic Properties
        //================================================================================
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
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
        /// Static, so all PLOSDConfig objects share these bindings and the table name.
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
        /// Every attribute here has an empty name and all flags false; the global modes are
        /// declared first but are written and read last, at offsets 9 to 14.
        /// </summary>
        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan1GlobalMode 
        { 
            get 
            { 
                return m_Chan1GlobalMode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan2GlobalMode 
        { 
            get 
            { 
                return m_Chan2GlobalMode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan3GlobalMode 
        { 
            get 
            { 
                return m_Chan3GlobalMode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan4GlobalMode 
        { 
            get 
            { 
                return m_Chan4GlobalMode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan5GlobalMode 
        { 
            get 
            { 
                return m_Chan5GlobalMode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan6GlobalMode 
        { 
            get 
            { 
                return m_Chan6GlobalMode; 
            } 
        } 

        /// <summary>
        /// The six channel modes occupy offsets 0 to 5 of the byte block.
        /// </summary>
        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan1Mode 
        { 
            get 
            { 
                return m_Chan1Mode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan2Mode 
        { 
            get 
            { 
                return m_Chan2Mode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan3Mode 
        { 
            get 
            { 
                return m_Chan3Mode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan4Mode 
        { 
            get 
            { 
                return m_Chan4Mode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan5Mode 
        { 
            get 
            { 
                return m_Chan5Mode; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Chan6Mode 
        { 
            get 
            { 
                return m_Chan6Mode; 
            } 
        } 

        /// <summary>
        /// Info, TC and Time occupy offsets 6, 7 and 8, between the channel modes and the global
        /// modes.
        /// </summary>
        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Info 
        { 
            get 
            { 
                return m_Info; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> TC 
        { 
            get 
            { 
                return m_TC; 
            } 
        } 

        [FieldDBNameAttribute(false, "", PrimaryKey = false, ReadOnly = false, StaticAsset = false, Tracking = false, Mandatory = false)]
        public DataPrimitif<byte> Time 
        { 
            get 
            { 
                return m_Time; 
            } 
        } 
        /// <summary>
        /// All wrappers exist from construction, so ToByte can read each Value and FromByte can
        /// write each one without creating anything.
        /// </summary>
        protected DataPrimitif<byte> m_Chan1GlobalMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan2GlobalMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan3GlobalMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan4GlobalMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan5GlobalMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan6GlobalMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan1Mode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan2Mode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan3Mode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan4Mode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan5Mode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Chan6Mode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Info = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_TC = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Time = new DataPrimitif<byte>();
        #endregion
        #region Public CONSTRUCTORS

        /// <summary>
        /// No setup beyond the base constructor, so all fifteen bytes start at their wrapper
        /// defaults.
        /// </summary>
        public PLOSDConfig()
        : base("PLOSDConfig", 0, 0)
        {
        }
        #endregion

        #region ToByte()
        public override byte[] ToByte()
        {
            // The list grows as bytes are added, so if a read fails partway the returned array
            // holds only the bytes added before it.
            List<byte> MyListByte = new List<byte>();
            try
            {
                // This order is the byte layout, giving offsets 0-5 for channel modes, 6 for Info,
                // 7 for TC, 8 for Time and 9-14 for global modes; FromByte reads the same
                // sequence, so reordering one without the other swaps values.
                MyListByte.Add(Chan1Mode.Value);
                MyListByte.Add(Chan2Mode.Value);
                MyListByte.Add(Chan3Mode.Value);
                MyListByte.Add(Chan4Mode.Value);
                MyListByte.Add(Chan5Mode.Value);
                MyListByte.Add(Chan6Mode.Value);
                MyListByte.Add(Info.Value);
                MyListByte.Add(TC.Value);
                MyListByte.Add(Time.Value);
                MyListByte.Add(Chan1GlobalMode.Value);
                MyListByte.Add(Chan2GlobalMode.Value);
                MyListByte.Add(Chan3GlobalMode.Value);
                MyListByte.Add(Chan4GlobalMode.Value);
                MyListByte.Add(Chan5GlobalMode.Value);
                MyListByte.Add(Chan6GlobalMode.Value);
            }
            catch (Exception _Ex)
            {
                // The exception is logged and the method still returns the bytes collected so far
                // instead of throwing.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
            }
            return MyListByte.ToArray();
        }
        #endregion
        #region FromByte()

        //---------------------------------------------------------------------
        // FromByte
        //---------------------------------------------------------------------
        public override int FromByte(params byte[] _ByteData)
        {
            // Because of params, a caller can pass loose bytes or an array; reading starts at
            // offset 0, so a full 15-byte array returns 15.
            return FromByte(0, _ByteData);
        }
        //---------------------------------------------------------------------
        // FromByte
        //---------------------------------------------------------------------
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Counter walks the array from the start offset, and its final value tells the caller
            // where the next data begins; for example, start 30 in a 60-byte buffer reads bytes 30
            // to 44 and returns 45.
            int Counter = _StartCounterSource;
            try
            {
                // Reads one byte per field in ToByte's order, setting each wrapper through
                // ForceValue and advancing Counter after each byte.
                m_Chan1Mode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan2Mode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan3Mode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan4Mode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan5Mode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan6Mode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Info.ForceValue = _ByteData[Counter]; ++Counter;
                m_TC.ForceValue = _ByteData[Counter]; ++Counter;
                m_Time.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan1GlobalMode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan2GlobalMode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan3GlobalMode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan4GlobalMode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan5GlobalMode.ForceValue = _ByteData[Counter]; ++Counter;
                m_Chan6GlobalMode.ForceValue = _ByteData[Counter]; ++Counter;
            }
            catch (Exception _Ex)
            {
                // Fields set before the failure keep their new values and the rest keep their old
                // ones; for example, start 0 with a 10-byte array fills Chan1Mode through
                // Chan1GlobalMode and then throws at index 10.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Ex);
                // Returns the array length on failure, so a caller stepping by the returned offset
                // lands at the end of the buffer; in the 10-byte example the result is 10.
                Counter = _ByteData.Length;
            }
            // On success this is the start offset plus 15.
            return Counter;
        }
        #endregion
    }
}
