/*
 * Input for the V1 profile export, holding the target file name and a list of metadata profiles;
 * same shape as V2.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicMetaData
{
    internal interface ILogicExportV1Params: ILogicActionParamsBase
    {
        string FileName { get; set; }
        List<ILogicMetaDataProfile> Profiles { get; set; }
    }
}
