/*
 * Configuration section that lists the applications to start as services, exposed through a
 * read-only property.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    interface ILogicStartServicesConfig : ILogicConfig
    {
        List<LogicApplicationList> ServiceToStart { get; }
    }
}
