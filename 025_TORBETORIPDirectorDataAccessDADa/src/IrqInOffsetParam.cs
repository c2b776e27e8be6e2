/*
 * Holds an IrqIn integer, an offset and a parameter byte array, all fixed by the constructor.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IrqInOffsetParam : IDAIrqInOffsetParam
    {
        private int m_irqIn;

        public int IrqIn
        {
            get { return m_irqIn; }
        }

        private int m_offset;

        public int Offset
        {
            get { return m_offset; }
        }

        private byte[] m_param;

        public byte[] Param
        {
            get { return m_param; }
        }

        /// <summary>
        /// Keeps a reference to the caller's array rather than a copy, so any later writes to that
        /// array show through Param.
        /// </summary>
        public IrqInOffsetParam(int _irqIn, int _offset, byte[] _param)
        {
            this.m_irqIn = _irqIn;
            this.m_offset = _offset;
            this.m_param = _param;
        }
    }
}
