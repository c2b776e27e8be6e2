using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Tree of keyword tree elements.
    /// </summary>
    internal interface IDAKeywordTreeElemTree : IDANestedSetTree<IDAKeywordTreeElem>
    {
    }
}
