/*
 * Holds the in and out timecodes, each wrapped in DataObject<TimeCodeGlobalInfo> and both readable
 * and settable.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAMetadataContext
    {
        DataObject<TimeCodeGlobalInfo> TcIn
        {
            get;
            set;
        }


        DataObject<TimeCodeGlobalInfo> TcOut
        {
            get;
            set;
        }
    }
}
