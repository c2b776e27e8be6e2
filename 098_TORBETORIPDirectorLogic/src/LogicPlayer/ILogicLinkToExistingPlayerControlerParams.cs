using System;
using System.Runtime.InteropServices;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// interacts with the LogicActionMngr.Execute
    /// </summary>
    internal interface ILogicLinkToExistingPlayerControlerParams : ILogicActionParamsBase
    {
        #region Properties

        /// <summary>
        /// The playerControler instance
        /// </summary>
        ILogicPlayerInternal PlayerControler
        {
            // Settable so the action manager can fill in the player controller before it executes.
            get;
            set;
        }

        /// <summary>
        /// The guid of the parent window
        /// </summary>
        System.Guid ParentWindow
        {
            // The parent window is identified by a Guid, not by a window handle.
            get;
            set;
        }

        #endregion
    }
}
