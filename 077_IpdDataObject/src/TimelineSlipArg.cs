/*
 * Converts a timeline slip argument to and from bytes appended after the base TimelineArgBase
 * part: EditInPointIrq (4 bytes), a signed Offset (4) and ClipCreation (1), nine bytes in all.
 * ToByte and FromByte walk the same fields in the same order, and FromByte starts where the base
 * parse stops and returns the index just past ClipCreation.
 */
using System;
using System.Collections.Generic;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public class TimelineSlipArg : TimelineArgBase
    {
        [FieldDBName(false, "EditInPointIrq", false, false, false, false, true)]
        public DataPrimitif<uint>       EditInPointIrq
        {
            get { return m_EditInPointIrq; }
        }

        [FieldDBName(false, "Offset", false, false, false, false, true)]
        public DataPrimitif<int>        Offset
        {
            get { return m_Offset; }
        }

        [FieldDBName(true, "ClipCreation", false, false, false, true, true)]
        public DataPrimitif<bool>       ClipCreation
        {
            get { return m_ClipCreation; }
        }

        #region Members
        protected DataPrimitif<uint>    m_EditInPointIrq = new DataPrimitif<uint>();
        protected DataPrimitif<int>     m_Offset = new DataPrimitif<int>();
        protected DataPrimitif<bool>    m_ClipCreation = new DataPrimitif<bool>();
        #endregion
        #region Constructor
        public TimelineSlipArg() { }
        #endregion
        #region Methods
        public override byte[] ToByte()
        {
            List<byte> l_list = new List<byte>(base.ToByte());

            try
            {
                uint l_UI;
                int l_I;

                m_UnicodeFlag = new byte[1];

                #region Add m_EditInPointIrq
                // An unchanged EditInPointIrq or Offset is written as zero.
                if (m_EditInPointIrq.WasChanged)
                    l_UI = m_EditInPointIrq.Value;
                else
                    l_UI = (uint)0;
                l_list.AddRange(RenlaNix.CConvert.Converter.UInt32ToByteArray(l_UI));
                #endregion
                #region Add m_Offset
                if (m_Offset.WasChanged)
                    l_I = m_Offset.Value;
                else
                    l_I = 0;
                l_list.AddRange(RenlaNix.CConvert.Converter.Int32ToByteArray(l_I));
                #endregion
                #region Add m_ClipCreation
                // ClipCreation does not check WasChanged and writes its current Value:
                // Convert.ToByte maps true to 1 and false to 0.
                l_list.Add(Convert.ToByte(m_ClipCreation.Value));
                #endregion
            }
            catch (System.Exception e)
            {
                // On failure everything is discarded, base bytes included, and an empty array is
                // returned.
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
            // Example: if the base ends at index 10, EditInPointIrq is read from 10–13, Offset
            // from 14–17 and ClipCreation from 18, and 19 is returned.
            _StartCounterSource = base.FromByte(_StartCounterSource, _ByteData);
            int l_Index = _StartCounterSource;
            try
            {
                #region Read m_EditInPointIrq
                m_EditInPointIrq.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToUInt32(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1], _ByteData[l_Index + 2], _ByteData[l_Index + 3] });
                l_Index += 4;
                #endregion
                #region Read m_Offset
                m_Offset.ForceValue = RenlaNix.CConvert.Converter.ByteArrayToInt32(
                    new byte[] { _ByteData[l_Index], _ByteData[l_Index + 1], _ByteData[l_Index + 2], _ByteData[l_Index + 3] });
                l_Index += 4;
                #endregion
                #region Read m_ClipCreation
                // Convert.ToBoolean treats any nonzero byte as true, so 1, 2 and 255 all read back
                // as true.
                m_ClipCreation.ForceValue = Convert.ToBoolean(_ByteData[l_Index]);
                l_Index += 1;
                #endregion
            }
            catch (System.Exception e)
            {
                global::Log.CLog.Log.AddException(m_LogType, e);
                // On an out-of-range read the returned index jumps to the buffer end; fields read
                // before the failure keep their new values.
                l_Index = _ByteData.Length;
            }
            return l_Index;
        }
        #endregion
    }
}
