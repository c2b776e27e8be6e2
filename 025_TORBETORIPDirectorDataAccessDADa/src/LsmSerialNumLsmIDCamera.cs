/*
 * Holds a camera, an LSM ID and an LSM serial number through explicit backing fields and public
 * setters.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LsmSerialNumLsmIDCamera : IDALsmSerialNumLsmIDCamera
    {
        private char m_camera;

        public char Camera
        {
            get { return m_camera; }
            set { m_camera = value ; }
        }

        private short m_lsmID;

        public short LsmID
        {
            get { return m_lsmID; }
            set { m_lsmID = value; }
        }

        private uint m_lsmSerialNum;

        public uint LsmSerialNum
        {
            get { return m_lsmSerialNum; }
            set { m_lsmSerialNum = value; }
        }

        /// <summary>
        /// The arguments come in the order camera, LSM ID, serial number, which is the same order
        /// as LsmIDCamera with the serial number added at the end.
        /// </summary>
        public LsmSerialNumLsmIDCamera(char _camera, short _lsmID, uint _lsmSerialNum)
        {
            this.m_camera = _camera;
            this.m_lsmID = _lsmID;
            this.m_lsmSerialNum = _lsmSerialNum;
        }
    }
}
