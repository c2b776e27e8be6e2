/*
 * Bundles what an export thread needs, a PK number and a destination file path; the constructor
 * sets both, and both stay writable afterwards.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicTimeline
{
    internal class DataExportThreadParam : ILogicDataExportThreadParam
    {
        public DataExportThreadParam(int _PK, string _DestinationFile)
        {
            PK = _PK;
            DestinationFile = _DestinationFile;
        }

        // Properties
        public string DestinationFile
        {
            get;
            set;
        }

        public int PK
        {
            get;
            set;
        }
    }
}
