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
        /// past the array. Example: with 2 bytes, _posBit 9 gives index1 1 and num 1, so byte 0 is
        /// ORed with 0x02.
        /// </summary>
        public bool riseBit(int _posBit, byte[] _fieldSelector)
        {
            int index1 = _posBit / 8;
            int num = _posBit % 8;
            if (index1 < _fieldSelector.Length)
            {
                // Array indexing counts from the end, which maps byte 0 of the bit position to the
                // last array element.
                _fieldSelector[_fieldSelector.Length - index1 - 1] = System.Convert.ToByte((uint)_fieldSelector[_fieldSelector.Length - index1 - 1] | (uint)(1 << num));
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
            int index = _posBit / 8;
            int num = _posBit % 8;
            if (index < _fieldSelector.Length)
            {
                return ((int)_fieldSelector[_fieldSelector.Length - index - 1] & 1 << num) != 0;
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the lowest set bit, so 0x0C gives 2. A zero input also returns 0,
        /// so it cannot be told apart from bit 0 being set.
        /// </summary>
        public byte WichBitIsRised(byte _fieldSelector)
        {
            byte num1 = 0;
            byte num2 = 1;
            if ((int)_fieldSelector != 0)
            {
                // The num1 < 8 guard stops the loop before num2 would shift past 0x80, where
                // Convert.ToByte would overflow.
                while ((int)num1 < 8 && ((int)_fieldSelector & (int)num2) == 0)
                {
                    ++num1;
                    num2 = System.Convert.ToByte((int)num2 << 1);
                }
            }
            else
            {
                num1 = (byte)0;
            }
            return num1;
        }

        static CManageBitmap()
        {
            ManageBitmap = default(CManageBitmap);
        }
    }
}
