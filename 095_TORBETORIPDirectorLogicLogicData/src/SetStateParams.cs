/*
 * Carries a message text and its LogicUserMessageType together; Msg is null until assigned.
 */
using TORBETOR.IPDirector.Logic.LogicErrorServer;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class SetStateParams : ILogicSetStateParams
    {
        #region Configurable Methods
        public string Msg { get; set; }
        public LogicUserMessageType MsgType { get; set; }
        #endregion
    }
}
