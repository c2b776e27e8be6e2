/*
 * Shows the port numbers and three multicast addresses of a network configuration for editing, and
 * hands the edited values back to the caller. The constructor copies a CPortConfig and three
 * CMultiCastAdr objects into masked text boxes and four-octet NumericUpDown rows, and can disable
 * every input control and the OK button. Focus and click handlers select a field's whole content,
 * and keypad decimal-point handlers move through an address's octets as when typing dotted
 * notation. btnOK_Click checks that each port text parses to 1–65535, then builds new
 * configuration objects from the control texts and closes with DialogResult.OK. The caller reads
 * those objects through the accessors after the dialog returns.
 */
using System;
using System.Data;
using System.Windows.Forms;

using NetConfiguration;
using TORVOLINMessageBox;
using CLog = Log.CLog;

namespace Remote_Installer
{
    public partial class frmPorts : Form
    {
        #region Variables privées
        /// <summary>
        /// Result of a successful OK. The constructor never assigns this or the three address
        /// fields below, so they stay null until btnOK_Click gets past validation, unless a caller
        /// sets PortConfiguration.
        /// </summary>
        private CPortConfig m_PortConfiguration;
        /// <summary>
        /// One object per multicast row of the dialog: routing, remote installer, and remote
        /// installer install. Each is replaced by a new instance on OK, not updated in place.
        /// </summary>
        private CMultiCastAdr m_RoutingMultiCastAdr;
        private CMultiCastAdr m_RemoteInstallerMultiCastAdr;
        private CMultiCastAdr m_RemoteInstallerInstallMultiCastAdr;
        #endregion

        #region Variables privées
        /// <summary>
        /// Category value passed to CLog.Log.AddException by every catch block in this form.
        /// </summary>
        private int m_LogType = 55;
        #endregion

        #region Accesseurs
        /// <summary>
        /// Read-only. It returns null unless btnOK_Click completed its success branch, so a caller
        /// should check the dialog result first.
        /// </summary>
        public CMultiCastAdr RoutingMultiCastAdr
        {
            get { return m_RoutingMultiCastAdr; }
        }

        public CMultiCastAdr RemoteInstallerMultiCastAdr
        {
            get { return m_RemoteInstallerMultiCastAdr; }
        }

        public CMultiCastAdr RemoteInstallerInstallMultiCastAdr
        {
            get { return m_RemoteInstallerInstallMultiCastAdr; }
        }

        /// <summary>
        /// The setter does not feed the displayed values, which come only from the constructor
        /// argument. A successful OK replaces whatever was set here with a new CPortConfig.
        /// </summary>
        public CPortConfig PortConfiguration
        {
            get { return m_PortConfiguration; }
            set { m_PortConfiguration = value; }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// _readOnly shows the values without allowing edits or saving. The passed objects are only
        /// read, never stored, so the caller's instances are left unchanged.
        /// </summary>
        public frmPorts(CPortConfig _netConfiguration, CMultiCastAdr _RoutingMultiCastAdr, CMultiCastAdr _RemoteInstallerMultiCastAdr, CMultiCastAdr _RemoteInstallerInstallMultiCastAdr, bool _readOnly)
        {
            // Must run first: every control assigned below is created inside InitializeComponent.
            InitializeComponent();
            try
            {
                // Each port property is turned into text with ToString. The masked boxes use mask
                // "99999", so a value longer than five digits would not fit the field.
                txtIpdComm.Text = _netConfiguration.IpdCommPort.ToString();
                txtRoutageRemote.Text = _netConfiguration.RoutageRemotePort.ToString();
                txtVtrEngineRemote.Text = _netConfiguration.VtrEngineRemotePort.ToString();
                txtIpSchedulerRemote.Text = _netConfiguration.IpSchedulerRemotePort.ToString();
                txtSynchroDBRemote.Text = _netConfiguration.SynchroDBRemotePort.ToString();
                txtDBActiveXRemote.Text = _netConfiguration.DBActiveXRemotePort.ToString();
                txtIpDirctorCloseApp.Text = _netConfiguration.IpDirctorCloseAppPort.ToString();
                txtRemoteInstallerServerStart.Text = _netConfiguration.RemoteInstallerServerPortStart.ToString();
                txtRemoteInstallerServerEnd.Text = _netConfiguration.RemoteInstallerServerPortEnd.ToString();
                txtMonitoringServerStart.Text = _netConfiguration.MonitoringServerPortStart.ToString();
                txtMonitoringServerEnd.Text = _netConfiguration.MonitoringServerPortEnd.ToString();
                txtRemoteInstallerClient.Text = _netConfiguration.RemoteInstallerClientPort.ToString();
                txtRemoteInstallerClientInstallPort.Text = _netConfiguration.RemoteInstallerClientInstallPort.ToString();
                txtRoutageUdpServer.Text = _netConfiguration.RoutageUdpServerPort.ToString();
                txtRoutage.Text = _netConfiguration.RoutagePort.ToString();
                txtDriveDetectorRemote.Text = _netConfiguration.DriveDetectorPort.ToString();
                txtIPWSRemote.Text = _netConfiguration.IPWSServicePort.ToString();
                txtIPWSClient.Text = _netConfiguration.IPWSServicePortClient.ToString();
                txtSoftwarePlayer.Text = _netConfiguration.SoftwarePlayerPort.ToString();
                txtSWPPortRangeMin.Text = _netConfiguration.SoftwarePlayerPortRangeMin.ToString();
                txtSWPPortRangeMax.Text = _netConfiguration.SoftwarePlayerPortRangeMax.ToString();
                

                // The octet strings are written to NumericUpDown.Text. The designer limits the
                // first octet of each row to 224–239 and the others to 0–255.
                txtRoutageMulticast0.Text = _RoutingMultiCastAdr.MultiCastAdr0;
                txtRoutageMulticast1.Text = _RoutingMultiCastAdr.MultiCastAdr1;
                txtRoutageMulticast2.Text = _RoutingMultiCastAdr.MultiCastAdr2;
                txtRoutageMulticast3.Text = _RoutingMultiCastAdr.MultiCastAdr3;

                txtRemoteInstallerMulticast0.Text = _RemoteInstallerMultiCastAdr.MultiCastAdr0;
                txtRemoteInstallerMulticast1.Text = _RemoteInstallerMultiCastAdr.MultiCastAdr1;
                txtRemoteInstallerMulticast2.Text = _RemoteInstallerMultiCastAdr.MultiCastAdr2;
                txtRemoteInstallerMulticast3.Text = _RemoteInstallerMultiCastAdr.MultiCastAdr3;

                txtRemoteInstallerInstallMulticast0.Text = _RemoteInstallerInstallMultiCastAdr.MultiCastAdr0;
                txtRemoteInstallerInstallMulticast1.Text = _RemoteInstallerInstallMultiCastAdr.MultiCastAdr1;
                txtRemoteInstallerInstallMulticast2.Text = _RemoteInstallerInstallMultiCastAdr.MultiCastAdr2;
                txtRemoteInstallerInstallMulticast3.Text = _RemoteInstallerInstallMultiCastAdr.MultiCastAdr3;

                // Disables every port box and every octet control. Disabling OK as well means
                // btnOK_Click cannot run, so the result fields stay null in this mode.
                if(_readOnly)
                {

                    txtIpdComm.Enabled = false;
                    txtRoutageRemote.Enabled = false;
                    txtVtrEngineRemote.Enabled = false;
                    txtIpSchedulerRemote.Enabled = false;
                    txtSynchroDBRemote.Enabled = false;
                    txtDBActiveXRemote.Enabled = false;
                    txtIpDirctorCloseApp.Enabled = false;
                    txtRemoteInstallerServerStart.Enabled = false;
                    txtRemoteInstallerServerEnd.Enabled = false;
                    txtMonitoringServerStart.Enabled = false;
                    txtMonitoringServerEnd.Enabled = false;
                    txtRemoteInstallerClient.Enabled = false;
                    txtRemoteInstallerClientInstallPort.Enabled = false;
                    txtRoutageUdpServer.Enabled = false;
                    txtRoutage.Enabled = false;
                    txtDriveDetectorRemote.Enabled = false;
                    txtIPWSClient.Enabled = false;
                    txtIPWSRemote.Enabled = false;
                    txtSoftwarePlayer.Enabled = false;
                    txtSWPPortRangeMin.Enabled = false;
                    txtSWPPortRangeMax.Enabled = false;
                    txtRoutageMulticast0.Enabled=false;
                    txtRoutageMulticast1.Enabled =false;
                    txtRoutageMulticast2.Enabled = false;
                    txtRoutageMulticast3.Enabled = false;
                    txtRemoteInstallerMulticast0.Enabled = false;
                    txtRemoteInstallerMulticast1.Enabled = false;
                    txtRemoteInstallerMulticast2.Enabled = false;
                    txtRemoteInstallerMulticast3.Enabled = false;
                    txtRemoteInstallerInstallMulticast0.Enabled = false;
                    txtRemoteInstallerInstallMulticast1.Enabled = false;
                    txtRemoteInstallerInstallMulticast2.Enabled = false;
                    txtRemoteInstallerInstallMulticast3.Enabled = false;
                    btnOK.Enabled = false;
                }
                // Replaces the designer caption of label2 with a name taken from
                // frmServer.IPDriveName. This happens whether or not the form is read-only.
                label2.Text = frmServer.IPDriveName + " User Interface :";
            }
            catch (Exception ex)
            {
                // An exception here is logged and swallowed, so the form still opens. Any field
                // after the one that failed keeps its designer default.
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Gestion événements

        /// <summary>
        /// Wired to the Enter event of the port boxes. It selects the whole text so typing replaces
        /// the old port instead of adding digits to it.
        /// </summary>
        private void txtIpdComm_Enter(object sender, EventArgs e)
        {
            try
            {
                ((MaskedTextBox)sender).Select(0, ((MaskedTextBox)sender).Text.Length);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same selection, done on mouse release: a click that gives focus can leave only a caret
        /// after Enter has run. Re-selecting here keeps the full value highlighted.
        /// </summary>
        private void txtRoutage_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ((MaskedTextBox)sender).Select(0, ((MaskedTextBox)sender).Text.Length);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// First routing octet. Only Keys.Decimal, the numeric keypad point, is handled. Other
        /// keys, including the main-row period, pass through unchanged.
        /// </summary>
        private void txtRoutageMulticast0_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Pressing the keypad point after "224" moves focus to the second octet, as when
                // typing "224.5".
                if (e.KeyCode == Keys.Decimal)
                {
                    txtRoutageMulticast1.Focus();
                    // Suppressing the key stops the point from reaching the numeric field, where
                    // it would start a fractional part.
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared Enter handler for all twelve octet controls. The selection length comes from
        /// Value, not Text: for Value 224, "224" gives length 3, so the whole octet is highlighted.
        /// </summary>
        private void txtRoutageMulticast_Enter(object sender, EventArgs e)
        {
            try
            {
                ((NumericUpDown)sender).Select(0, ((NumericUpDown)sender).Value.ToString().Length);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The same pattern moves from the second to the third routing octet.
        /// </summary>
        private void txtRoutageMulticast1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    txtRoutageMulticast2.Focus();
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtRoutageMulticast2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    txtRoutageMulticast3.Focus();
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Last octet of the row: there is no next field, so the keypad point is only suppressed
        /// and focus stays.
        /// </summary>
        private void txtRoutageMulticast3_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The remote installer row uses the same forward chain as the routing row, from octet 0 to
        /// 3.
        /// </summary>
        private void txtRemoteInstallerMulticast0_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    txtRemoteInstallerMulticast1.Focus();
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtRemoteInstallerMulticast1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    txtRemoteInstallerMulticast2.Focus();
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtRemoteInstallerMulticast2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    txtRemoteInstallerMulticast3.Focus();
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// End of the remote installer chain; the point is swallowed with no focus change.
        /// </summary>
        private void txtRemoteInstallerMulticast3_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Third chain, for the remote installer install row. It links octet 0 to 1 to 2 to 3 like
        /// the other two.
        /// </summary>
        private void txtRemoteInstallerInstallMulticast0_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    txtRemoteInstallerInstallMulticast1.Focus();
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtRemoteInstallerInstallMulticast1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    txtRemoteInstallerInstallMulticast2.Focus();
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void txtRemoteInstallerInstallMulticast2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    txtRemoteInstallerInstallMulticast3.Focus();
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// End of the install chain; the key is only suppressed.
        /// </summary>
        private void txtRemoteInstallerInstallMulticast3_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Decimal)
                {
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mouse-release counterpart of txtRoutageMulticast_Enter. It repeats the Value-length
        /// selection so a click on an octet highlights the whole number.
        /// </summary>
        private void txtRoutageMulticast_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ((NumericUpDown)sender).Select(0, ((NumericUpDown)sender).Value.ToString().Length);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs only when OK is enabled, so never in read-only mode. Ports are validated, but
        /// multicast octets are not checked here; their limits come from each control's Minimum and
        /// Maximum.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                int port;
                // One chain of || tests shares the variable port and stops at the first failing
                // box. A box fails when its text does not parse, or parses outside 1–65535.
                // Examples: "" fails parsing, "0" is below 1, "70000" fits the five-digit mask but
                // is above 65535, and "8080" passes. All 21 boxes must pass before anything is
                // saved.
                if (!int.TryParse(txtIpdComm.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtRoutageRemote.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtVtrEngineRemote.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtIpSchedulerRemote.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtSynchroDBRemote.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtDBActiveXRemote.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtIpDirctorCloseApp.Text, out port) || port < 1 || port > 65535  ||
                    !int.TryParse(txtRemoteInstallerServerStart.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtRemoteInstallerServerEnd.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtMonitoringServerStart.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtMonitoringServerEnd.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtRemoteInstallerClient.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtRemoteInstallerClientInstallPort.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtRoutageUdpServer.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtSoftwarePlayer.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtRoutage.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtDriveDetectorRemote.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtIPWSClient.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtIPWSRemote.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtSWPPortRangeMin.Text, out port) || port < 1 || port > 65535 ||
                    !int.TryParse(txtSWPPortRangeMax.Text, out port) || port < 1 || port > 65535) 
                {
                    // One message covers every port, so it does not say which box failed.
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                        "Please check your port definition (must be a numeric value between 1 and 65535)", "Port error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting DialogResult on a form shown modally closes it. The caller therefore
                    // gets Cancel, and the result fields keep their previous values (null unless
                    // set earlier).
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    // Builds a new object instead of editing the constructor's argument. Each
                    // property gets the box's text, the same string that just passed validation.
                    m_PortConfiguration = new CPortConfig();
                    m_PortConfiguration.IpdCommPort = txtIpdComm.Text;
                    m_PortConfiguration.RoutageRemotePort = txtRoutageRemote.Text;
                    m_PortConfiguration.VtrEngineRemotePort = txtVtrEngineRemote.Text;
                    m_PortConfiguration.IpSchedulerRemotePort = txtIpSchedulerRemote.Text;
                    m_PortConfiguration.SynchroDBRemotePort = txtSynchroDBRemote.Text;
                    m_PortConfiguration.DBActiveXRemotePort = txtDBActiveXRemote.Text;
                    m_PortConfiguration.IpDirctorCloseAppPort = txtIpDirctorCloseApp.Text;
                    m_PortConfiguration.RemoteInstallerServerPortStart = txtRemoteInstallerServerStart.Text;
                    m_PortConfiguration.RemoteInstallerServerPortEnd = txtRemoteInstallerServerEnd.Text;
                    m_PortConfiguration.MonitoringServerPortStart = txtMonitoringServerStart.Text;
                    m_PortConfiguration.MonitoringServerPortEnd = txtMonitoringServerEnd.Text;
                    m_PortConfiguration.RemoteInstallerClientPort = txtRemoteInstallerClient.Text;
                    m_PortConfiguration.RemoteInstallerClientInstallPort = txtRemoteInstallerClientInstallPort.Text;
                    m_PortConfiguration.RoutageUdpServerPort = txtRoutageUdpServer.Text;
                    m_PortConfiguration.RoutagePort = txtRoutage.Text;
                    m_PortConfiguration.DriveDetectorPort = txtDriveDetectorRemote.Text;
                    m_PortConfiguration.IPWSServicePort = txtIPWSRemote.Text;
                    m_PortConfiguration.IPWSServicePortClient = txtIPWSClient.Text;
                    m_PortConfiguration.SoftwarePlayerPort = txtSoftwarePlayer.Text;
                    m_PortConfiguration.SoftwarePlayerPortRangeMin = txtSWPPortRangeMin.Text;
                    m_PortConfiguration.SoftwarePlayerPortRangeMax = txtSWPPortRangeMax.Text;

                    // Each address row becomes a new CMultiCastAdr filled from the controls' Text,
                    // one string per octet, in the order the constructor read them.
                    m_RoutingMultiCastAdr = new CMultiCastAdr();
                    m_RoutingMultiCastAdr.MultiCastAdr0 = txtRoutageMulticast0.Text;
                    m_RoutingMultiCastAdr.MultiCastAdr1 = txtRoutageMulticast1.Text;
                    m_RoutingMultiCastAdr.MultiCastAdr2 = txtRoutageMulticast2.Text;
                    m_RoutingMultiCastAdr.MultiCastAdr3 = txtRoutageMulticast3.Text;

                    m_RemoteInstallerMultiCastAdr = new CMultiCastAdr();
                    m_RemoteInstallerMultiCastAdr.MultiCastAdr0 = txtRemoteInstallerMulticast0.Text;
                    m_RemoteInstallerMultiCastAdr.MultiCastAdr1 = txtRemoteInstallerMulticast1.Text;
                    m_RemoteInstallerMultiCastAdr.MultiCastAdr2 = txtRemoteInstallerMulticast2.Text;
                    m_RemoteInstallerMultiCastAdr.MultiCastAdr3 = txtRemoteInstallerMulticast3.Text;

                    m_RemoteInstallerInstallMultiCastAdr = new CMultiCastAdr();
                    m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr0 = txtRemoteInstallerInstallMulticast0.Text;
                    m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr1 = txtRemoteInstallerInstallMulticast1.Text;
                    m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr2 = txtRemoteInstallerInstallMulticast2.Text;
                    m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr3 = txtRemoteInstallerInstallMulticast3.Text;              

          
                    // Set only after all four objects are built, so a caller that sees OK can read
                    // all four accessors.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                // A failure during validation or building is logged and the form stays open.
                // DialogResult is not set to OK, and the objects built so far may already be
                // stored.
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
