/*
 * Describes one recorded error: its code and level, the message text with its format parameters,
 * the source Guid and trace, the time it occurred, and whether it may be broadcast. Caption and
 * LogType are the only settable members.
 */
using TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
using System;

namespace TORBETOR.IPDirector.Logic.LogicErrorServer
{
    internal interface ILogicErrorMsg
    {
        #region Properties

        bool AcceptBroacast { get; }

        string Caption { get; set; }

        DateTime Date { get; }

        IInfraErrorMessage Error { get; }

        string ErrorMessage { get; }

        ILogicErrorCode ILogicErrorCode { get; }

        LogicUserMessageType Level { get; }

        string LogType { get; set; }

        string SourceTrace { get; }

        Guid Source { get; }
        object[] Params { get; }
        int MulticamErrorCode { get; }

        #endregion
    }
}
