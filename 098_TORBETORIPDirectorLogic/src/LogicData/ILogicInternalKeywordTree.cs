/*
 * Lists a keyword tree's header fields as get-only wrappers. From and To convert to and from the
 * data-access tree, and Clone returns object. The typed Equals is picked over object.Equals when
 * the argument's static type is ILogicKeywordTree.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What KeywordTree offers through this interface.
    /// </summary>
    internal interface ILogicInternalKeywordTree : ILogicKeywordTree
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<int> LockedBy { get; }
        DataPrimitif<DateTime> Date { get; }
        DataPrimitif<string> DisplayedName { get; }
        DataPrimitif<string> ThirdPartyID { get; }
        DataPrimitif<System.Guid> Guid { get; }
        object Clone();
        bool Equals(ILogicKeywordTree other);
        void From(IDAKeywordTree _kwdTree);
        IDAKeywordTree To();
    }
}
