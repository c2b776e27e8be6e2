/*
 * Contracts for mapping one ID to a list of sub-items, each holding an ID and a Guid, and for a
 * manager that fills that map for a given BinElemType and answers lookups by ID.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicSubIDItemPrivateItem
    {
        System.Int32 ID { get; }
        System.Guid Guid { get; }
    }

    internal interface ILogicSubIDItem
    {
        System.Int32 ID { get; }
        List<ILogicSubIDItemPrivateItem> ListSubItem { get; }
    }
    internal interface ILogicSubIDManagement
    {
        void InitList(List<int> _listID, CIPRemoteConstants.BinElemType _Type);
        List<int> GetSubID(System.Int32 _id);
        List<System.Guid> GetSubGuid(System.Int32 _id, System.Guid _elementGuid);
    }
}
