/*
 * Holds eight byte-sized audio output levels and converts them to and from a raw byte array. The
 * constructor creates one DataPrimitif<byte> per slot, so ToByte and FromByte can rely on every
 * slot existing. ToByte writes the levels in array order, and FromByte reads them back in the same
 * order from any starting offset. The class is tagged with the table name "NO_TABLE", and its
 * single field attribute has an empty PropertyName. Exceptions in these steps are logged rather
 * than thrown.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [System.Serializable()]
    [TableDBName("NO_TABLE")]
    class AudioOutputLevel : DataObjectBase<IDAAudioOutputLevel, AudioOutputLevel>, IDAAudioOutputLevel
    {
#region PropertyBag

        #region propertyBag

        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding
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

        private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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

        private static string s_TableName = string.Empty;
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

        #endregion //propertyBag

        [FieldDBName(PropertyName = "", Key = false, DbNullable = false, CanUseForSearch = false, CanUpdate = false, IsID = false ,CanBeNul = false )]
        public DataPrimitif<byte>[] AudioOutputLevels
        {
            get { return m_AudioOutputLevels; }
        }
        /// <summary>
        /// The array has a fixed length of eight and starts with null entries, which the
        /// constructor replaces. Its length sets how many bytes ToByte emits and FromByte consumes.
        /// </summary>
        protected DataPrimitif<byte>[] m_AudioOutputLevels = new DataPrimitif<byte>[8];
        #endregion //PropertyBag

#region Constructors
    /// <summary>
    /// Default constructor
    /// </summary>
        public
            AudioOutputLevel()
            :
                base("AudioOutputLevel")
        {
            try
            {
                for (int i = 0; i < m_AudioOutputLevels.Length; i++)
                {
                    m_AudioOutputLevels[i] = new DataPrimitif<byte>();
                }
           }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }


#endregion //Constructors

        /// <summary>
        /// Produces one byte per slot, eight in all. If reading a slot throws, the partial list is
        /// cleared and an empty array is returned instead of a short one.
        /// </summary>
        public override byte[] ToByte()
        {
            System.Collections.Generic.List<byte> l_lstByte = new System.Collections.Generic.List<byte>();

            try
            {
                foreach (DataPrimitif<byte> value in m_AudioOutputLevels)
                {
                    l_lstByte.Add(value.Value);
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    l_lstByte.Clear();
            }

            return l_lstByte.ToArray();
        }
        #region Maping

        /// <summary>
        /// Reads from index 0 of the given bytes.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Copies eight consecutive bytes, starting at _StartCounterSource, into the slots and
        /// returns the index just past the last byte read, so callers can chain further reads.
        /// Example: start 2 on a 12-byte array reads indexes 2 to 9 and returns 10. If the array
        /// ends early, the exception is logged and the method returns where it stopped, keeping the
        /// slots already filled. Example: start 0 on a 5-byte array fills slots 0 to 4 and returns
        /// 5.
        /// </summary>
        public
            override
            int
            FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int CounterSource = _StartCounterSource;
            try
            {
                for (int i = 0; i < m_AudioOutputLevels.Length; i++)
                {
                    m_AudioOutputLevels[i].Value = _ByteData[CounterSource];
                   CounterSource++;
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return CounterSource;
        }
#endregion //Maping
    }
}
