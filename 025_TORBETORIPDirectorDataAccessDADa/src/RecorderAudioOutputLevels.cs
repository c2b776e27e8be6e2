namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// This class represent all the audio output level of a recorder
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    internal class RecorderAudioOutputLevels : DataObjectBase<IDARecorderAudioOutputLevels, RecorderAudioOutputLevels>, IDARecorderAudioOutputLevels
    {
        #region members

        /// <summary>
        /// Audio output level of the recorder
        /// </summary>
        protected DataObject<IDAAudioOutputLevels>[] m_RecorderAudioOutputLevelList = new DataObject<IDAAudioOutputLevels>[12];
        #endregion

        #region accessors

        /// <summary>
        /// Gets or sets the properties binding
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Gets or sets the database properties binding
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Gets or sets the table name
        /// </summary>
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// Get the audio output level of the recorder
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDAAudioOutputLevels>[] RecorderAudioOutputLevelList
        {
            get { return m_RecorderAudioOutputLevelList; }
        }
        #endregion

        #region constructor / destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RecorderAudioOutputLevels" /> class.
        /// </summary>
        public RecorderAudioOutputLevels()
            : base("RecorderAudioOutputLevels", 2, 0)
        {
            // If a unit's creation throws, the exception is only logged, so the earlier slots are
            // filled and the later ones stay null. Serialisation of a null slot then fails inside
            // its own try block.
            try
            {
                // Each of the twelve slots gets its own DataObject and levels object, so recorder
                // units never share channel values.
                for (int v_Cpt = 0; v_Cpt < m_RecorderAudioOutputLevelList.Length; v_Cpt++)
                {
                    m_RecorderAudioOutputLevelList[v_Cpt] = new DataObject<IDAAudioOutputLevels>();
                    m_RecorderAudioOutputLevelList[v_Cpt].Value = DAFactory.Instance.CreateIDAAudioOutputLevels("RecorderAudioOutputLevels");
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
        #region public methods

        /// <summary>
        /// Convert to a byte list
        /// </summary>
        /// <returns>
        /// byte array containing all the information of the object
        /// </returns>
        public override byte[] ToByte()
        {
            // Selected levels are appended unit by unit, and channel by channel within each unit.
            // FromByte walks the same order with the same selectors, so both methods must change
            // together.
            List<byte> v_ByteResult = new List<byte>();

            try
            {
                int v_CounterDest;
                int v_CounterSource;
                byte v_Selector;
                byte v_InternalSelector;

                // The first selector byte picks units by bit position. The second is tested per
                // channel to pick which of the selected unit's levels are written.
                byte v_FieldDefaultSelector = m_FieldSelector[0];
                byte v_InternalSelectedFieldsLen = m_FieldSelector[1];

                for (v_CounterDest = 0; v_CounterDest < m_RecorderAudioOutputLevelList.Length; v_CounterDest++)
                {
                    v_Selector = 0x01;
                    // Unit n is tested against 1 << n converted to a byte. For example, unit 3
                    // gives 0x08.
                    v_Selector = unchecked((byte)(v_Selector << v_CounterDest));

                    if ((v_Selector & v_FieldDefaultSelector) != 0)
                    {
                        for (v_CounterSource = 0; v_CounterSource < m_RecorderAudioOutputLevelList[v_CounterDest].Value.AudioOutputLevelList.Length; v_CounterSource++)
                        {
                            v_InternalSelector = 0x01;
                            // The channel bit is 0x01 shifted by the channel index.
                            // FromByte computes it the same way, and the two must stay in step.
                            v_InternalSelector = Convert.ToByte(v_InternalSelector << v_CounterSource);

                            if ((v_InternalSelector & v_InternalSelectedFieldsLen) != 0)
                            {
                                // One byte per selected channel, with no header or count. A reader
                                // must know both selector bytes to split the stream.
                                v_ByteResult.Add(m_RecorderAudioOutputLevelList[v_CounterDest].Value.AudioOutputLevelList[v_CounterSource].Value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Any failure yields an empty array instead of a partial stream. An empty result
                // can therefore mean an error as well as an empty selection.
                v_ByteResult.Clear();
            }

            return v_ByteResult.ToArray();
        }

        /// <summary>
        /// Affect the byte list to the property values
        /// </summary>
        /// <param name="_ByteData">byte array containing all the information of the object</param>
        /// <returns>
        /// number of byte read
        /// </returns>
        /// <remarks>
        /// if you call in a loop for every ByteData The StartCounter return by the first call have to be use in the second .
        /// if not, all the ByteData will be read from start every time you call
        /// </remarks>
        public override int FromByte(params byte[] _ByteData)
        {
            // Always reads from position 0. To read several objects from one buffer, use the
            // overload taking a start position and pass along the value each call returns.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Affect the byte list to the property values
        /// </summary>
        /// <param name="_StartCounterSource">Start reading byte at this position</param>
        /// <param name="_ByteData">byte array containing all the information of the object</param>
        /// <returns>
        /// position after reading
        /// </returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // The returned position is where the next object in the same buffer begins.
            int v_StartCounterSource = _StartCounterSource;

            try
            {
                int v_CounterDest;
                int v_CounterSource;
                byte v_Selector;
                byte v_InternalSelector;

                // Must match the selector values used when the bytes were written. Otherwise bytes
                // are consumed in a different count and order.
                byte v_FieldDefaultSelector = m_FieldSelector[0];
                byte v_InternalSelectedFieldsLen = m_FieldSelector[1];

                for (v_CounterDest = 0; v_CounterDest < m_RecorderAudioOutputLevelList.Length; v_CounterDest++)
                {
                    v_Selector = 0x01;
                    v_Selector = unchecked((byte)(v_Selector << v_CounterDest));

                    if ((v_Selector & v_FieldDefaultSelector) != 0)
                    {
                        for (v_CounterSource = 0; v_CounterSource < m_RecorderAudioOutputLevelList[v_CounterDest].Value.AudioOutputLevelList.Length; v_CounterSource++)
                        {
                            v_InternalSelector = 0x01;
                            v_InternalSelector = Convert.ToByte(v_InternalSelector << v_CounterSource);

                            if ((v_InternalSelector & v_InternalSelectedFieldsLen) != 0)
                            {
                                // Levels are overwritten as they are read. A short buffer stops
                                // the loop through the caught exception, leaving a mix of new and
                                // old values.
                                m_RecorderAudioOutputLevelList[v_CounterDest].Value.AudioOutputLevelList[v_CounterSource].Value = _ByteData[v_StartCounterSource];
                                v_StartCounterSource++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // After a failure, this is the position reached when reading stopped.
            return v_StartCounterSource;
        }
        #endregion

        #region static member
        /// <summary>
        /// Static fields: the bindings and table name are per class, not per instance, so any
        /// instance's setter affects all recorders.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        #endregion

    }
}
