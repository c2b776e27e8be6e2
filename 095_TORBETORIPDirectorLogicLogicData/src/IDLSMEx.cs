/*
 * Extends the LSM identifier with an unsigned serial number that is converted, cloned, compared
 * and printed along with the inherited id and camera. ToIDA and Clone hide the base versions with
 * new, so the version that runs depends on the static type of the reference.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class IDLSMEx : IDLSM, ILogicInternalIDLSMEx
    {
        #region Attributes

        public DataPrimitif<uint> LsmSerialNum { get; private set; }

        #endregion

        #region Constructor

        public IDLSMEx()
            : base()
        {
            LsmSerialNum = new DataPrimitif<uint>();
        }

        /// <summary>
        /// The base constructor copies the id and camera. The serial wrapper is created first so it
        /// exists for a null source, then replaced by what CopyFrom returns from a new wrapper
        /// filled from the source.
        /// </summary>
        public IDLSMEx(IDAIDLSMEx _source)
            : base (_source)
        {
            LsmSerialNum = new DataPrimitif<uint>();

            if (_source != null)
            {
                LsmSerialNum = new DataPrimitif<uint>().CopyFrom(_source.LsmSerialNum);
            }            
        }

        #endregion

        #region ILogicIDLSM Members

        /// <summary>
        /// Convert the datas to the corresponding IDAXXX
        /// </summary>
        public new IDAIDLSMEx ToIDA()
        {
            // Copies all three values. A call through a reference typed as IDLSM reaches the base
            // ToIDA instead, which carries no serial.
            IDAIDLSMEx idlsm = null;
            try
            {
                idlsm = DataAccess.DAFactory.Instance.CreateIDAIDLSMEx("ToIDA");
                idlsm.LsmSerialNum.CopyFrom(LsmSerialNum);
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

        #region IEquatable<ILogicIDLSMEx> Members

        /// <summary>
        /// Serial numbers are compared first, and the inherited id and camera check runs only when
        /// they match.
        /// </summary>
        public bool Equals(ILogicIDLSMEx other)
        {
            bool equal = LsmSerialNum.Equals(other.LsmSerialNum);
            if (equal)
            {
                equal = base.Equals(other);
            }
            return equal;
        }

        /// <summary>
        /// Any object that is not an ILogicIDLSMEx gives -1, even a plain ILogicIDLSM. Serials
        /// decide first, and only equal serials fall back to LsmID then Camera.
        /// </summary>
        public override int CompareTo(object obj)
        {
            int res;
            ILogicIDLSMEx other = obj as ILogicIDLSMEx;
            if (other == null)
            {
                res = -1;
            }
            else
            {
                res = LsmSerialNum.CompareTo(other.LsmSerialNum);
                if (res == 0)
                {
                    res = base.CompareTo(other);
                }
            }

            return res;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clone the object
        /// </summary>
        public new object Clone()
        {
            // Like ToIDA, this hides the base Clone, so a call through an IDLSM-typed reference
            // builds a clone without the serial.
            ILogicIDLSMEx idlsm = LogicFactory.Instance.CreateILogicIDLSMEx("Clone");
            try
            {
                idlsm.LsmSerialNum.CopyFrom(LsmSerialNum);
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

        /// <summary>
        /// The output is serial, a dot, the id padded to at least three digits, a slash and the
        /// camera. An id of 7 prints as 007, while 1234 stays 1234.
        /// </summary>
        public override string ToString()
        {
            return LsmSerialNum.ToString() + "." + LsmID.Value.ToString("000") + "/" + Camera;
        }
    }
}
