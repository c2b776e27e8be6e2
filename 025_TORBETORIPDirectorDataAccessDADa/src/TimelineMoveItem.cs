/*
 * Holds in and out points and a track for one element, with a new in point and a new track, plus a
 * version byte and a string identifier, as a data object. The table name and both property-binding
 * maps are static, so every instance shares them, and setting them through one instance changes
 * them for all. ToByte and FromByte use a fixed 13-byte layout: version, IRQIn, Track, NewIRQIn,
 * NewTrack. IRQOut and GuidElem are not part of that byte form, and the two methods must keep the
 * same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    internal class TimelineMoveItem : DataObjectBase<IDATimelineMoveItem, TimelineMoveItem>, IDATimelineMoveItem
    {

        #region definitions DataObjectBase

        /// <summary>
        /// Backed by a static field that stays null until assigned through any instance; the value
        /// is then seen by every TimelineMoveItem.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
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
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;

        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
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
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        public override String TableName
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

        /// <summary>
        /// Starts empty until assigned; like the binding maps, it belongs to the type rather than
        /// to an instance.
        /// </summary>
        private static String s_TableName = String.Empty;

        #endregion

        #region member
        /// <summary>
        /// First byte of the byte form; FromByte sets it through Value, while the other fields are
        /// set through ForceValue.
        /// </summary>
        protected DataPrimitif<byte> m_StructVersion = new DataPrimitif<byte>();
        [FieldDBName(false, "StructVersion", false, false, false, true, true)]
        public DataPrimitif<byte> StructVersion
        {
            get { return m_StructVersion; }
        }

        protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();
        [FieldDBName(false, "IRQIn", false, false, false, true, true)]
        public DataPrimitif<uint> IRQIn
        {
            get { return m_IRQIn; }
        }

        protected DataPrimitif<uint> m_IRQOut = new DataPrimitif<uint>();
        [FieldDBName(false, "IRQOut", false, false, false, true, true)]
        public DataPrimitif<uint> IRQOut
        {
            get { return m_IRQOut; }
        }

        /// <summary>
        /// Serialized as two bytes, written from Value whether or not it was changed.
        /// </summary>
        protected DataPrimitif<UInt16> m_Track = new DataPrimitif<UInt16>();
        [FieldDBName(false, "Track", false, false, false, true, true)]
        public DataPrimitif<UInt16> Track
        {
            get { return m_Track; }
        }

        protected DataPrimitif<uint> m_NewIRQIn = new DataPrimitif<uint>();
        [FieldDBName(false, "NewIRQIn", false, false, false, true, true)]
        public DataPrimitif<uint> NewIRQIn
        {
            get { return m_NewIRQIn; }
        }

        protected DataPrimitif<UInt16> m_NewTrack = new DataPrimitif<UInt16>();
        [FieldDBName(false, "NewTrack", false, false, false, true, true)]
        public DataPrimitif<UInt16> NewTrack
        {
            get { return m_NewTrack; }
        }

        protected DataPrimitif<string> m_GuidElem = new DataPrimitif<string>();
        [FieldDBName(false, "GuidElem", false, false, false, true, true)]
        public DataPrimitif<string> GuidElem
        {
            get { return m_GuidElem; }
        }
        #endregion

        /// <summary>
        /// Passes the type name and two zero arguments to DataObjectBase; all members are set up by
        /// their field initialisers.
        /// </summary>
        public TimelineMoveItem()
            : base("TimelineMoveItem", 0, 0)
        {
            
        }
        #region Byte methods

        /// <summary>
        /// Writes 1 + 4 + 2 + 4 + 2 = 13 bytes with no base-class prefix. Any exception is logged
        /// and the list cleared, so a failure returns an empty array.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> refReturn = new List<byte>();
            try
            {
                UInt32 _fi = 0;
                m_UnicodeFlag = new byte[1];
                // Version, IRQIn and NewIRQIn fall back to zero when not marked changed; the two
                // track values are written as they stand.
                if (m_StructVersion.WasChanged) refReturn.Add(m_StructVersion.Value); else refReturn.Add(0);
                if (m_IRQIn.WasChanged) _fi = m_IRQIn.Value; else _fi = 0;
                refReturn.AddRange(_fi.IPD_ToByteArray());
                refReturn.AddRange(m_Track.Value.IPD_ToByteArray());
                if (m_NewIRQIn.WasChanged) _fi = m_NewIRQIn.Value; else _fi = 0;
                refReturn.AddRange(_fi.IPD_ToByteArray());
                refReturn.AddRange(m_NewTrack.Value.IPD_ToByteArray());

            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                refReturn.Clear();
            }
            return refReturn.ToArray();
        }

        /// <summary>
        /// Parses from index 0; the result is then both the bytes consumed and the end index.
        /// </summary>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// Reads the 13-byte layout starting at _startCounterSource and returns the number of bytes
        /// consumed rather than the end index. Example: starting at 10 in a 23-byte array reads
        /// indices 10–22 and returns 13.
        /// </summary>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int startCounter = _startCounterSource;
            try
            {
                m_StructVersion.Value = _byteData[startCounter];
                ++startCounter;
                m_IRQIn.ForceValue = m_IRQIn.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1], _byteData[startCounter + 2], _byteData[startCounter + 3]);
                startCounter += 4;
                m_Track.ForceValue = m_Track.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1]);
                startCounter += 2;

                m_NewIRQIn.ForceValue = m_NewIRQIn.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1], _byteData[startCounter + 2], _byteData[startCounter + 3]);
                startCounter += 4;
                m_NewTrack.ForceValue = m_NewTrack.ForceValue.IPD_FromByteArray(_byteData[startCounter], _byteData[startCounter + 1]);
                startCounter += 2;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // A short buffer sends the counter to the array length, so the result becomes the
                // bytes left from the start. For start 10 in a 20-byte array this returns 10, and
                // fields parsed before the failure keep their values.
                startCounter = _byteData.Length;
            }

            return startCounter - _startCounterSource;
        }
        #endregion

    }



}
