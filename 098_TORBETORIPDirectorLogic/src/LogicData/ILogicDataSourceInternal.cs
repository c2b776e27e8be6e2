/*
 * Extends ILogicDataSource with mapping to and from IDASource, cloning, and read-only fields for a
 * source. These are an ID, name and description, plus two parallel groups of ID, position and type
 * prefixed MSList and FillKey, the first with an extra MSUnsync byte.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What DataSource offers through this interface.
    /// </summary>
    internal interface ILogicDataSourceInternal : ILogicDataSource
    {
        void From(IDASource _da);
        IDASource To();
        object Clone();
        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<int> MSListID { get; }
        DataPrimitif<byte> MSListPos { get; }
        DataPrimitif<byte> MSListType { get; }
        DataPrimitif<byte> MSUnsync { get; }
        DataPrimitif<int> FillKeyID { get; }
        DataPrimitif<byte> FillKeyPos { get; }
        DataPrimitif<byte> FillKeyType { get; }
        /// <summary>
        /// SourceItems is the only settable member, so the whole list can be replaced. The other
        /// fields are reached only through their get-only wrappers.
        /// </summary>
        List<ILogicSourceItem> SourceItems { get; set; }
    }
}
