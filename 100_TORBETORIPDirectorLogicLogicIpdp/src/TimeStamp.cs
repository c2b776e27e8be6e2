/*
 * Timecode of hour, minute, second and frame, with conversions to the infrastructure timestamp and
 * to and from a 3-byte wire form. The wire form is a total frame count at 50 frames per second,
 * written low byte first. FromByte fills this object and returns the read position after the three
 * bytes so callers can keep parsing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class TimeStamp : ILogicTimeStampPrivate
    {
        #region private property
        Byte m_Hour;
        Byte m_Minute;
        Byte m_Seconde;
        Byte m_frame;
        #endregion

        #region public property
        public Byte Hour
        {
            get { return m_Hour; }
            set { m_Hour = value; }
        }

        public Byte Minute
        {
            get { return m_Minute; }
            set { m_Minute = value; }
        }

        public Byte Seconde
        {
            get { return m_Seconde; }
            set { m_Seconde = value; }
        }

        public Byte Frame
        {
            get { return m_frame; }
            set { m_frame = value; }
        }
        #endregion

        #region constructor
        public TimeStamp()
        {}

        /// <summary>
        /// A null source leaves all four fields at zero.
        /// </summary>
        public TimeStamp(IInfraTimeStamp _infraTimeStamp):this()
        {
            if (_infraTimeStamp != null)
            {
                m_Hour = _infraTimeStamp.Hour;
                m_Minute = _infraTimeStamp.Minute;
                m_Seconde = _infraTimeStamp.Seconde;
                m_frame = _infraTimeStamp.Frame;
            }
        }
        #endregion
        
        public IInfraTimeStamp ToInfraTimeStamp()
        {
            return InfraFactoryLogic.Instance.CreateIInfraTimeStamp("toInfraTimeStamp", Hour, Minute, Seconde, Frame);
        }

        #region ILogicTimeStamp Membres

        public byte[] ToByte()
        {
            List<Byte> List = new List<byte>();

            try
            {
                // Total frames are h·180000 + m·3000 + s·50 + f. For 01:02:03:04 that is 186154 =
                // 0x02D72A, written as 0x2A, 0xD7, 0x02.
                Int32 Value = Convert.ToInt32(m_Hour) * 60 * 60 * 50 + Convert.ToInt32(m_Minute) * 60 * 50 + Convert.ToInt32(m_Seconde) * 50 + Convert.ToInt32(m_frame);
                List.Add(Convert.ToByte(Value & 0xFF));
                List.Add(Convert.ToByte((Value & 0xFF00) >> 8));
                // Bits above 24 are masked away, so any total of 16,777,216 frames or more, about
                // 93 hours, loses its high part without an error.
                List.Add(Convert.ToByte((Value & 0xFF0000) >> 16));
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("LogicIpdp", ex);
                // On failure an empty array is returned rather than a partial one.
                List.Clear();
            }
            return List.ToArray();
        }

        /// <summary>
        /// Reads from index 0, so FromByte(b0, b1, b2) decodes three loose bytes.
        /// </summary>
        public Int32 FromByte(params Byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        public Int32 FromByte(Int32 _startCounterSource, byte[] _byteData)
        {
            Int32 Value;
            Int32 StartCounterSource = _startCounterSource;

            try
            {
                // Little-endian read of three bytes at the cursor; a source with fewer than three
                // bytes left throws and ends in the catch below.
                Value = _byteData[StartCounterSource] + (_byteData[StartCounterSource + 1] << 8) + (_byteData[StartCounterSource + 2] << 16);
                // The three increments move the cursor past the three bytes just read, so the
                // return value is start + 3.
                StartCounterSource++;

                StartCounterSource++;

                StartCounterSource++;

                // Each division peels off one unit and the remainder carries to the next. 186154
                // gives hour 1, then 6154 leaves minute 2, then 154 leaves second 3 and frame 4.
                // The 24-bit maximum gives at most 93 hours, which fits in a byte.
                m_Hour = Convert.ToByte(Value / (60 * 60 * 50));
                Value -= Convert.ToInt32(m_Hour) * 60 * 60 * 50;
                m_Minute = Convert.ToByte(Value / (60 * 50));
                Value -= Convert.ToInt32(m_Minute) * 60 * 50;
                m_Seconde = Convert.ToByte(Value / 50);
                Value -= Convert.ToInt32(m_Seconde) * 50;
                m_frame = Convert.ToByte(Value);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("LogicIpdp", ex);
                // On failure the cursor is moved to the end of the buffer so a caller's parse loop
                // stops.
                StartCounterSource = _byteData.Length;
            }

            return StartCounterSource;
        }
        #endregion
    }
}
