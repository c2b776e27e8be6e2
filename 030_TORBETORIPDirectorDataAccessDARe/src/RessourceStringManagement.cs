/*
 * Exposes the available languages of this partial resource-string manager through a read-only
 * property.
 */
using System;
using System.Collections.Generic;


namespace TORBETOR.IPDirector.DataAccess.DARessourceStringManagement
{
    using System.Windows.Forms;
    using TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement;

    internal partial class RessourceStringManagement : IDARessourceStringManagement, IInfraRessourceStringManagement, IDisposable
    {
        #region Member Variables


        #endregion

        #region Properties
        public List<String> AvailableLanguages
        {
            // Hands out the stored list reference directly, so changes a caller makes to it also
            // change the list this class keeps.
            get { return m_AvailableLanguages; }
        }
       #endregion
}
} // END - Namespace
