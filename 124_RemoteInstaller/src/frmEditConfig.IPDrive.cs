/*
 * Fills the IP Drive page from m_IPDriveConfig. It splits drive letters into excluded and
 * available lists and builds a nearline access rights table from the active Users rows of the
 * group-member type, plus a stand-alone entry keyed -1, with Read and Write taken from saved
 * entries. It then fills the wrapping format, PL export type and default XML unit combos.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using RemoteProtocol;
using RenlaNix;

namespace Remote_Installer
{
    // The IP Drive page, filled from the machine's IP Drive configuration (Save, frmEditConfig.Save.cs, reads it back).
    public partial class frmEditConfig
    {
        private void LoadDataIPDrive()
        {
            lbxExcludedDrives.Items.Clear();
            lbxAvailableDrives.Items.Clear();
            // Letters C to Z, 24 in all, each going into exactly one of the two lists; A and B are
            // never offered.
            for (char drive = 'C'; drive <= 'Z'; drive++)
                (m_IPDriveConfig.ExcludedDrives.Contains(drive) ? lbxExcludedDrives : lbxAvailableDrives).Items.Add(drive + ":");

            // The groups (and the stand-alone users, -1) that may read the nearline storages it shows.
            NearLineAccessRights rights = new NearLineAccessRights(-1);
            rights.Entries.Add(-1, new NearLineAccessRights.NearLineAccessRightsEntry("Stand-Alone Users"));
            SqlDataReader reader = null;
            if (FreeSelect(ref reader, "SELECT ID, Name FROM Users WHERE Type=@1 AND Status =@2 ORDER BY Name",
                (int)CIPRemoteConstants.IPConnectionTypes.eIPConTypDbGroupMember, (int)CIPRemoteConstants.IPUserStatus.eIPActStsActive) == TorvoLinReturnCode.General.Default.OK)
            {
                while (reader.Read())
                    rights.Entries.Add(reader.GetInt32(0), new NearLineAccessRights.NearLineAccessRightsEntry(reader.GetString(1)));
                reader.Close();
                reader = null;
            }
            foreach (NearLineAccessRights.NearLineAccessRightsEntry entry in rights.Entries.Values)
            {
                // Saved rights are matched by GroupName, not by ID, so a renamed group loses its
                // saved flags and entries without a match keep what their constructor gave them.
                NearLineAccessRights.NearLineAccessRightsEntry saved = m_IPDriveConfig.NearLineAccessRights.Find(e => e.GroupName == entry.GroupName);
                if (saved != null)
                {
                    entry.Read = saved.Read;
                    entry.Write = saved.Write;
                }
            }
            ucAccessRights1.NearLineAccessRights = rights;

            cbIPDriveDefaultFileFormat.Items.Clear();
            cbIPDriveDefaultFileFormat.Items.AddRange(Enum.GetNames(typeof(CIPRemoteConstants.XFileWrappingFormat)));
            // The combo items are the enum names, so the stored value's ToString selects the
            // matching item.
            cbIPDriveDefaultFileFormat.SelectedItem = m_IPDriveConfig.DefaultWrappingFormat.ToString();
            cbIpDrivePlBackupType.Items.Clear();
            cbIpDrivePlBackupType.Items.AddRange(Enum.GetNames(typeof(CIPRemoteConstants.PlExportType)));
            cbIpDrivePlBackupType.SelectedItem = m_IPDriveConfig.PLExportType.ToString();

            cbIPDriveDefaultXmlUnit.Items.Clear();
            // The N/A item with ID -1 is added first so that index 0 is the fallback used below.
            cbIPDriveDefaultXmlUnit.Items.Add(new ForeignKeyObject(-1, "N/A"));
            if (FreeSelect(ref reader, "SELECT ID, Name FROM XMLUnit ORDER BY Name") == TorvoLinReturnCode.General.Default.OK)
            {
                while (reader.Read())
                {
                    ForeignKeyObject unit = new ForeignKeyObject(reader.GetInt32(0), reader.GetString(1));
                    cbIPDriveDefaultXmlUnit.Items.Add(unit);
                    if (unit.ID == m_IPDriveConfig.DefaultXMLUnit)
                        cbIPDriveDefaultXmlUnit.SelectedItem = unit;
                }
                reader.Close();
            }
            // Nothing is selected when the query fails or no row's ID equals DefaultXMLUnit; N/A
            // is then chosen.
            if (cbIPDriveDefaultXmlUnit.SelectedIndex == -1)
                cbIPDriveDefaultXmlUnit.SelectedIndex = 0;
        }
    }
}
