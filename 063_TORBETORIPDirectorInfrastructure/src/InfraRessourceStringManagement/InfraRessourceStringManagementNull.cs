/*
 * Fallback string service that does no lookup: GetString returns the key unchanged and ignores
 * format arguments, no languages are offered, SetLanguage does nothing and every error tag is
 * empty. GetError wraps the key in an InfraErrorMessageNull whose code, category and flags keep
 * their defaults, so it asks for no taskbar, popup, log file or OSD output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement
{
    internal class InfraRessourceStringManagementNull : IInfraRessourceStringManagement
    {
        public List<String> AvailableLanguages
        {
            // A fresh list is made on each read, so a caller adding to it changes nothing for
            // later callers.
            get { return new List<string>(); }
        }

        public void SetLanguage(String _Language)
        {
        }

        public String GetString(String _RessourceKey)
        {
            return _RessourceKey;
        }

        public String GetString(String _RessourceKey, params object[] _params)
        {
            return _RessourceKey;
        }

        public String GetErrorTagFromCode(int _Code)
        {
            return String.Empty;
        }

        public IInfraErrorMessage GetError(String _ErrorRessourceKey)
        {
            InfraErrorMessageNull retVal = new InfraErrorMessageNull();
            retVal.Text = _ErrorRessourceKey;

            return retVal;
        }

        public IInfraErrorMessage GetError(String _ErrorRessourceKey, params object[] _params)
        {
            InfraErrorMessageNull retVal = new InfraErrorMessageNull();
            // Arguments follow the key after a space and are joined with " - ": key "E1" with 3
            // and "x" gives "E1 3 - x".
            retVal.Text = _ErrorRessourceKey + " " + String.Join(" - ", _params);

            return retVal;
        }
    }

    internal class InfraErrorMessageNull : IInfraErrorMessage, ICloneable
    {
        public int            KeyCode   { get; set; }
        public String         Text      { get; set; }
        public int            Category  { get; set; }
        public bool           InTaskBar { get; set; }
        public bool           InPopup   { get; set; }
        public bool            InLogfile { get; set; }
        public bool           WithOSD   { get; set; }
        public bool           BroadCastError { get; set; }
        public bool           CanRetry { get; set; }

        public object Clone()
        {
            // Returns the same instance, so changing the copy also changes the original.
            return this;
        }
    }
}
