using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Drawing;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One item of a toolbar. It belongs to a toolbar through ToolBarID and to a layout through
    /// LayoutID. The icon is kept as a System.Drawing Image inside a wrapper object.
    /// </summary>
    interface IDAToolBarItem : IDADataObjectBase<IDAToolBarItem> , ICloneable, IComparable, IEquatable<IDAToolBarItem>, IComparable<IDAToolBarItem>
    {
        /// <summary>
        /// ToolBarItem ID of current toolbaritem
        /// </summary>
        DataPrimitif<int> ID { get; }

        /// <summary>
        /// ToolBar ID of current toolbaritem
        /// </summary>
        DataPrimitif<int> ToolBarID { get; }

        /// <summary>
        /// Layout ID of current toolbaritem
        /// </summary>
        DataPrimitif<int> LayoutID { get; }

        /// <summary>
        /// ToolBarItem Name of current toolbaritem
        /// </summary>
        DataPrimitif<string> Name { get; }

        /// <summary>
        /// ToolBarItem Icon of current toolbaritem
        /// </summary>
        DataObject<ObjectWrapper<Image>> Icon { get; }

        /// <summary>
        /// ToolBarItem Message of current toolbaritem
        /// </summary>
        DataPrimitif<string> Description { get; }
    }
}
