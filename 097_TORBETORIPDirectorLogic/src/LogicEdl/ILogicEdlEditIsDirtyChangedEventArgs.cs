/*
 * Carries an edit's ID, Guid and dirty flag for eEditIsDirtyChanged.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicEdl
{
    internal interface ILogicEdlEditIsDirtyChangedEventArgs
    {
        int ID { get; }
        Guid Guid { get; }
        bool IsDirty { get; }
    }
}
