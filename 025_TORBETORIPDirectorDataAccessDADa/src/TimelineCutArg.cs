using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Cut from timeline.
    /// </summary>
    [Serializable]
    internal class TimelineCutArg : TimelineArgBase, IDATimelineCutArg
    {
        #region Private attributes
        /// <summary>
        /// Point IRQ In to cut.
        /// </summary>
        protected DataPrimitif<UInt32> m_PointIRQIn = new DataPrimitif<UInt32>();
        #endregion Private attributes

        #region Public attributes
        /// <summary>
        /// Point IRQ In to cut.
        /// </summary>
        [FieldDBName(isKey = false, dbName="PointIRQIn", isEditable = true, isNullable = false, isPkIdentity = false, isReadOnly = false)]
        public DataPrimitif<UInt32> PointIRQIn { get { return m_PointIRQIn; } }
        #endregion Public attributes

        #region Contructor
        /// <summary>
        /// Constructor has to be without parameter to be erasable.
        /// </summary>
        public TimelineCutArg()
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
    
            // Base fields come first, then the four-byte cut point.
            List<byte> l_ReturnedValue = new List<byte>(base.ToByte());
            try
            {
                m_UnicodeFlag = new byte[] { 0x00 };
                if (m_PointIRQIn.WasChanged)
                {
                    l_PointIRQIn = m_PointIRQIn.Value;
                }
                else
                {
                    // An unset cut point is sent as zero.
                    l_PointIRQIn = 0;
                }
                l_ReturnedValue.AddRange(l_PointIRQIn.IPD_ToByteArray());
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
            // The base reader runs outside the try, so anything it throws is not caught here.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            Int32 l_Counter = _startCounterSource;
            try
            {
                // Four bytes, same byte order as IPD_ToByteArray.
                m_PointIRQIn.ForceValue = m_PointIRQIn.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1], _byteData[l_Counter + 2], _byteData[l_Counter + 3]); l_Counter += 4;
            }
            catch (Exception l_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exception);
                // A short buffer moves the counter to the end of the data so later readers stop.
                l_Counter = _byteData.Length;
            }
            return l_Counter;
        }
        #endregion Internal method
    }
}
