/*
 * Converts a timeline speed argument to and from a flat byte layout that follows whatever the base
 * TimelineArgBase writes or reads. ToByte appends the base bytes, then IRQIn (4 bytes), SpeedN
 * (2), SpeedD (2) and Mode (1), and writes zero for any field whose WasChanged is false. FromByte
 * first lets the base consume its part, then reads the same four fields in the same order and
 * returns the index just past them. Both methods must keep the same field order and widths, or a
 * round trip misaligns every later field.
 */
using System;
using System.Collections.Generic;


namespace IpdDataObject.Classes
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public class TimelineSpeedArg : TimelineArgBase
    {
        /// <summary>
        /// The four properties only have getters, so callers change values through the returned
        /// DataPrimitif wrappers rather than by replacing them.
        /// </summary>
        [FieldDBName(false, "IRQIn", false, false, false, false, true)]
        public DataPrimitif<uint> IRQIn
        {
            get { return m_IRQIn; }
        }

        [FieldDBName(false, "SpeedN", false, false, false, false, false)]
        public DataPrimitif<short> SpeedN
        {
            get { return m_SpeedN; }
        }

        [FieldDBName(false, "SpeedD", false, false, false, false, false)]
        public DataPrimitif<ushort> SpeedD
        {
            get { return m_SpeedD; }
        }

        [FieldDBName(false, "Mode", false, false, false, false, false)]
        public DataPrimitif<byte> Mode
        {
            get { return m_Mode; }
        }

        #region Members
        protected DataPrimitif<uint> m_IRQIn = new DataPrimitif<uint>();
        protected DataPrimitif<short> m_SpeedN = new DataPrimitif<short>();
        protected DataPrimitif<ushort> m_SpeedD = new DataPrimitif<ushort>();
        protected DataPrimitif<byte> m_Mode = new DataPrimitif<byte>();
        #endregion
        #region Constructor
        public TimelineSpeedArg() { }
        #endregion
        #region Methods
        public override byte[] ToByte()
        {
            List<byte> l_list = new List<byte>(base.ToByte());
            try
            {
                ushort l_US = 0;
                short l_S = 0;
                uint l_UI = 0;
                // Resets m_UnicodeFlag to a single cleared byte; no string field is written here,
                // so no bit is raised afterwards.
                m_UnicodeFlag = new byte[1];

                #region Add m_IRQIn

                // An unchanged field is sent as zero rather than whatever Value holds, so a new
                // argument serializes as nine zero bytes after the base part.
                if (m_IRQIn.WasChanged)
                    l_UI = m_IRQIn.Value;
                else
                    l_UI = (UInt32)0;

                l_list.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(l_UI));

                #endregion
                #region Add m_SpeedN

                if (m_SpeedN.WasChanged)
                    l_S = m_SpeedN.Value;
                else
                    l_S = 0;

                l_list.AddRange(RenlaNix.CConvert.Converter.Int16ToByteArray(l_S));

                #endregion
                #region Add m_SpeedD

                if (m_SpeedD.WasChanged)
                    l_US = m_SpeedD.Value;
                else
                    l_US = 0;

                l_list.AddRange(RenlaNix.CConvert.Converter.UInt16ToByteArray(l_US));

                #endregion
                #region Add m_Mode

                byte l_B;
                if (m_Mode.WasChanged)
                    l_B = m_Mode.Value;
                else
                    l_B = 0;

                l_list.Add(l_B);

                #endregion
            }
            catch (System.Exception e)
            {
                // On any failure the whole output is discarded, base bytes included, and an empty
                // array is returned instead of a partly written record.
                global::Log.CLog.Log.AddException(m_LogType, e);
                l_list.Clear();
            }
            return l_list.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // The base part is parsed first, and its returned index is where this class's fields
            // start; for example, if the base ends at 20, IRQIn is read from 20–23, SpeedN from
            // 24–25, SpeedD from 26–27 and Mode from 28, and 29 is returned.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            int l_Index = _StartCounterSource;
            try
            {
                #region Read m_IRQIn

                m_IRQIn.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1], _ByteData[l_Index + 2], _ByteData[l_Index + 3] });
                l_Index += 4;

                #endregion
                #region Read m_SpeedN

                m_SpeedN.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt16(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1] });
                l_Index += 2;

                #endregion
                #region Read m_SpeedD

                m_SpeedD.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt16(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1] });
                l_Index += 2;

                #endregion
                #region Read m_Mode

                m_Mode.ForceValue = _ByteData[l_Index];
                l_Index += 1;

                #endregion
            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // A buffer that is too short throws on an index read; the returned index is then
                // forced to the buffer length, and fields read before the failure keep their new
                // values.
                l_Index = _ByteData.Length;
            }
            return l_Index;
        }
        #endregion
    }
}
