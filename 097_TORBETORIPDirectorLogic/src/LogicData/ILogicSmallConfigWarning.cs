/*
 * Cloneable, equatable warning with an ID, the LogicSmallConfigTabID to go to, a title and a
 * description.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSmallConfigWarning : ICloneable, IEquatable<ILogicSmallConfigWarning>
    {
        LogicSmallConfigWarningID ID { get; set; }
        LogicSmallConfigTabID GotoTab { get; set; }
        string Title { get; set; }
        string Description { get; set; }
    }
}
