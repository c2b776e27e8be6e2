/*
 * Declares access to the translated strings: the list of available languages, choosing the current
 * language, and looking up a string or an IInfraErrorMessage by resource key, either plainly or
 * with extra params arguments. IInfraErrorMessage pairs a code, a text and a category with
 * settable flags for where the error is shown or sent and whether it can be retried.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement
{
    /// <summary>
    /// The translated strings and error messages of the application (InfraStaticPublic.Instance.RessourceStringManagement).
    /// </summary>
    public interface IInfraRessourceStringManagement
    {
        List<String> AvailableLanguages { get; }

        void SetLanguage(String _Language);

        String GetString(String _RessourceKey);

        String GetString(String _RessourceKey, params object[] _params);

        String GetErrorTagFromCode(int _Code);

        IInfraErrorMessage GetError(String _ErrorRessourceKey);

        IInfraErrorMessage GetError(String _ErrorRessourceKey, params object[] _params);
    }

    /// <summary>
    /// An error message and where it is shown.
    /// </summary>
    public interface IInfraErrorMessage
    {
        int KeyCode { get; set; }
        String Text { get; set; }
        int Category { get; set; }
        bool InTaskBar { get; set; }
        bool InPopup { get; set; }
        bool InLogfile { get; set; }
        bool WithOSD { get; set; }
        bool BroadCastError { get; set; }
        bool CanRetry { get; set; }
    }
}
