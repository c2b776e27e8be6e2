/*
 * Carries an edit's ID, Guid and Loaded flag, and is used by both eEditLoaded and eEditDeleted.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicEdlEditLoadedEventArgs
    {
        int ID { get; }
        Guid Guid { get; }
        bool Loaded { get; }
    }
}
