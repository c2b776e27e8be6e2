/*
 * Offers a ShowPreviewAndPrint method that takes a PrintManagedDataConfiguration, and keeps a
 * protected static log type shared by all instances.
 */
namespace IpdDataGridControl
{
    public class PrintManagedData
    {
        protected static int m_LogType = 93;
        #region attributes
        #endregion
        #region properties
        #endregion
        #region constructeurs
        public PrintManagedData()
        {
        }
        #endregion 
        #region public methods
        public void ShowPreviewAndPrint(PrintManagedDataConfiguration _Configuration)
        {

        }
        #endregion
     
    }
}
