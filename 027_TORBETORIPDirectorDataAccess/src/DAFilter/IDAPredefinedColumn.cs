/*
 * Extends IDAColumn with an IsMultiling flag and a settable DisplayNameDefinition, plus cloning
 * and disposal.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAPredefinedColumn : IDAColumn, ICloneable, IDisposable
    {
        bool IsMultiling { get; set; }
        string DisplayNameDefinition { get; set; }
    }
}
