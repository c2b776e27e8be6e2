/*
 * Pairs an asset item's Tod and User in-timecodes with the TC_PRIMARY value recorded for it.
 */
#region USING

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAPrimaryTypeForAssetitem
    {
        TimeCode TodTcIn { get; set; }
        CIPRemoteConstants.TC_PRIMARY Type { get; set; }
        TimeCode UserTcIn { get; set; }
    }
}
