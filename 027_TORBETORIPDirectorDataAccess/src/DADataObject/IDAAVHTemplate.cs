/*
 * Getter-only contract for a stored template: an id, a name, byte Left and Right values, an
 * integer Gain, a user id and a VisibleChannels integer, each in a DataPrimitif wrapper.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Data.Objects.DataClasses;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAAVHTemplate : IDADataObjectBase<IDAAVHTemplate>
    {
        #region members

        DataPrimitif<Int32> ID { get; }

        DataPrimitif<String> Name { get; }

        DataPrimitif<Byte> Left { get; }

        DataPrimitif<Byte> Right { get; }

        DataPrimitif<Int32> Gain { get; }

        DataPrimitif<Int32> UserID { get; }

        DataPrimitif<Int32> VisibleChannels { get; }

        #endregion
    }
}
