/*
 * Internal director's cut entry that keeps its IDADC_Cut source and converts to and from it.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDCCutInternal : ILogicDCCut, IConvertible<IDADC_Cut>
    {
        IDADC_Cut DASource { get; set; }
    }
}
