using System;
using System.Collections.Generic;


namespace TORBETOR.IPDirector.DataAccess.DARessourceStringManagement
{
    using System.Windows.Forms;
    using TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement;

    internal partial class RessourceStringManagement : IDARessourceStringManagement, IInfraRessourceStringManagement, IDisposable
    {
        #region Member Variables

        /// <summary>
        /// Fallback language when no other language is chosen.
        /// </summary>
        private const String m_DefaultLanguage = "English";
        private List<String> m_AvailableLanguages; // Example: List<String> { "English", "French", etc. }

        #endregion

        #region Properties
        /// <summary>
        /// The getter returns the backing list itself, not a copy, so a caller that adds or removes
        /// entries changes the languages this instance reports.
        /// </summary>
        public List<String> AvailableLanguages
        {
            get { return m_AvailableLanguages; }
        }
       #endregion
}
} // END - Namespace
