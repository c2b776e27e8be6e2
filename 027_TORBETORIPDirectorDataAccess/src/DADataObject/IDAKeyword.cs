/*
 * Describes a read-only keyword record with a byte-backed type enum and string fields, which saves
 * itself within a transaction supplied by the caller.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeyword : IDADataObjectBase<IDAKeyword>
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<int> KWID { get; }
        DataEnum<CIPRemoteConstants.KeywordType, byte> Type { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<string> Value { get; }
        DataPrimitif<string> ThirdPartyID { get; }
        DataPrimitif<Guid> Guid { get; }
        /// <summary>
        /// Save requires an IDADBTransaction, so the write becomes part of whatever transaction the
        /// caller opened.
        /// </summary>
        ReturnCode Save(IDADBTransaction _dbTransaction);
    }
}
