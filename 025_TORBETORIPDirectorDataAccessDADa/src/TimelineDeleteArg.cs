using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Delete timeline.
    /// </summary>
    [Serializable]
    internal class TimelineDeleteArg : TimelineArgBase, IDATimelineDeleteArg
    {
        #region Private attributes
        /// <summary>
        /// Point IRQ In to delete.
        /// </summary>
        protected DataPrimitif<UInt32> m_PointIRQIn = new DataPrimitif<UInt32>();
        /// <summary>
        /// Point IRQ Out to delete.
        /// </summary>
        protected DataPrimitif<UInt32> m_PointIRQOut = new DataPrimitif<UInt32>();
        /// <summary>
        /// Editing mode option
        /// </summary>
        protected DataPrimitif<byte> m_DeleteMode = new DataPrimitif<byte>();
        #endregion Private attributes

        #region Public attributes
        /// <summary>
        /// Point IRQ In to delete.
        /// </summary>
        [FieldDBName(isKey = false, dbName="PointIRQIn", isEditable = true, isNullable = false, isPkIdentity = false, isReadOnly = false)]
        public DataPrimitif<UInt32> PointIRQIn { get { return m_PointIRQIn; } }
        /// <summary>
        /// Point IRQ Out to delete.
        /// </summary>
        [FieldDBName(isKey = false, dbName="PointIRQOut", isEditable = true, isNullable = false, isPkIdentity = false, isReadOnly = false)]
        public DataPrimitif<UInt32> PointIRQOut { get { return m_PointIRQOut; } }
        /// <summary>
        /// Editing mode option
        /// </summary>
        [FieldDBName(isKey = false, dbName="DeleteMode", isEditable = false, isNullable = false, isPkIdentity = false, isReadOnly = false)]
        public DataPrimitif<byte> DeleteMode { get { return m_DeleteMode; } }
        #endregion Public attributes

        #region Contructor
        /// <summary>
        /// Constructor has to be without parameter to be erasable.
        /// </summary>
        public TimelineDeleteArg()
            : base()
        { }
        #endregion Contructor

        #region Internal method
        /// <summary>
        /// Return byte array of attributes.
        /// </summary>
        /// <returns>Attributes in byte</returns>
        public override byte[] ToByte()
        {
             // Attribute initialisation byte to byte
            UInt32 l_PointIRQIn = 0;
            UInt32 l_PointIRQOut = 0;
            byte l_Byte;
    
            // Base fields first, then In (4 bytes), Out (4 bytes), mode (1 byte): nine bytes after
            // the base.
            List<byte> l_ReturnedValue = new List<byte>(base.ToByte());
            try
            {
                m_UnicodeFlag = new byte[] { 0x00 };
                // Unset In or Out points are sent as zero, which the packet cannot tell apart from
                // a real zero point.
                if (m_PointIRQIn.WasChanged)
                {
                    l_PointIRQIn = m_PointIRQIn.Value;
                }
                else
                {
                    l_PointIRQIn = 0;
                }
                l_ReturnedValue.AddRange(l_PointIRQIn.IPD_ToByteArray());
                if (m_PointIRQOut.WasChanged)
                {
                    l_PointIRQOut = m_PointIRQOut.Value;
                }
                else
                {
                    l_PointIRQOut = 0;
                }
                l_ReturnedValue.AddRange(l_PointIRQOut.IPD_ToByteArray());
                if (m_DeleteMode.WasChanged)
                {
                    l_Byte = m_DeleteMode.Value;
                }
                else
                {
                    // An unset delete mode is sent as zero.
                    l_Byte = 0;
                }
                l_ReturnedValue.Add(l_Byte);
            }
            catch (Exception l_Exception)
            {
                // Failure discards the base bytes too and returns an empty array.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exception);
                l_ReturnedValue.Clear();
            }
    
            return l_ReturnedValue.ToArray();
        }
    
        /// <summary>
        ///  Load attributes of the object.
        /// </summary>
        /// <param name="_byteData">Byte source data use for initialisation of attributes.</param>
        /// <returns>Counter of the byte source data.</returns>
        public override int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        ///  Load attributes of the object.
        /// </summary>
        /// <param name="_startCounterSource">Counter in byte source data of start attribute.
        /// This parameters is incremented to next byte after the reading.</param>
        /// <param name="_byteData">Byte source data use for initialisation of attributes.</param>
        /// <returns>Counter of the byte source data.</returns>
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // The base fields are read outside the try, so anything the base reader throws reaches
            // the caller.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            Int32 l_Counter = _startCounterSource;
            try
            {
                // The read order and widths must match ToByte: In, Out, then the mode byte.
                m_PointIRQIn.ForceValue = m_PointIRQIn.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1], _byteData[l_Counter + 2], _byteData[l_Counter + 3]); l_Counter += 4;
                m_PointIRQOut.ForceValue = m_PointIRQOut.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1], _byteData[l_Counter + 2], _byteData[l_Counter + 3]); l_Counter += 4;
                m_DeleteMode.ForceValue = _byteData[l_Counter]; l_Counter++;
            }
            catch (Exception l_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exception);
                // On a short buffer the counter jumps to the end; points already read keep their
                // new values.
                l_Counter = _byteData.Length;
            }
            return l_Counter;
        }
        #endregion Internal method
    }
}
