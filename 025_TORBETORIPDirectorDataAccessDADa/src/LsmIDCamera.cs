/*
 * Pairs a camera character with an Int16 LSM ID, and the pair cannot change. The constructor takes
 * the camera first.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LsmIDCamera : IDALsmIDCamera
    {
        private char m_camera;

        public char Camera
        {
            get { return m_camera; }
        }

        private short m_lsmID;

        public short LsmID
        {
            get { return m_lsmID; }
        }

        public LsmIDCamera(char _camera, short _lsmID)
        {
            this.m_camera = _camera;
            this.m_lsmID = _lsmID;
        }
    }
}
