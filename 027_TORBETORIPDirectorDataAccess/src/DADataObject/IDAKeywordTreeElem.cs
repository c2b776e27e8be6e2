/*
 * Describes one keyword tree node as a nested-set entry. It carries its tree id, parent id,
 * keyword id and the keyword object, plus a read-only IsSelected flag.
 */
using System;
using System.ComponentModel;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordTreeElem : IDANestedSet<IDAKeywordTreeElem>
    {
        DataPrimitif<bool> IsSelected { get; }
        DataObject<IDAKeyword> Keyword { get; }
        DataPrimitif<Int32> KeywordTreeID { get; }
        DataPrimitif<Int32> KWID { get; }
        DataPrimitif<Int32> ParentID { get; }
    }
}
