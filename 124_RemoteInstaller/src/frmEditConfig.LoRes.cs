/*
 * Loads SDTI networks, sources and players from the database into the form's lists, then gives the
 * sources and players to the lo-res control, which rebuilds its tree from them. Each loader clears
 * its list before reading, so calling it again replaces the contents, and a failed FreeSelect
 * leaves the list empty. BuildLoResTree therefore has to run after LoadDataSource and
 * LoadDataPlayer.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using RenlaNix;
using Source = Remote_Installer.Channels.Source;
using Player = Remote_Installer.Channels.Player;

namespace Remote_Installer
{
    // The SDTI networks, and the sources and players whose channels the lo-res association page shows
    // (LoadDataStorage, LoadDataSourceItem and LoadDataPlayerItem, frmEditConfig.StorageAndSdti.cs, attach the rest to them).
    public partial class frmEditConfig
    {
        private void LoadDataNetworkStorage()
        {
            m_lStorageNetwork.Clear();
            SqlDataReader reader = null;
            if (FreeSelect(ref reader, "SELECT ID, Name, Description, Mode, Role, Color FROM NetworkStorage ORDER BY ID") == TorvoLinReturnCode.General.Default.OK)
            {
                while (reader.Read())
                {
                    // A null Description becomes an empty string and a null Color becomes black.
                    // Mode and Role go through Convert.ToByte, so any numeric column type can be
                    // read, but a value above 255 throws OverflowException.
                    StorageNetwork network = new StorageNetwork((uint)reader.GetInt32(0), reader.GetString(1), reader.IsDBNull(2) ? "" : reader.GetString(2),
                        (CIPRemoteConstants.Mode)Convert.ToByte(reader.GetValue(3)), (CIPRemoteConstants.Role)Convert.ToByte(reader.GetValue(4)),
                        reader.IsDBNull(5) ? Color.Black : Color.FromArgb(reader.GetInt32(5)), null);
                    network.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                    m_lStorageNetwork.Add(network);
                }
                reader.Close();
            }
        }

        private void LoadDataSource()
        {
            m_lSource.Clear();
            SqlDataReader reader = null;
            // Sources and players are ordered by name, while the networks above are ordered by ID.
            if (FreeSelect(ref reader, "SELECT ID, Name, Description FROM Source ORDER BY Name") == TorvoLinReturnCode.General.Default.OK)
            {
                while (reader.Read())
                {
                    Source source = new Source(reader.GetInt32(0), reader.IsDBNull(1) ? "" : reader.GetString(1), reader.IsDBNull(2) ? "" : reader.GetString(2), m_lSource);
                    // SaveLoResAssociation writes only sources in the Inserted or Modified state,
                    // so a source marked Unmodified here is skipped until it is edited.
                    source.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                    m_lSource.Add(source);
                }
                reader.Close();
            }
        }

        private void LoadDataPlayer()
        {
            m_lPlayer.Clear();
            SqlDataReader reader = null;
            if (FreeSelect(ref reader, "SELECT ID, Name FROM Player ORDER BY Name") == TorvoLinReturnCode.General.Default.OK)
            {
                while (reader.Read())
                {
                    // A null Name is read as an empty string, but a null ID makes GetInt32 throw.
                    Player player = new Player(reader.GetInt32(0), reader.IsDBNull(1) ? "" : reader.GetString(1));
                    player.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                    m_lPlayer.Add(player);
                }
                reader.Close();
            }
        }

        /// <summary>The lo-res page shows the sources and players loaded.</summary>
        private void BuildLoResTree()
        {
            loResMgmt1.Sources = m_lSource;
            loResMgmt1.Players = m_lPlayer;
            // RebuildTree is called after both lists are assigned, so the tree is built from the
            // current sources and players.
            loResMgmt1.RebuildTree();
        }

        /// <summary>The two views of the lo-res page: the hi/lo associations and the lo-res configuration.</summary>
        private void btnLoResAssociation_Click(object sender, EventArgs e)
        {
            pnlLoResAssociations.Visible = true;
            pnlLoResConfiguration.Visible = false;
        }

        private void btnLoResConfiguration_Click(object sender, EventArgs e)
        {
            pnlLoResAssociations.Visible = false;
            pnlLoResConfiguration.Visible = true;
        }
    }
}
