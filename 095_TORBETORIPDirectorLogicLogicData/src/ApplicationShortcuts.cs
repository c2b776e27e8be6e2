/*
 * Pairs one application target with a list of shortcut commands; both are plain settable
 * properties, and nothing checks what is stored in them.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ApplicationShortcuts : ILogicApplicationShortcuts
    {
        #region Sub-Objects
        public LogicShortcutApplicationTarget           Application     { set; get; }
        public List<ILogicUserShortcutCommand>          Shortcuts       { set; get; }
        #endregion

        #region Attribute
        protected string m_LogType = "LogicData";
        #endregion

        #region Constructors
        public ApplicationShortcuts()
        {
            // The literal 0 converts implicitly to any enum, so this picks whichever member of the
            // enum has the value zero.
            Application = 0;
            Shortcuts = new List<ILogicUserShortcutCommand>();
        }
        #endregion
    }
}
