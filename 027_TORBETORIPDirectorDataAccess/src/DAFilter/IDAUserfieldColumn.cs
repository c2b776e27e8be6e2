/*
 * Extends IDAColumn with a read-only UFDefinition, plus cloning and disposal.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAUserfieldColumn : IDAColumn, ICloneable, IDisposable
    {
        IDAUFProfileDefinition UFDefinition { get; }
    }
}
