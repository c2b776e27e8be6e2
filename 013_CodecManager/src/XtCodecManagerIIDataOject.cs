/*
 * Wraps one Clip reference behind a read-write property. The default constructor leaves it null,
 * and the other stores the given reference without copying the object.
 */
using RenlaNix;

namespace CodecManager
{
    public class XtCodecManagerIIDataOject
    {
        #region Properties
        private IpdDataObject.Clip m_Clip;
        public IpdDataObject.Clip Clip
        {
            get { return m_Clip; }
            set { m_Clip = value; }
        }
        #endregion

        #region Ctor
        public XtCodecManagerIIDataOject()
        {
            m_Clip = null;
        }

        public XtCodecManagerIIDataOject(IpdDataObject.Clip _Clip)
        {
            m_Clip = _Clip;
        }
        #endregion
    }
}
