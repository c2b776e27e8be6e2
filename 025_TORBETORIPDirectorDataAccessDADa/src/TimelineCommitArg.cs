using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Information exchange with timeline.
    /// </summary>
    internal class TimelineCommitArg : TimelineArgBase, IDATimelineCommitArg
    {
        #region Private attributes
        /// <summary>
        /// Edit timeline ( 1 editor machine, 2 player machine )
        /// </summary>
        protected DataPrimitif<byte> m_EditTL = new DataPrimitif<byte>();
        /// <summary>
        /// Commit option
        /// </summary>
        protected DataPrimitif<UInt32> m_Options = new DataPrimitif<UInt32>();
        #endregion Private attributes

        #region Public attributes
        #region Options
        /// <summary>
        /// Edit timeline ( 1 editor machine, 2 player machine )
        /// </summary>
        [FieldDBName(isKey = false, dbName="EditTL")]
        public DataPrimitif<byte> EditTL { get { return m_EditTL; } }
        /// <summary>
        /// Commit option
        /// </summary>
        [FieldDBName(isKey = false, dbName="Options")]
        public DataPrimitif<UInt32> Options { get { return m_Options; } }
        #endregion Options
        #endregion Public attributes

        #region Contructor
        /// <summary>
        /// Constructor has to be without parameter to be erasable.
        /// </summary>
        public TimelineCommitArg() : base()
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
            UInt32 l_Options = 0;
    
            // The base fields come first in the packet, so this field order must match the order
            // the overload of FromByte below reads them back in.
            List<byte> l_ReturnedValue = new List<byte>(base.ToByte());
            try
            {
                // One byte, added through the implicit conversion of DataPrimitif to byte, so an
                // unset value goes out as whatever that conversion yields rather than through the
                // WasChanged check used for Options.
                l_ReturnedValue.Add(m_EditTL);
                // An unset option is sent as zero, so the server cannot tell "never set" from an
                // explicit zero.
                if (m_Options.WasChanged)
                {
                    l_Options = m_Options.Value;
                }
                else
                {
                    l_Options = 0;
                }
                // Four bytes; with EditTL this makes five bytes after the base fields.
                l_ReturnedValue.AddRange(l_Options.IPD_ToByteArray());
            }
            catch (Exception l_Exception)
            {
                // On any failure the whole packet is discarded, base fields included, and an empty
                // array is returned instead of a partial one.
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
            // The base fields are read first and the returned counter is where this class's fields
            // begin, mirroring the write order in ToByte.
            _startCounterSource = base.FromByte(_startCounterSource, _byteData);
            Int32 l_Counter = _startCounterSource;
            try
            {
                // The read order and widths must match ToByte: one byte EditTL, then four bytes
                // Options, five bytes in all.
                m_EditTL.ForceValue = _byteData[l_Counter]; l_Counter++;
                // IPD_FromByteArray must use the same byte order as IPD_ToByteArray for the value
                // to survive a round trip.
                m_Options.ForceValue = m_Options.ForceValue.IPD_FromByteArray(_byteData[l_Counter], _byteData[l_Counter + 1], _byteData[l_Counter + 2], _byteData[l_Counter + 3]); l_Counter += 4;
            }
            catch (Exception l_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, l_Exception);
                // A short buffer throws here; the counter jumps to the end of the data so a caller
                // reading further fields stops, while fields already read keep their new values.
                l_Counter = _byteData.Length;
            }
            return l_Counter;
        }
        #endregion Internal method
    }
}
