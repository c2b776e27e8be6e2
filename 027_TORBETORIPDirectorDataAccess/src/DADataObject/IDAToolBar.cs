using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// A named toolbar. The name is unique, and Date records the last modification.
    /// </summary>
    interface IDAToolBar : IDADataObjectBase<IDAToolBar> , ICloneable, IComparable, IEquatable<IDAToolBar>, IComparable<IDAToolBar>
    {
        /// <summary>
        /// ToolBar ID of current toolbar
        /// </summary>
        DataPrimitif<int> ID { get;}

        /// <summary>
        /// ToolBar name (unique) of current toolbar
        /// </summary>
        DataPrimitif<string> Name { get; }

        /// <summary>
        /// last modification date
        /// </summary>
        DataPrimitif<DateTime> Date { get; }
    }
}
