/*
 * A comparable asset-item summary that carries a resume status and type, and round-trips through a
 * string with Serialize and UnSerialize.
 */
#region "Using..."
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAAssetItemResume:IComparable
    {
        DAAssetItemResumeStatus AssetItemResumeStatus { get; set; }
        CIPRemoteConstants.ResumeAssetItem Type { get; set; }
        string Serialize();
        void UnSerialize(string _value);
    }
}
