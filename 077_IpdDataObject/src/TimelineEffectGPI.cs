/*
 * Holds one GPI tag record: track mask, IRQ in, offset, type and a parameter buffer.
 * TimelineEffectArg writes and reads these fields in that order.
 */
using System;


namespace IpdDataObject
{
    public  class TimelineEffectGPI
    {
        public  ushort          TimeLineTracks
        {
            get { return m_TimeLineTracks; }
            set { m_TimeLineTracks = value; }
        }

        public uint IrqIN
        {
            get { return m_IrqIN; }
            set { m_IrqIN = value; }
        }

        public uint             Offset
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }

        public byte             Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public byte[]           Param
        {
            get { return m_Param; }
            set { m_Param = value; }
        }

        private ushort m_TimeLineTracks;
        private uint m_IrqIN;
        private uint m_Offset;
        private byte m_Type;
        /// <summary>
        /// Param starts as TAG_MAX_PARAM_SIZE zero bytes and is filled in place on read. The setter
        /// accepts any length, and that whole array is then written out.
        /// </summary>
        private byte[] m_Param = new byte[TimelineTag.TAG_MAX_PARAM_SIZE];
    }
}
