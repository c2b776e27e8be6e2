/*
 * Holds one GPI input entry of four single-byte settings and a two-byte delay, and converts it to
 * and from bytes. No field selector is consulted. ToByte always writes all five fields, six bytes
 * in the order Enabled, Channel, Action, Trigger, Delay. FromByte reads them back in that order
 * from a start offset and returns the offset after the last byte read. The delay is optional on
 * input, so a buffer that ends right after the four single bytes is still accepted.
 */
#define INFO

#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("NO_TABLE")]
    internal class InfoGPIIn : DataObjectBase<IDAInfoGPIIn, InfoGPIIn>, IDAInfoGPIIn
    {
        // Attributs
        #region Attributs

        // Version Description (suite à la mise en place de Object Factory)
        //------------------
        // src :     [byte]
        //           [byte] 
        //           [byte]
        //           [byte]
        //           [short]
        //
        // TOT [6]

        protected DataPrimitif<byte> m_Enabled = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Channel = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Action = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Trigger = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_Delay = new DataPrimitif<short>();

        #endregion

        // Attributs static
        #region Attributs Static

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        /// <summary>
        /// As in the other data objects, these statics are shared by every instance of this class
        /// only.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;

        #endregion

        // Properties
        #region Properties

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Enabled
        {
            get { return m_Enabled; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Channel
        {
            get { return m_Channel; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Action
        {
            get { return m_Action; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Trigger
        {
            get { return m_Trigger; }
        }

        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<short> Delay
        {
            get { return m_Delay; }
        }

        #endregion

        // Constructors
        #region Constructor

        public InfoGPIIn() : base("InfoGPIIn", 0, 0)
        {
        }

        #endregion

        // Methods
        #region Methods

        public override byte[] ToByte()
        {
            List<byte> byteList = new List<byte>();
            try
            {
                // Nothing is tested before writing, so every call yields the same six-byte layout
                // whatever the field values are.
                byteList.Add(Enabled.Value);
                byteList.Add(this.Channel.Value);
                byteList.Add(Action.Value);
                byteList.Add(Trigger.Value);
                byteList.AddRange(Int16Extend.IPD_ToByteArray(m_Delay.Value));
            }
            catch (Exception exc)
            {
                // On an exception the error is logged and the bytes gathered so far are returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return byteList.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            // Starts reading at offset 0.
            return FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int iCounter = _StartCounterSource;
            try
            {
                // The four single bytes are read unconditionally. If fewer than four bytes remain
                // past the start, the read throws and the catch below handles it.
                m_Enabled.ForceValue = _ByteData[iCounter];
                iCounter++;
                m_Channel.ForceValue = _ByteData[iCounter];
                iCounter++;
                m_Action.ForceValue = _ByteData[iCounter];
                iCounter++;
                m_Trigger.ForceValue = _ByteData[iCounter];
                iCounter++;
                // Delay is read only if at least one byte remains after Trigger. If the buffer
                // ends exactly there, m_Delay keeps its previous value and the returned offset is
                // four past the start. The test is against the end of the whole buffer, not
                // against a record boundary.
                if (iCounter < _ByteData.Length)
                {
                    m_Delay.ForceValue = Int16Extend.IPD_FromByteArray(m_Delay.ForceValue, new byte[] { _ByteData[iCounter], _ByteData[iCounter + 1] });
                    iCounter += 2;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // On failure the cursor is set to the buffer length, for example when only one
                // byte remains for the two-byte delay. Single-byte fields already read keep their
                // new values.
                iCounter = _ByteData.Length;
            }
            // For example, starting at 6 in a 12-byte buffer, all five fields are read and 12 is
            // returned.
            return iCounter;
        }

        #endregion
    }
}
