/*
 * Describes a clip summary for transfer. Clip identifiers, names and video format are read-only,
 * alongside a parallel set of virtual camera fields. The object round-trips through bytes: ToByte
 * writes it, and the FromByte overloads read from a whole buffer or from a given start counter,
 * each returning an int.
 */
using System.Data.EntityClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAClipSummaryTrsfrt
    {
        CIPRemoteConstants.OperationAskedFrom OperationAskedFrom { get; set; }

        /// <summary>
        /// Nullable, so a summary can exist without a source item.
        /// </summary>
        int? ClipSourceItemID { get; set; }

        DataPrimitif<string> Camera { get; }
        DataPrimitif<string> ClipName { get; }
        DataPrimitif<string> DisplayLsmKey { get; }

        DataPrimitif<int> IPClipID { get; }

        DataPrimitif<string> LouthID { get; }
        DataPrimitif<short> LsmID { get; }
        DataPrimitif<uint> LsmSerialNum { get; }

        DataPrimitif<string> SourceLouthID { get; }
        DataPrimitif<string> SourceName { get; }
        DataPrimitif<string> VarID { get; }

        DataPrimitif<byte> VideoFormat { get; }

        DataPrimitif<string> VirtualCamera { get; }

        DataPrimitif<string> VirtualDisplayLsmKey { get; }
        DataPrimitif<short> VirtualLsmID { get; }
        /// <summary>
        /// The Virtual fields mirror Camera, DisplayLsmKey, LsmID and LsmSerialNum with the same
        /// value types.
        /// </summary>
        DataPrimitif<uint> VirtualLsmSerialNum { get; }

        byte[] ToByte();
        int FromByte(params byte[] _ByteData);
        int FromByte(int _StartCounterSource, byte[] _ByteData);
    }
}
