/*
 * Holds three raw values for a machine: an unsigned ID and two byte masks.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class RcGetMachineParameters : IDARcGetMachineParameters
    {
        private uint m_PasserelleMachineID;
        /// <summary>
        /// The masks are bytes, so each holds 8 bits. This class stores them as given and does not
        /// read individual bits.
        /// </summary>
        private byte m_MaskPlay;
        private byte m_MaskRec;

        public uint PasserelleMachineID
        {
            get
            {
                return m_PasserelleMachineID;
            }
            set
            {
                m_PasserelleMachineID = value;
            }
        }

        public byte MaskPlay
        {
            get
            {
                return m_MaskPlay;
            }
            set
            {
                m_MaskPlay = value;
            }
        }

        public byte MaskRec
        {
            get
            {
                return m_MaskRec;
            }
            set
            {
                m_MaskRec = value;
            }
        }
    }
}
