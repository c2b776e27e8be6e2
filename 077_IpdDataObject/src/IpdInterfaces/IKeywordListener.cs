using System.Collections.Generic;

using KeywordOperations;

namespace IpdInterfaces
{
    /// <summary>
    /// Implemented by any Component that have to communicate with a Keyword Controller
    /// </summary>
    public interface IKeywordListener
    {
        /// <summary>
        /// Add the given keyword to the applied (ready to save) Keyword list
        /// </summary>
        void AddKeyword(string _Keyword);
        /// <summary>
        /// Add the given keyword to the applied (ready to save) Keyword list
        /// </summary>
        void AddKeyword(CDictionaryItem _Keyword);
        /// <summary>
        /// Remove the given Keyword from the applied (ready to save) list
        /// </summary>
        void RemoveKeyword(string _Keyword);
        /// <summary>
        /// Remove the given Keyword from the applied (ready to save) list
        /// </summary>
        void RemoveKeyword(CDictionaryItem _Keyword);
        /// <summary>
        /// Refresh the visual Keyword List with the current Applied Keyword list
        /// </summary>
        void ApplyKeywords();
        /// <summary>
        /// Get the current applied (ready to save) keyword list
        /// </summary>
        void GiveMeKeywords(IKeywordControler _Sender);
        /// <summary>
        /// Do something when changing the working Channel 
        /// ie The PGM in PGM/PROG can be a both juke and player
        /// </summary>
        void ChangeChannel();
    }
}
