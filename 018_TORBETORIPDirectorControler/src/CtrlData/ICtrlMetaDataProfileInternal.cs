/*
 * Internal side of a controller metadata profile: it can be compared with an ILogicMetaDataProfile
 * and can be filled by Duplicate from one.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMetaDataProfileInternal : ICtrlMetaDataProfile, ICtrlDataBaseInternal<ICtrlMetaDataProfile, ILogicMetaDataProfile>, ICtrlDataBaseInternal<ILogicMetaDataProfile>, IEquatable<ILogicMetaDataProfile>
    {
        void Duplicate(ILogicMetaDataProfile _obj);
    }
}
