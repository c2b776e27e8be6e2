/*
 * A cloneable list of ILogicExchangeObject entries that also records the window Guid, component
 * and controller it came from.
 */
using System.Collections.Generic;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicExchangeObjects : IList<ILogicExchangeObject>, ICloneable 
    {
        Guid SourceWindow {get;set;}
        LogicDragDropManagement.LogicDragDropComponent SourceComponent {get;set;}
        ILogicDragDropProvider SourceController {get;set;}
    }
}
