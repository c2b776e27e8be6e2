using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    /// <summary>
    /// Result of an XML import: the items that were read plus the per-item errors, so a partial
    /// import can still return items.
    /// </summary>
    internal interface ILogicEdlImportReturnValue<T>
    {
        List<T> Items { get; }
        List<XMLReturnCode> Errors { get; }
    }
}
