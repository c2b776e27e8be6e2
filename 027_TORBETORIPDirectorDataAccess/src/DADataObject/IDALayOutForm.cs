/*
 * Describes one window of a saved layout: its position and size in two sets, plain and
 * Normal-prefixed, its maximized and window-state values, its ordering values, the owning layout's
 * id and its list of tags. None of its members carries a DataPrimitif column attribute, unlike the
 * layout and language records.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALayOutForm : IDADataObjectBase<IDALayOutForm>, ICloneable, IComparable, IEquatable<IDALayOutForm>, IComparable<IDALayOutForm>
    {
        DataPrimitif<Guid> DataGridGuid { get; }

        DataPrimitif<bool> HasTittleBar { get; }

        DataPrimitif<int> ID { get; }

        DataPrimitif<int> Index { get; }

        DataPrimitif<bool> IsMaximized { get; }

        DataPrimitif<int> LayOutID { get; }

        DataPrimitif<int> LocX { get; }

        DataPrimitif<int> LocY { get; }

        DataPrimitif<int> SizeH { get; }

        DataPrimitif<int> SizeW { get; }

        DataPrimitif<int> NormalLocX { get; }

        DataPrimitif<int> NormalLocY { get; }

        DataPrimitif<int> NormalSizeH { get; }

        DataPrimitif<int> NormalSizeW { get; }

        List<IDALayOutTag> Tag { get; }

        DataPrimitif<int> Type { get; }

        DataPrimitif<int> Weight { get; }

        DataPrimitif<int> WindowState { get; }
    }
}
