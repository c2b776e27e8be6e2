/*
 * Describes one target slot of a settings record: the owning settings ID, a byte index, and the
 * target and directory IDs it maps to.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_Target : IDADataObjectBase<IDADC_Target>
    {
        DataPrimitif<int> DCSettingsID
        {
            get;
        }

        DataPrimitif<byte> Index
        {
            get;
        }

        DataPrimitif<int> TargetID
        {
            get;
        }

        DataPrimitif<int> DirectoryID
        {
            get;
        }
    }
}
