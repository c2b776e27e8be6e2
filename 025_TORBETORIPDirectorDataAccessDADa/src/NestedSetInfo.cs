/*
 * Holds one node entry with an ID, Left and Right integers and a byte Level. The constructor sets
 * them, and they cannot change afterwards.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class NestedSetInfo : IDANestedSetInfo
    {
        public int ID
        {
            get;
            private set;
        }

        public int Left
        {
            get;
            private set;
        }

        public int Right
        {
            get;
            private set;
        }

        public byte Level
        {
            get;
            private set;
        }

        /// <summary>
        /// The values are stored as passed, with no check relating Left to Right. Because Level is
        /// a byte, it can only span 0 to 255.
        /// </summary>
        public NestedSetInfo(int _id, int _left, int _right, byte _level)
        {
            this.ID = _id;
            this.Left = _left;
            this.Right = _right;
            this.Level = _level;
        }
    }
}
