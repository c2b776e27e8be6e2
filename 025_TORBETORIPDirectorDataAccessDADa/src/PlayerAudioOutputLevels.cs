namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// This class represent all the audio output level of a player
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    internal class PlayerAudioOutputLevels : DataObjectBase<IDAPlayerAudioOutputLevels, PlayerAudioOutputLevels>, IDAPlayerAudioOutputLevels
    {
        #region members

        /// <summary>
        /// audio output level of the player
        /// </summary>
        protected DataObject<IDAAudioOutputLevels>[] m_PlayerAudioOutputLevelList = new DataObject<IDAAudioOutputLevels>[6];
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
        /// Get the audio output level of the player
        /// </summary>
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDAAudioOutputLevels>[] PlayerAudioOutputLevelList
        {
            get { return m_PlayerAudioOutputLevelList; }
        }
        #endregion

        #region constructor / destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerAudioOutputLevels" /> class.
        /// </summary>
        public PlayerAudioOutputLevels()
            : base("PlayerAudioOutputLevels", 2, 0)
        {
            // If a unit's creation throws, the exception is only logged, so the units before it
            // are filled and the rest stay null. Later calls that reach a null slot fail inside
            // their own try blocks.
            try
            {
                // Every slot gets its own DataObject and its own levels object, so units never
                // share channel values.
                for (int v_Cpt = 0; v_Cpt < m_PlayerAudioOutputLevelList.Length; v_Cpt++)
                {
                    m_PlayerAudioOutputLevelList[v_Cpt] = new DataObject<IDAAudioOutputLevels>();
                    m_PlayerAudioOutputLevelList[v_Cpt].Value = DAFactory.Instance.CreateIDAAudioOutputLevels("PlayerAudioOutputLevels");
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
            // Selected values are appended unit by unit, and channel by channel within each unit.
            // FromByte must walk the same order with the same selectors, or the bytes land on the
            // wrong channels.
            List<byte> v_ByteResult = new List<byte>();

            try
            {
                int v_CounterDest;
                int v_CounterSource;
                byte v_Selector;
                byte v_InternalSelector;

                // The first selector byte picks units: bit n set means unit n is written. The
                // second byte is then tested per channel to pick which of that unit's levels are
                // written.
                byte v_FieldDefaultSelector = m_FieldSelector[0];
                byte v_InternalSelectedFieldsLen = m_FieldSelector[1];

                // Unit order is array order. The stream carries no unit index and no length, so
                // the layout is known only from the selectors.
                for (v_CounterDest = 0; v_CounterDest < m_PlayerAudioOutputLevelList.Length; v_CounterDest++)
                {
                    v_Selector = 0x01;
                    // Unit n is tested against 1 << n. For example, unit 2 gives 0x04, so it is
                    // written only when bit 2 of the first selector is set.
                    v_Selector = Convert.ToByte(v_Selector << v_CounterDest);

                    if ((v_Selector & v_FieldDefaultSelector) != 0)
                    {
                        for (v_CounterSource = 0; v_CounterSource < m_PlayerAudioOutputLevelList[v_CounterDest].Value.AudioOutputLevelList.Length; v_CounterSource++)
                        {
                            v_InternalSelector = 0x01;
                            // The bit tested for a channel is 0x01 shifted left by the
                            // channel index. Any change to this must be made the same way in
                            // FromByte.
                            v_InternalSelector = Convert.ToByte(v_InternalSelector << v_CounterSource);

                            if ((v_InternalSelector & v_InternalSelectedFieldsLen) != 0)
                            {
                                // One byte per selected channel. With no bits set in either
                                // selector, the result is empty.
                                v_ByteResult.Add(m_PlayerAudioOutputLevelList[v_CounterDest].Value.AudioOutputLevelList[v_CounterSource].Value);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On any failure the caller gets an empty array rather than a partial stream, so
                // an empty result can mean either nothing selected or an error.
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
            // Reads from position 0. Callers that parse several objects from one buffer must use
            // the two-argument form with the position returned by the previous call.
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
            // Starts at the given position, which lets one buffer hold several objects back to
            // back. The value returned is where the next object begins.
            int v_StartCounterSource = _StartCounterSource;

            try
            {
                int v_CounterDest;
                int v_CounterSource;
                byte v_Selector;
                byte v_InternalSelector;

                // Must hold the same selector values as when the bytes were produced by ToByte.
                // Otherwise the number of bytes read and their targets will differ.
                byte v_FieldDefaultSelector = m_FieldSelector[0];
                byte v_InternalSelectedFieldsLen = m_FieldSelector[1];

                for (v_CounterDest = 0; v_CounterDest < m_PlayerAudioOutputLevelList.Length; v_CounterDest++)
                {
                    v_Selector = 0x01;
                    v_Selector = Convert.ToByte(v_Selector << v_CounterDest);

                    if ((v_Selector & v_FieldDefaultSelector) != 0)
                    {
                        for (v_CounterSource = 0; v_CounterSource < m_PlayerAudioOutputLevelList[v_CounterDest].Value.AudioOutputLevelList.Length; v_CounterSource++)
                        {
                            v_InternalSelector = 0x01;
                            v_InternalSelector = Convert.ToByte(v_InternalSelector << v_CounterSource);

                            if ((v_InternalSelector & v_InternalSelectedFieldsLen) != 0)
                            {
                                // Values are assigned in place as they are read. If the buffer is
                                // too short, the index error is caught, and the channels read so
                                // far keep their new values while the rest keep their old ones.
                                m_PlayerAudioOutputLevelList[v_CounterDest].Value.AudioOutputLevelList[v_CounterSource].Value = _ByteData[v_StartCounterSource];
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

            // After a failure, this is the position of the first byte not consumed, not the end of
            // the expected data.
            return v_StartCounterSource;
        }
        #endregion

        #region static member
        /// <summary>
        /// Static, so the bindings and table name are shared by every instance of this class, and
        /// setting them through one instance changes them for all.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
        #endregion

    }
}
