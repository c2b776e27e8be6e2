/*
 * Extends ILogicAssetItemResume with the members of a resume record: a settable type from
 * CIPRemoteConstants.ResumeAssetItem and a settable status, conversion to and from
 * IDAAssetItemResume, a string form, and a CompareTo taking object. One From overload takes no
 * argument.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What AssetItemResume offers through this interface.
    /// </summary>
    internal interface ILogicAssetItemResumeInternal : ILogicAssetItemResume
    {
        CIPRemoteConstants.ResumeAssetItem Type { get; set; }
        LogicAssetItemResumeStatus AssetItemResumeStatus { get; set; }
        void From();
        void From(IDAAssetItemResume _obj);
        IDAAssetItemResume To();
        string Serialize();
        void UnSerialize(string _value);
        int CompareTo(object obj);
    }
}
