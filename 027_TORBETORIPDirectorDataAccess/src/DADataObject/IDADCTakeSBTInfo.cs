/*
 * Pairs a take with its list of source-by-take records, and round-trips both through bytes via
 * ToByte and the two FromByte overloads.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDADCTakeSBTInfo
    {
        IDADC_Take DCTake { get; set; }
        List<IDADC_SourceByTake> SourceByTakeList { get; set; }

        byte[] ToByte();
        int FromByte(params byte[] _ByteData);
        int FromByte(int _StartCounterSource, byte[] _ByteData);
    }
}
