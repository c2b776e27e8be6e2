/*
 * Internal roll group view: a byte ID, a name and a list of public player interfaces, all
 * get-only, filled through From from an IDARollGroup.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What RollGroup offers through this interface.
    /// </summary>
    internal interface ILogicRollGroupInternal : ILogicRollGroup
    {
        void From(IDARollGroup _obj);
        byte ID { get; }
        string Name { get; }
        IList<ILogicPlayerItem> Players { get; }
    }
}
