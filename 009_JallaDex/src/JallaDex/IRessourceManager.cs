using System;

namespace JallaDex
{
    /// <summary>
    /// Error text and the flags that choose where it is reported: task bar, popup, log file, OSD or
    /// broadcast, and whether a retry is offered.
    /// </summary>
    public struct ErrorMessage
    {
        public int KeyCode;
        public string Text;
        public int Category;
        public bool InTaskBar;
        public bool InPopup;
        public bool InLogfile;
        public bool WithOSD;
        public bool BroadCastError;
        public bool CanRetry;
    }
    
    public interface IRessourceManager
    {
        /// <summary>
        /// Get the string associated with the key
        /// </summary>
        /// <param name="_RessourceKey">key to find</param>
        /// <returns>string if sucess, null if there is a problem</returns>
        string GetString(string _RessourceKey);

        /// <summary>
        /// Looks up an error by resource key. The result is a struct, so callers get a copy, never
        /// null.
        /// </summary>
        ErrorMessage GetError(string _ErrorRessourceKey);

        /// <summary>
        /// Maps a numeric error code back to its resource key, which can then be passed to
        /// GetError.
        /// </summary>
        string GetErrorTagFromCode(int _Code);

        /// <summary>
        /// Define the language of string reference to use
        /// </summary>
        /// <param name="_Language">"fr" or "en"</param>
        void SetLanguage(string _Language);

        /// <summary>
        /// Initialize the RessourceManager
        /// Check the required String and Variables.
        /// Do nothings if these checks are sucessful
        /// Sets all main Variables if problem
        /// </summary>
        void Initialize();
    }
}
