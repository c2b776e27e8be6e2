/*
 * Describes where a clip sits: an Lsm serial number, a page, bank and position digit, and an
 * optional camera letter. Each part is stored with an out-of-range sentinel (0 for the serial,
 * Byte.MaxValue or Char.MaxValue for the rest) and has an Is...Valid check against it. The digit
 * constructors accept each part only within its range and leave the sentinel otherwise. The Int16
 * constructors split a three-digit ID into its digits and record whether bank and camera were
 * valid. LsmID rebuilds that number, and ToString uses the flag to pick the compact or the dashed
 * form.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Location of an XT clip: logger serial number, page, bank, position and camera.
    /// Each of them has a first value indicating the 'undetermined' value.
    /// </summary>
    internal class XTClipLocation : ILogicXTClipLocation
    {
        #region Property(ies)

        
        /// <summary>
        /// 0 marks an unknown serial, but no constructor rejects it; each stores whatever is
        /// passed.
        /// </summary>
        private uint m_LsmSerialNum = 0;
        public uint LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        public bool IsLsmSerialValid
        {
            get { return (m_LsmSerialNum != 0); }
        }

        
        /// <summary>
        /// Page and Bank have no setter; Position and Camera do, and those setters apply none of
        /// the constructors' range checks.
        /// </summary>
        private byte m_Page = Byte.MaxValue;
        public byte Page
        {
            get { return m_Page; }
        }

        public bool IsPageValid
        {
            get { return (m_Page != Byte.MaxValue); }
        }

        
        private byte m_Bank = Byte.MaxValue;
        public byte Bank
        {
            get { return m_Bank; }
        }

        public bool IsBankValid
        {
            get { return (m_Bank != Byte.MaxValue); }
        }

        
        private byte m_Position = Byte.MaxValue;
        public byte Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }

        public bool IsPositionValid
        {
            get { return (m_Position != Byte.MaxValue); }
        }

        
        private char m_Camera = Char.MaxValue;
        public char Camera
        {
            get { return m_Camera; }
            set { m_Camera = value; }
        }

        public bool IsCameraValid
        {
            get { return (m_Camera != Char.MaxValue); }
        }

        
        /// <summary>
        /// Set true by the Int16 constructors only when bank and camera pass their checks; ToString
        /// reads it to choose the compact format.
        /// </summary>
        private bool m_FullLsmIDProvided = false;
        public bool IsFullLsmIDProvided
        {
            get { return m_FullLsmIDProvided; }
            set { m_FullLsmIDProvided = value; }
        }

        
        /// <summary>
        /// Packs the digits as page*100 + bank*10 + position, so page 2, bank 3, position 4 gives
        /// 234. With all three undetermined it gives 28305, so the value means something only when
        /// all three are valid.
        /// </summary>
        public Int16 LsmID
        {
            get
            {
                Int16 id = m_Page;
                id *= 10;
                id += m_Bank;
                id *= 10;
                id += m_Position;
                return id;
            }
        }

        
        private string m_VarID = String.Empty;
        public string VarID
        {
            get { return m_VarID; }
            set { m_VarID = value; }
        }

        #endregion Property(ies)


        #region Constructor

        // default ctor
        public XTClipLocation(uint _lsmSerialNum)
            : this(_lsmSerialNum, Byte.MaxValue, Byte.MaxValue, Byte.MaxValue, Char.MaxValue)
        {
        }

        public XTClipLocation(uint _lsmSerialNum, byte _page)
            : this(_lsmSerialNum, _page, Byte.MaxValue, Byte.MaxValue, Char.MaxValue)
        {
        }

        public XTClipLocation(uint _lsmSerialNum, byte _page, byte _bank)
            : this(_lsmSerialNum, _page, _bank, Byte.MaxValue, Char.MaxValue)
        {
        }

        public XTClipLocation(uint _lsmSerialNum, byte _page, byte _bank, byte _position)
            : this(_lsmSerialNum, _page, _bank, _position, Char.MaxValue)
        {
        }

        public XTClipLocation(uint _lsmSerialNum, byte _page, byte _bank, byte _position, char _camera)
        {
            m_LsmSerialNum = _lsmSerialNum;

            // A byte is never negative, so the lower bound always holds and only values above 9
            // leave the page undetermined; bank must be at least 1, so a bank of 0 stays at
            // Byte.MaxValue.
            if ((_page >= 0) && (_page <= 9))
                m_Page = _page;

            if ((_bank >= 1) && (_bank <= 9))
                m_Bank = _bank;

            if ((_position >= 0) && (_position <= 9))
                m_Position = _position;

            // Camera letters run from 'A' up to the maximum given by MulticamUtilities; anything
            // outside that range stays Char.MaxValue.
            if ((_camera >= 'A') && (_camera <= MulticamUtilities.GetCameraMaximum()))
                m_Camera = _camera;
        }

        // Shortcut ctor (computes pos, bank, page)
        public XTClipLocation(uint _lsmSerialNum, Int16 _lsmID)
            : this(_lsmSerialNum, _lsmID, Char.MaxValue)
        {
        }


        /// <summary>
        /// Splits the ID right to left with %10 and /10, so 234 gives position 4, bank 3, page 2.
        /// Digits above the hundreds are dropped, so 1234 also gives page 2. A bank digit of 0, as
        /// in 204, stops the page and camera from being set and leaves IsFullLsmIDProvided false;
        /// the position is taken without a check.
        /// </summary>
        public XTClipLocation(uint _lsmSerialNum, Int16 _lsmID, char _camera)
        {
            byte tmpBank;

            bool isException = false;

            try
            {
                m_LsmSerialNum = _lsmSerialNum;

                m_Position = (byte)(_lsmID % 10);
                _lsmID /= 10;

                tmpBank = (byte)(_lsmID % 10);
                if ((tmpBank >= 1) && (tmpBank <= 9))
                    m_Bank = tmpBank;
                else
                    isException = true;

                _lsmID /= 10;

                if (!isException)
                    m_Page = (byte)(_lsmID % 10);

                if (!isException)
                {
                    if ((_camera >= 'A') && (_camera <= MulticamUtilities.GetCameraMaximum()))
                        m_Camera = _camera;
                    else
                        isException = true;
                }
                // True only when the bank digit was 1–9 and the camera was within range.
                m_FullLsmIDProvided = !isException;
            }
            catch (Exception e)
            {
                // Exceptions are logged under "XFile", and the object keeps whatever parts were
                // set before the failure.
                InfraStaticPublic.Instance.Log.AddException("XFile", e);
            }
        }

        #endregion Constructor

        /// <summary>
        /// Uses the compact form when the full-ID flag is set, e.g. "234B/1001" for ID 234, camera
        /// B, serial 1001; otherwise it uses the dashed form "2-3-4-B/1001", in which undetermined
        /// byte parts print as 255.
        /// </summary>
        public override string ToString()
        {
            if (IsFullLsmIDProvided)
                return String.Format("{0}{1}/{2}", LsmID, Camera, LsmSerialNum);
            else
                return String.Format("{0}-{1}-{2}-{3}/{4}", Page, Bank, Position, Camera, LsmSerialNum);
        }
    }
}
