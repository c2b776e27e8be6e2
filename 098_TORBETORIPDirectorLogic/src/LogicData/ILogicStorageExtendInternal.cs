/*
 * Internal extended-storage view: settable Page and Bank wrappers, a Childs list of the public
 * type that lets storages form a tree, and From filling the object from an IDAStorage.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What StorageExtend offers through this interface.
    /// </summary>
    internal interface ILogicStorageExtendInternal : ILogicStorageExtend
    {
        DataPrimitif<int> Page { get; set; }
        DataPrimitif<int> Bank { get; set; }
        List<ILogicStorageExtend> Childs { get; set; }
        void From(IDAStorage _daObject);
    }
}
