namespace RenlaNix
{
    /// <summary>
    /// Bit-field helpers over byte arrays. Bit 0 is the least significant bit of the last byte, so
    /// the array is read as big-endian.
    /// </summary>
    public struct CManageBitmap
    {
        public static CManageBitmap ManageBitmap;

        /// <summary>
        /// Sets bit _posBit and returns false, leaving the array unchanged, when the position lies
        /// past the array. Example: with 2 bytes, _posBit 9 gives byteIndex 1 and bitIndex 1, so byte 0 is
        /// ORed with 0x02.
        /// </summary>
        public bool riseBit(int _posBit, byte[] _fieldSelector)
        {
            int byteIndex = _posBit / 8;
            int bitIndex = _posBit % 8;
            if (byteIndex < _fieldSelector.Length)
            {
                // Array indexing counts from the end, which maps byte 0 of the bit position to the
                // last array element.
                _fieldSelector[_fieldSelector.Length - byteIndex - 1] = System.Convert.ToByte((uint)_fieldSelector[_fieldSelector.Length - byteIndex - 1] | (uint)(1 << bitIndex));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same end-relative layout as riseBit. A position past the array reads as not
        /// set.
        /// </summary>
        public bool isBitRised(int _posBit, byte[] _fieldSelector)
        {
            int byteIndex = _posBit / 8;
            int bitIndex = _posBit % 8;
            if (byteIndex < _fieldSelector.Length)
            {
                return ((int)_fieldSelector[_fieldSelector.Length - byteIndex - 1] & 1 << bitIndex) != 0;
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the lowest set bit, so 0x0C gives 2. A zero input also returns 0,
        /// so it cannot be told apart from bit 0 being set.
        /// </summary>
        public byte WichBitIsRised(byte _fieldSelector)
        {
            byte bitIndex = 0;
            byte bitMask = 1;
            if ((int)_fieldSelector != 0)
            {
                // The bitIndex < 8 guard stops the loop before bitMask would shift past 0x80, where
                // Convert.ToByte would overflow.
                while ((int)bitIndex < 8 && ((int)_fieldSelector & (int)bitMask) == 0)
                {
                    ++bitIndex;
                    bitMask = System.Convert.ToByte((int)bitMask << 1);
                }
            }
            else
            {
                bitIndex = (byte)0;
            }
            return bitIndex;
        }

        static CManageBitmap()
        {
            ManageBitmap = default(CManageBitmap);
        }
    }
}
