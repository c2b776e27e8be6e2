/*
 * Describes one error message as a key code, text and category, with flags for where it is shown
 * and whether a retry is allowed. It also requires cloning through ICloneable.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DARessourceStringManagement
{
    /// <summary>
    /// One error message with its display targets and retry flag.
    /// </summary>
    internal interface IDAErrorMessage : Infrastructure.InfraRessourceStringManagement.IInfraErrorMessage, ICloneable
    {
        int KeyCode { get; set; }
        string Text { get; set; }
        int Category { get; set; }
        bool InTaskBar { get; set; }
        bool InPopup { get; set; }
        bool InLogfile { get; set; }
        bool WithOSD { get; set; }
        bool BroadCastError { get; set; }
        bool CanRetry { get; set; }
    }
}
