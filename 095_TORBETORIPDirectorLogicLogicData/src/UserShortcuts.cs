/*
 * Holds the shortcut sets of several applications in a list that starts empty; the property is
 * settable, so callers can replace the list, even with null.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class UserShortcuts : ILogicUserShortcuts
    {
        #region Sub-Objects
        public List<ILogicApplicationShortcuts>         Shortcuts   { set; get; }
        #endregion

        #region Attribute
        protected string m_LogType = "LogicData";
        #endregion

        #region Constructors
        public UserShortcuts()
        {
            Shortcuts = new List<ILogicApplicationShortcuts>();
        }
        #endregion
    }
}
