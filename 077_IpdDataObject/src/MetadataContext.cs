/*
 * Holds the in and out time codes of a metadata context as two replaceable DataObject wrappers of
 * TimeCodeGlobalInfo.
 */
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    public class MetadataContext
	{
		#region members

        /// <summary>
        /// Both wrappers are created with the instance, so the getters return null only after a
        /// setter assigns null.
        /// </summary>
        private DataObject<TimeCodeGlobalInfo> m_TcIn = new DataObject<TimeCodeGlobalInfo>();
        private DataObject<TimeCodeGlobalInfo> m_TcOut = new DataObject<TimeCodeGlobalInfo>();

        #endregion

        #region properties

        public DataObject<TimeCodeGlobalInfo> TcIn
        {
            get { return m_TcIn; }
            set { m_TcIn = value; }
        }

        public DataObject<TimeCodeGlobalInfo> TcOut
        {
            get { return m_TcOut; }
            set { m_TcOut = value; }
        }
        #endregion
    }
}
