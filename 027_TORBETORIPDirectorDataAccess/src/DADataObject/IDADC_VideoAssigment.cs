/*
 * Describes one video input assignment under a settings record: a ushort index, the source ID, a
 * byte input type, and a flag for exporting audio with it.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_VideoAssigment : IDADataObjectBase<IDADC_VideoAssigment>
    {
        DataPrimitif<int> DCSettingsID
        {
            get;
        }
        DataPrimitif<ushort> Index
        {
            get;
        }

        DataPrimitif<int> SourceID
        {
            get;
        }

        DataPrimitif<byte> InputType
        {
            get;
        }

        DataPrimitif<bool> DoExportAudio
        {
            get;
        }
    }
}
