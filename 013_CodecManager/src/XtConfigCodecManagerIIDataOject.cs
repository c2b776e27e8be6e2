/*
 * Wraps one XtServerConfigInfo value behind a read-write property, set through the one-argument
 * constructor or later through the property.
 */
using RenlaNix;

namespace CodecManager
{
    public class XtConfigCodecManagerIIDataOject
    {
        #region Properties
        private IpdDataObject.XtServerConfigInfo m_XtConfigInfo;
        public IpdDataObject.XtServerConfigInfo XtConfigInfo
        {
            get { return m_XtConfigInfo; }
            set { m_XtConfigInfo = value; }
        }
        #endregion

        #region Ctor
        /// <summary>
        /// Leaves XtConfigInfo at its type's default value.
        /// </summary>
        public XtConfigCodecManagerIIDataOject()
        {

        }

        public XtConfigCodecManagerIIDataOject(IpdDataObject.XtServerConfigInfo _XtConfigInfo)
        {
            m_XtConfigInfo = _XtConfigInfo;
        }
        #endregion
    }
}
