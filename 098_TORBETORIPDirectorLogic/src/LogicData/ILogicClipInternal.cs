/*
 * Internal clip that can be cloned and turned into a data-access IDAClip.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicClipInternal : ILogicClip, System.ICloneable
    {
        IDAClip ToIDA();
    }
}
