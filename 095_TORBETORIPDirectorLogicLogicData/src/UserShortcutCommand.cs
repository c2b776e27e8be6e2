/*
 * Pairs an integer key with a shortcut command and an Updated flag; a new instance has key 0, is
 * not updated and holds UNKNOWN.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class UserShortcutCommand : ILogicUserShortcutCommand
    {
        #region Sub-Objects
        public int                          Key         { set; get; }
        public bool                         Updated         { set; get; }
        public LogicShortcutCommand         Command         { set; get; }
        #endregion

        #region Attribute
        protected string m_LogType = "LogicData";
        #endregion

        #region Constructors
        public UserShortcutCommand()
        {
            Updated = false;
            Key = 0;
            // UNKNOWN is named explicitly rather than relying on the enum's zero value.
            this.Command = LogicShortcutCommand.UNKNOWN;
        }
	    #endregion
    }
}
