/*
 * Declares get-only notification shapes for clip creation and deletion and their errors, keyed by
 * IPClipID and a Guid CallerId instead of the NumRequestOperation the other clip notifications
 * use.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using System;

namespace TORBETOR.IPDirector.Logic.LogicClip
{
    #region Clip created
    interface ILogicClipCreatedAPIData
    {
        int IPClipID { get; }
        Guid CallerId { get; }
    }
    #endregion
    #region Clip created error
    interface ILogicClipCreatedErrorAPIData
    {
        /// <summary>
        /// Error shapes add the ushort SynchroDBRC to the same two fields.
        /// </summary>
        ushort SynchroDBRC { get; }
        int IPClipID { get; }
        Guid CallerId { get; }
    }
    #endregion
    #region Clip deleted
    interface ILogicClipDeletedAPIData
    {
        int IPClipID { get; }
        Guid CallerId { get; }
    }
    #endregion
    #region Clip deleted error
    interface ILogicClipDeletedErrorAPIData
    {
        ushort SynchroDBRC { get; }
        int IPClipID { get; }
        Guid CallerId { get; }
    }
    #endregion
}
