/*
 * One zoom level, made of a ZoomInterval TimeCode and a GradInterval TimeCode, and cloneable.
 */
using NeoCSharp = System;
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData {
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


using System;

using NeoCSharp = System;

    internal interface ILogicTleZoomLevel : NeoCSharp.ICloneable {
        TimeCode GradInterval { get; set; }
        TimeCode ZoomInterval { get; set; }
    }
}
