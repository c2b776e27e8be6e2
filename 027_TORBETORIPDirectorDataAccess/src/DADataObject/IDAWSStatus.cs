/*
 * Describes a read-only status snapshot of a machine: routing number, mode, CPU and memory
 * figures, a validity timestamp and its network identity. Each value is wrapped in DataPrimitif or
 * DataEnum, and the interface also supports cloning, comparison and equality with other status
 * objects.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSStatus: IDADataObjectBase<IDAWSStatus>, ICloneable, IComparable, IEquatable<IDAWSStatus>, IComparable<IDAWSStatus>
    {
        //Infos sur le wsstatus
        DataPrimitif<Int32> ID { get; }
        DataPrimitif<Int32> RoutageNum { get; }
        /// <summary>
        /// Mode pairs the IPWSState enum with Byte storage through DataEnum.
        /// </summary>
        DataEnum<CIPRemoteConstants.IPWSState, Byte> Mode { get; }
        DataPrimitif<Boolean> AutoCompleteIndexerRunning { get; }
        DataPrimitif<Int32> AVGCpu { get; }
        DataPrimitif<Int32> CurCpu { get; }
        DataPrimitif<Int32> AVGFreeMemory { get; }
        DataPrimitif<Int32> CurFreeMemory { get; }
        DataPrimitif<Int32> TotalMemory { get; }
        /// <summary>
        /// LastMajValidity is the one timestamp here; the CPU and memory values next to it come in
        /// average and current pairs.
        /// </summary>
        DataPrimitif<DateTime> LastMajValidity { get; }
        DataPrimitif<String> IPAddress { get; }
        DataPrimitif<String> MachineName { get; }
        DataPrimitif<Int32> OperationCounter { get; }
        DataPrimitif<Int32> LastPerfIndice { get; }
        DataPrimitif<Int32> NBValidProxy { get; }
    }
}
