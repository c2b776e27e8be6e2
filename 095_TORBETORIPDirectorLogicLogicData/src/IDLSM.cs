/*
 * Pairs a char camera value with a short LSM id, each wrapped in a DataPrimitif, and converts the
 * pair to and from the data-access IDAIDLSM form. Equality and ordering look at the id first and
 * the camera second. IDLSMEx extends both with a serial number.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class IDLSM : ILogicInternalIDLSM
    {
        public DataPrimitif<char> Camera { get; private set; }

        public DataPrimitif<short> LsmID { get; private set; }

        /// <summary>
        /// Both wrappers are created here so the copy constructor, ToIDA and Clone can call
        /// CopyFrom on them.
        /// </summary>
        public IDLSM()
        {
            Camera = new DataPrimitif<char>();
            LsmID = new DataPrimitif<short>();
        }

        /// <summary>
        /// A null source leaves both wrappers as freshly constructed.
        /// </summary>
        public IDLSM(IDAIDLSM _source)
            : this()
        {
            if (_source != null)
            {
                Camera.CopyFrom(_source.Camera);
                LsmID.CopyFrom(_source.LsmID);
            }
        }

        protected string m_LogType = "LogicData";

        #region ILogicIDLSM Members

        /// <summary>
        /// Convert the datas to the corresponding IDAXXX
        /// </summary>
        public IDAIDLSM ToIDA()
        {
            // Stays null if the factory throws. If a copy throws, the exception is logged and the
            // partly filled object is returned.
            IDAIDLSM idlsm = null;
            try
            {
                idlsm = DataAccess.DAFactory.Instance.CreateIDAIDLSM("ToIDA");
                idlsm.Camera.CopyFrom(Camera);
                idlsm.LsmID.CopyFrom(LsmID);
            }
            catch (System.Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return idlsm;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clone the object
        /// </summary>
        public object Clone()
        {
            // The clone's type is whatever LogicFactory creates, and it is then filled with copies
            // of both values. The factory call sits outside the try, so its failures propagate.
            ILogicIDLSM idlsm = LogicFactory.Instance.CreateILogicIDLSM("Clone");
            try
            {
                idlsm.LsmID.CopyFrom(LsmID);
                idlsm.Camera.CopyFrom(Camera);
            }
            catch (System.Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return idlsm;
        }

        #endregion

        #region IEquatable<ILogicIDLSM> Members

        public bool Equals(ILogicIDLSM other)
        {
            return (LsmID.Equals(other.LsmID) &&
                   (Camera.Equals(other.Camera)));
        }

        /// <summary>
        /// Virtual so IDLSMEx can put its serial number ahead of this order. Null or any
        /// non-ILogicIDLSM gives -1. Otherwise LsmID decides, and Camera is compared only when the
        /// ids tie (for example 3 and 3).
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            int res;
            ILogicIDLSM other = obj as ILogicIDLSM;
            if (other == null)
            {
                res = -1;
            }
            else
            {
                res = LsmID.CompareTo(other.LsmID);
                if (res == 0)
                {
                    res = Camera.CompareTo(other.Camera);
                }
            }

            return res;
        }

        #endregion
    }
}
