using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    /// <summary>
    /// an element in our linked tree of player item , containing the player item it self as well as the references to other items
    /// </summary>
    /// <typeparam name="T">IDAPlayerItem</typeparam>
    internal class LinkedTreeElement<T> : IDALinkedTreeElement<T>
        where T : IDAGangable<T>  {

        private byte m_Mode;
        private byte m_Role;

        private static string m_LogType = "DADataObject";

        /// <summary>
        /// actual element
        /// </summary>
        public T m_Value = default(T);

        public IDALinkedTreeFillKeyElement<T> m_FillKeyParent;

        public LinkedTreeElement(byte _Mode, byte _Role, T _player, IDALinkedTreeFillKeyElement<T> _fillKey) {
            m_Value = _player;
            m_FillKeyParent = _fillKey;
            m_Mode = _Mode;
            m_Role = _Role;
        }

        public T Value {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public IDALinkedTreeFillKeyElement<T> FillKeyParent {
            get { return m_FillKeyParent; }
        }

        public byte Mode {
            get { return m_Mode; }
        }

        public byte Role {
            get { return m_Role; }
        }

        public int CompareWith(byte? _MSListPos, byte? _FillKeyType, byte? _FillKeyPos,
                               byte _role, byte _mode) {
            int retVal = 0;
            try {
                // MSListPos is compared first, then fill key type, then position, role and mode;
                // the result is positive when this element sorts after the given values.
                if (_MSListPos == FillKeyParent.GangedParent.MSListPos) {

                    retVal = FillKeyParent.FillKeyType.CompareTo(_FillKeyType);
                    if (retVal == 0) {
                        if (_FillKeyPos == FillKeyParent.FillKeyPos) {
                            retVal = m_Role.CompareTo(_role);

                            if (retVal == 0) {
                                retVal = m_Mode.CompareTo(_mode);
                            }
                        }
                        else {
                            // A null position on one side only sorts before any set position.
                            retVal = Nullable.Compare(FillKeyParent.FillKeyPos, _FillKeyPos);
                        }
                    }
                }
                else {
                    // A null MSListPos on one side only sorts before any set MSListPos.
                    retVal = Nullable.Compare(FillKeyParent.GangedParent.MSListPos, _MSListPos);
                }
            }
            catch (Exception infraException) {

                InfraStaticPublic.Instance.Log.AddException(m_LogType, infraException);

            }

            return retVal;
        }
    }
}
