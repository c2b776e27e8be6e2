/*
 * Holds two time-code objects, TcIn and TcOut. Each is created empty when the object is built, can
 * be replaced through its setter, and is exposed through the IDAMetadataContext contract.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Forms;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class MetadataContext : IDAMetadataContext
    {
        private DataObject<TimeCodeGlobalInfo> m_TcIn = new DataObject<TimeCodeGlobalInfo>();
        public DataObject<TimeCodeGlobalInfo> TcIn 
        {
            get { return m_TcIn; }
            set { m_TcIn = value; }
        }
            
        private DataObject<TimeCodeGlobalInfo> m_TcOut = new DataObject<TimeCodeGlobalInfo>();
        public DataObject<TimeCodeGlobalInfo> TcOut 
        {
            get { return m_TcOut; }
            set { m_TcOut = value; }
        }
    }
}
