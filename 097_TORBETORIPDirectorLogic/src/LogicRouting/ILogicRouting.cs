using System;

namespace TORBETOR.IPDirector.Logic.LogicRouting
{
    /// <summary>
    /// The IPDP routing service that IpdpStatic starts (LogicFactory.CreateILogicRouting) when the
    /// workgroup routes through it, and disposes when it stops.
    /// </summary>
    public interface ILogicRouting : IDisposable
    {
    }
}
