/*
 * Describes one source-by-take row. It holds the take it belongs to, the source both as a numeric
 * ID and as a string SourceLouthID, a retry counter with the time of the last retry, and four
 * status enums stored as bytes through DataEnum.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_SourceByTake : IDADataObjectBase<IDADC_SourceByTake>
    {
        DataPrimitif<int> ID
        {
            get;
        }
        DataPrimitif<int> TakeID
        {
            get;
        }

        DataPrimitif<string> SourceLouthID
        {
            get;
        }

        /// <summary>
        /// RetryCounter is a byte, so it spans 0 to 255.
        /// </summary>
        DataPrimitif<byte> RetryCounter
        {     
            get;
        }

        DataPrimitif<DateTime>  LastRetry
        {
            get;
        }

        DataPrimitif<int> SourceID
        {
            get;
        }

        DataEnum<DADCSourceByTakeStatus, byte> LogicXTStatus
        {
            get;
        }

        DataEnum<DADCSourceByTakeStatus, byte> LogicStreamStatus
        {
            get;
        }

        DataEnum<DADCSourceByTakeIngestStatus, byte> IngestXTStatus
        {
            get;
        }

        DataEnum<DADCSourceByTakeIngestStatus, byte> IngestStreamStatus
        {
            get;
        }
    }
}
