/*
 * Internal column linked to a data-access IDAColumn; it converts both ways and can produce its
 * IDAColumnSaved form, and DisplayedName is write-only.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicColumnInternal : ILogicColumn, System.ICloneable, IConvertible<IDAColumn>
    {
        string DisplayedName { set; }
        IDAColumn DAColumn { get; set; }

        IDAColumnSaved GetColumnSaved();
    }
}
