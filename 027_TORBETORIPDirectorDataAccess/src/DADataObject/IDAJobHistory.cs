/*
 * Describes one read-only job history record: execution time, operation type, status, input and
 * output XML file strings, and a description. Operation type and status are stored as byte-backed
 * enums.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#region DAJobHistory Interface

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAJobHistory : IDADataObjectBase<IDAJobHistory>
    {
        DataPrimitif<int> ID { get; }
        DataPrimitif<DateTime> ExecutionTime { get;  }
        DataEnum<CIPRemoteConstants.operationType,byte> OperationType { get; }
        DataPrimitif<string> XmlFileIn { get; }
        DataPrimitif<string> XmlFileOut { get; }
        DataEnum<CIPRemoteConstants.JobHistoryStatus, byte> Status { get; }
        DataPrimitif<string> Description { get; }
    }
}

#endregion
