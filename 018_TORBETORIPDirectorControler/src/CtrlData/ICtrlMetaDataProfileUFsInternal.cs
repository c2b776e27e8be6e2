/*
 * Internal contract for a profile's UFs object. ProfileID links it to its owning profile. From and
 * Duplicate fill it from a Logic source under a given controller parent profile, and To returns
 * the Logic form for a Logic parent.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMetaDataProfileUFsInternal : ICtrlMetaDataProfileUFs, ICtrlDataBaseInternal<ILogicMetaDataProfileUFs>, IEquatable<ILogicMetaDataProfileUFs>
    {
        int ProfileID
        {
            get;
            set;
        }

        void From(ILogicMetaDataProfileUFs _sourceMetaDataProfileUFs, ICtrlMetaDataProfile _parentProfile);
        ILogicMetaDataProfileUFs To(ILogicMetaDataProfile _parentProfile);
        void Duplicate(ILogicMetaDataProfileUFs _sourceMetaDataProfileUFs, ICtrlMetaDataProfile _parentProfile);
    }
}
