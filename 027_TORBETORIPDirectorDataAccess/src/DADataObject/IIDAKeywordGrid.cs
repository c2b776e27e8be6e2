/*
 * Declares a keyword grid with its dimensions, its tabs held in a ClonableList, and calls
 * returning tab IDs and all keywords. A second interface exposes DeleteByGrid, keyed by grid ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordGrid : IDAHierarchicalDataObject<IDAKeywordGrid>
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<DateTime> Date { get; }
        DataPrimitif<int> LockedBy { get; }
        DataPrimitif<string> ThirdParty_ID { get; }	
        /// <summary>
        /// Columns, rows and tabs are bytes, so each dimension is limited to 0–255.
        /// </summary>
        DataPrimitif<byte> NumberOfColumns { get; }
        DataPrimitif<byte> NumberOfRows { get; }
        DataPrimitif<byte> NumberOfTabs { get; }
        ClonableList<IDAKeywordGridTab> KeywordGridTabs { get; }
        DataPrimitif<string> DisplayedName { get; }
        DataPrimitif<Guid> Guid { get; }
        ReturnCodeGeneric<List<int>> GetKeywordGridTabListIds();
        ReturnCodeGeneric<List<IDAKeyword>> GetAllKeywords();
    }
    /// <summary>
    /// DeleteByGrid is kept separate from IDAKeywordGrid. It needs only a grid ID and returns an
    /// int inside ReturnCodeGeneric.
    /// </summary>
    internal interface IDAKeywordGridAccessStatic
    {
        ReturnCodeGeneric<int> DeleteByGrid(int _gridId);
    }
}
