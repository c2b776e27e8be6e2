/*
 * Lists the keyword fields as get-only wrappers. From and To convert to and from the data-access
 * keyword, and Clone, a typed Equals and an object-taking CompareTo handle copying, comparison and
 * ordering.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What Keyword offers through this interface.
    /// </summary>
    internal interface ILogicInternalKeyword : ILogicKeyword
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Value { get; }
        DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.KeywordType, byte> Type { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<string> ThirdPartyID { get; }
        DataPrimitif<Guid> Guid { get; }
        /// <summary>
        /// IsSaved is a plain read-only bool, not a wrapper.
        /// </summary>
        bool IsSaved { get; }
        void From(IDAKeyword _obj);
        IDAKeyword To();
        object Clone();
        bool Equals(ILogicKeyword _other);
        int CompareTo(object obj);
    }
}
