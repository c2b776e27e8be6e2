/*
 * Holds the two values handed to a timeline export thread: an integer PK and a destination file
 * path. Fill them through the two-argument constructor, or use the empty one, where PK starts at 0
 * and DestinationFile at null, and set the properties afterwards.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region Class Param Thread
    class DataTimelineExportThreadParam : ILogicDataTimelineExportThreadParam
    {
        int m_PK = 0;
        public int PK
        {
            get { return m_PK; }
            set { m_PK = value; }
        }
        string m_DestinationFile;
        public string DestinationFile
        {
            get { return m_DestinationFile; }
            set { m_DestinationFile = value; }
        }
        public DataTimelineExportThreadParam()
        {
        }

        public DataTimelineExportThreadParam( int _PK, string _DestinationFile)
        {
            PK              = _PK;
            DestinationFile = _DestinationFile;
        }
    }
    #endregion
}
