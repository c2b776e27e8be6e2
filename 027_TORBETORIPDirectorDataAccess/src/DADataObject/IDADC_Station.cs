/*
 * Describes a station record keyed by both an integer ID and a Guid StationID. It holds the
 * production and settings IDs it refers to and a default timecode track.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_Station : IDADataObjectBase<IDADC_Station>
    {
        DataPrimitif<int> ID
        {
            get;
        }

        DataPrimitif<Guid> StationID
        {
            get;            
        }

        DataPrimitif<int> DCProductionID
        {
            get;
        }

        DataPrimitif<int> DCSettingsID
        {
            get;
        }

        DataObject<TimeCode> DefaultTCTrack
        {
            get;
        }

    }
}
