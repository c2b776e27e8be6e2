using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicSonyVtrProtocol
{
    /// <summary>
    /// This exception is used for exceptions thrown by VtrSourceEngine
    /// </summary>
    public class VtrSourceEngineException : Exception
    {
    }

    /// <summary>
    /// This exception is thrown if the GTTFX command is not successful.
    /// </summary>
    public class GetTodTcFromXtFailedException : VtrSourceEngineException
    {
    };

    /// <summary>
    /// This exception is thrown if the EGSTP command is not successful.
    /// </summary>
    public class StopGrowingClipFailedException : VtrSourceEngineException
    {
    };

    /// <summary>
    /// This exception is thrown if the SEARCH command does not find the clip.
    /// </summary>
    public class ClipNotFoundException : VtrSourceEngineException
    {
    }

    /// <summary>
    /// Thrown if the Cancel Grow command is Successful but the clip is not a Grow clip
    /// </summary>
    public class CancelGrowingClipFailedException : VtrSourceEngineException
    {
        /// <summary>
        /// Starts as an empty list, so handlers can read it without a null check. The exception
        /// carries no message or constructor, so these asset ids are the only data it gives a
        /// handler about which clips were affected.
        /// </summary>
        public List<int> AssetIds = new List<int>();
    }
}
