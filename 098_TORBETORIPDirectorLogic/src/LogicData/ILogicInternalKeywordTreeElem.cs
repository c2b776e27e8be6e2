/*
 * Describes a keyword tree node by its own ID, parent ID, tree ID and keyword ID. Keyword is the
 * only settable member; the rest are get-only wrappers, alongside From, To and Clone.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What KeywordTreeElem offers through this interface.
    /// </summary>
    internal interface ILogicInternalKeywordTreeElem : ILogicKeywordTreeElem
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<int> ParentID { get; }
        DataPrimitif<int> KeywordTreeID { get; }
        DataPrimitif<int> KWID { get; }
        ILogicKeyword Keyword { get; set; }
        DataPrimitif<bool> IsSelected { get; }
        Object Clone();
        void From(IDAKeywordTreeElem _obj);
        IDAKeywordTreeElem To();
    }
}
