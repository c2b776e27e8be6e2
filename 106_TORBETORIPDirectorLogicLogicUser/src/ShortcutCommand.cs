/*
 * Holds a shortcut command's name, text and description, which the constructor sets once and the
 * ILogicShortcutCommand getters expose read-only.
 */
using System;
using System.Windows.Forms;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Marked serializable so runtime serializers can write instances; every field is a string.
    /// </summary>
    [Serializable]
    internal class ShortcutCommand : ILogicShortcutCommand
    {
        /// <summary>
        /// These three fields are assigned only in the constructor and have no setters, so they
        /// never change after creation.
        /// </summary>
        private string m_CommandName;
        private string m_CommandText;
        private string m_CommandDescrition;

        /// <summary>
        /// Command Name
        /// </summary>
        public string CommandName
        {
            get { return m_CommandName; }
        }

        /// <summary>
        /// Command Text
        /// </summary>
        public string CommandText
        {
            get { return m_CommandText; }
        }

        /// <summary>
        /// Command Descrition
        /// </summary>
        public string CommandDescrition
        {
            get { return m_CommandDescrition; }
        }


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="_CommandName">provided commandName</param>
        /// <param name="_CommandText">provided commandText</param>
        /// <param name="_CommandDescrition">provided commandDescrition</param>
        public ShortcutCommand(string _CommandName, string _CommandText, string _CommandDescrition)
        {
            // Arguments are stored as given, with no null or empty check, so a getter can return
            // null.
            m_CommandName = _CommandName;
            m_CommandText = _CommandText;
            m_CommandDescrition = _CommandDescrition;
        }

    }
}
