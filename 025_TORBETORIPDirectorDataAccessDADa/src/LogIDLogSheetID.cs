/*
 * Pairs a log ID with a logsheet ID through explicit backing fields and public setters. Both
 * values start at 0.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class LogIDLogSheetID : IDALogIDLogSheetID
    {
        private int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        private int m_LogSheetID;

        public int LogSheetID
        {
            get { return m_LogSheetID; }
            set { m_LogSheetID = value; }
        }
    }
}
