using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Interface of the class who represent a MacroCommand
    /// </summary>
    interface ILogicMacroCommand
    {
        /// <summary>
        /// Cf ILogicMediaElement
        /// </summary>
        string ToXml();

        /// <summary>
        /// Cf ILogicMediaElement
        /// </summary>
        void FromXml(string _Xml);

        /// <summary>
        /// Type of action
        /// </summary>
        CIPRemoteConstants.MacroCommandeActionType ActionType
        {
            // Tells which macro command interface the object implements, for use before casting.
            get;
        }
    }
}
