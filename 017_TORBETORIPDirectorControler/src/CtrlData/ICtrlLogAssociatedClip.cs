/*
 * Internal link between a log and a clip, holding log and asset IDs and the asset and source
 * names.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlLogAssociatedClip
    {
        int LogID { get; set; }
        int AssetID { get; set; }
        String AssetName { get; set; }
        String SourceName { get; set; }
    }
}
