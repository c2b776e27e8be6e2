/*
 * A plain property bag that carries a user message's timestamp, text, message type and error code
 * as a single object.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicErrorServer;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class AddUserMessageParams
    {

        public DateTime Now { get; set; }
        public string Text { get; set; }
        public LogicUserMessageType Type { get; set; }
        public int ErrorCode { get; set; }

    }

}
