/*
 * Holds a zoom-in point and a level count, and returns the current zoom interval and, through out
 * parameters, the zoom in and out points.
 */
using NeoCSharp = System;
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData {
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


using System;

using NeoCSharp = System;

    internal interface ILogicTleZoom : NeoCSharp.ICloneable {
        TimeCode GetCurrentZoomInterval();
        void GetZoomPoints(out TimeCode _in, out TimeCode _out);
        int ZoomCount { get; }
        TimeCode ZoomInPoint { get; set; }
    }
}
