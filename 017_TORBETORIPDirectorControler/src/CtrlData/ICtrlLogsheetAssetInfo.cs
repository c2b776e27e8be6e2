/*
 * Public asset summary for a logsheet: asset ID and name, a protected-media flag, and online state
 * held as a String.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlLogsheetAssetInfo
    {
        int AssetID { get; set; }
        String AssetName { get; set; }
        String IsAssetOnline { get; set; }
        Boolean ProtectedMedia { get; set; }
    }
}
