/*
 * Holds an ID and a name, with an optional camera character. The constructor fixes all three
 * values.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class IDName : IDAIDName
    {
        private int m_id;

        public int ID
        {
            get { return m_id; }
        }

        private string m_name;

        public string Name
        {
            get { return m_name; }
        }

        private char m_cam;

        public char Cam
        {
            get { return m_cam; }
        }

        /// <summary>
        /// When no camera is passed, Cam becomes a space character; for example, new IDName(5, "A")
        /// gives Cam == ' '.
        /// </summary>
        public IDName(int _id, string _name)
        {
            this.m_id = _id;
            this.m_name = _name;
            this.m_cam = ' ';
        }

        public IDName(int _id, string _name, char _cam)
        {
            this.m_id = _id;
            this.m_name = _name;
            this.m_cam = _cam;
        }
    }
}
