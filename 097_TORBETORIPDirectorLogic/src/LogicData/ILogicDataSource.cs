/*
 * Describes a source as a set of get-only wrapped values plus a replaceable list of
 * ILogicSourceItem entries. Cloning comes from ICloneable, so Clone returns object and callers
 * cast the copy back to ILogicDataSource.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDataSource : ICloneable
    {
        #region properties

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

        List<ILogicSourceItem> SourceItems { get; set; }

        #endregion
    }
}
