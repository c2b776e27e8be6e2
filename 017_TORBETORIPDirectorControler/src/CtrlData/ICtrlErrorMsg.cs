/*
 * Describes a user-facing error message: its code, level, caption, message text, Params array,
 * source Guid and date. A settable acknowledgement flag and log type sit alongside the read-only
 * broadcast flag.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlErrorMsg
    {
        bool AcceptBroacast { get; }
        string Caption { get; set; }
        DateTime Date { get; }
        IInfraErrorMessage Error { get; }
        string ErrorMessage { get; }
        ICtrlErrorCode ErrorCode { get; }
        CtrlUserMessageType Level { get; }
        string LogType { get; set; }
        int MulticamErrorCode { get; }
        object[] Params { get; }
        Guid Source { get; }

        bool IsAcked { get; set; }
    }
}
