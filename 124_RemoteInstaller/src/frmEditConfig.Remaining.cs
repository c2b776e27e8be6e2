using System;
using System.ComponentModel;
using System.Windows.Forms;
using RenlaNix;

namespace Remote_Installer
{
    // Members of the configuration editor whose work the first commit does not show (no caller, comment or
    // neighbouring code tells the values, rules or requests they used). Each does the least its callers need and
    // says what is not known.
    public partial class frmEditConfig
    {
        /// <summary>Escape closes the editor as its Close button does.</summary>
        private void frmEditConfig_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                bClose_Click(sender, e);
        }

        /// <summary>A read-only editor keeps the directories as they are.</summary>
        private void cblDirectory_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_ReadOnly)
                e.NewValue = e.CurrentValue;
        }

        /// <summary>View config: the unit's functions, directory type and status are read again (RefreshXmlUnit).</summary>
        private void gridXFile_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == (int)XFileColumn.ViewConfig && gridXFile[0, e.RowIndex].Tag is int)
                RefreshXmlUnit((int)gridXFile[0, e.RowIndex].Tag);
        }

        /// <summary>The starting mode chosen: Proxy starts the API as a proxy, Server as the API itself (API_AUTO).</summary>
        private void cb_API_StartingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_IPApiConfig != null && cb_API_StartingMode.SelectedItem != null)
                m_IPApiConfig.StartingMode = (string)cb_API_StartingMode.SelectedItem == "Proxy"
                    ? CIPRemoteConstants.IPWSState.IPaPI_Proxy : CIPRemoteConstants.IPWSState.API_AUTO;
        }

        /// <summary>The periods of a big setup are not known: the button gives the documented defaults, as the small setup one.</summary>
        private void bStatusPoolingDefaultBigSetup_Click(object sender, EventArgs e)
        {
            LoadSynchroStatusPollingDefaultValueSmallSetup();
        }

        /// <summary>
        /// The default SynchroDB values by network size (cbnbClientIP, cbNbXT) are not known: the values shown
        /// are kept.
        /// </summary>
        private void UpdateLoadBalancingParameters()
        {
        }

        /// <summary>The rules of a hi/lo association are not known: every association is accepted.</summary>
        private bool ValidateLoResAssociation(bool Closing)
        {
            return true;
        }

        /// <summary>The default sources and players are not known: the reset is refused (the caller says it failed).</summary>
        private bool ResetLoResAssociationToDefault()
        {
            return false;
        }
    }
}
