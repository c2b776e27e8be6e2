/*
 * Declares a keyword tree: a named, dated and described dictionary with an id, Guid, third-party
 * id and lock owner. Its elements are held in an IDANestedSetTree of IDAKeywordTreeElem. A keyword
 * is inserted under a parent, optionally after a given previous node and with a stand-alone flag.
 * Nodes can also be moved to a new parent or removed. One Insert overload takes the new element by
 * ref.
 */
using System;
using System.Data.Entity;
using System.Xml.Schema;
using System.Xml.Serialization;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordTree : IDADataObjectBase<IDAKeywordTree>
    {
        /// <summary>
        /// These overloads differ only in whether a previous node and a bool stand-alone flag are
        /// passed.
        /// </summary>
        ReturnCode Insert(IDAKeyword _Node, IDAKeywordTreeElem _Parent);
        ReturnCode Insert(IDAKeyword _Node, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode);
        ReturnCode Insert(IDAKeyword _Node, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode, bool _standAlone );
        ReturnCode Insert(IDAKeyword _Node, IDAKeywordTreeElem _Parent, bool _standAlone);
        ReturnCode Insert(ref IDAKeywordTreeElem newKeywordTreeElem, IDAKeywordTreeElem _Parent, IDAKeywordTreeElem _PreviousNode);
        IDANestedSetTree<IDAKeywordTreeElem> KeywordTreeElems { get; }

        DataPrimitif<int> LockedBy { get; }

        ReturnCode Move(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _NewParent);
        ReturnCode Move(IDAKeywordTreeElem _Node, IDAKeywordTreeElem _NewParent, IDAKeywordTreeElem _PreviousNode);

        DataPrimitif<String> Name { get; }

        ReturnCode Remove(IDAKeywordTreeElem _KeywordTreeElem);
        /// <summary>
        /// InitTree returns nothing, unlike Insert, Move and Remove, which return ReturnCode.
        /// </summary>
        void InitTree();

        DataPrimitif<DateTime> Date { get; }
        DataPrimitif<String> Description { get; }
        DataPrimitif<String> DisplayedName { get; }
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<String> ThirdPartyID { get; }
        DataPrimitif<Guid> Guid { get; }
    }
}
