/*
 * Builds a WinForms configuration window with one tab for each 'P'-type remote on every controller
 * held by the CRemoteManager singleton, plus an optional tab for a RemoteB configuration. The
 * constructor first fills a static table that maps the trailing digit of non-COM port names to
 * display numbers. The sort comparer and the tab titles both read that table, so it has to be
 * loaded before the controller list is sorted. While open, the form registers itself as the
 * manager's ConfigForm. It turns the matrix keyboard shortcuts off whenever it is active and back
 * on when it deactivates or closes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

using LorviDor;

using JallaDex;

using RenlaNix;

using System.Windows.Forms;
using System.Drawing;
using System.Configuration;
using RemoteManager.RemoteB.IHM;

namespace RemoteManager
{
    public class RemoteControlManager : IpdForm
    {
        /// <summary>
        /// Log category passed with every exception this form records.
        /// </summary>
        private const int m_LogType = 132;

        /// <summary>
        /// Four-entry table indexed by trailing port digit minus one. It is shared by all instances
        /// and by the static comparer, and is overwritten each time a form is constructed.
        /// </summary>
        private static byte[] m_PortsRoutage;
        /// <summary>
        /// Set only when OnActivated itself turned the matrix shortcuts off, so OnDeactivate
        /// re-enables only what this form disabled.
        /// </summary>
        private bool m_mustReactivateShortCut;

        /// <summary>
        /// Comparison delegate for List.Sort that orders controllers by their displayed port name.
        /// Names containing "USB" are rewritten as the tab titles are: with the default table,
        /// "USB2" reads index 1, whose value is 2, and compares as "AVH-RS422-2". Any exception,
        /// such as a last character that is not a digit from 1 to 4, is logged and the pair is
        /// reported as equal.
        /// </summary>
        public static int OrderByPortName(RemoteControler x, RemoteControler y)
        {
            try
            {
                string xPortName = x.m_Port;
                string yPortName = y.m_Port;
                
                if (xPortName.IndexOf("USB") >= 0)
                {
                    // The last character must be a digit from 1 to 4 to index the table, and the
                    // byte is appended as its decimal text.
                    xPortName = "AVH-RS422-" + m_PortsRoutage[int.Parse("" + xPortName[xPortName.Length-1]) - 1];
                }
                if (yPortName.IndexOf("USB") >= 0)
                {
                    yPortName = "AVH-RS422-" + m_PortsRoutage[int.Parse("" + yPortName[yPortName.Length - 1]) - 1];
                }

                return xPortName.CompareTo(yPortName);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, e);
            }
            return 0;
        }

        /// <summary>
        /// Builds the window without a RemoteB tab.
        /// </summary>
        public RemoteControlManager(System.Windows.Forms.Control _Parent)
            : this(_Parent, null)
        {      
        }

        /// <summary>
        /// Order matters here: designer controls come first, then the routing table, because the
        /// sort and the tab titles below read it. Any exception is logged and leaves the form
        /// partly built.
        /// </summary>
        public RemoteControlManager(System.Windows.Forms.Control _Parent, RemoteBInterface.CRemoteB _RemoteB)
        {         
            try
            {
                InitializeComponent(); 
                
                // Must run before the Sort call, since OrderByPortName indexes this static table.
                m_PortsRoutage = GetPortsRoutage();
               
                ChangeColors();
                ChangeLanguage();

                List<string> ports = new List<string>();
                // Sorts the singleton's shared list in place, so every other user of that list
                // sees the new order.
                CRemoteManager.Instance().m_RemoteControlList.Sort(OrderByPortName);
                foreach (RemoteControler rcr in CRemoteManager.Instance().m_RemoteControlList)
                {
                    ports.Add(rcr.m_Port);
                    foreach (IRemote irc in rcr.m_IRemoteList)
                    {
                        // Only remotes whose Type() is 'P' get a tab; other types are skipped
                        // without a log entry.
                        char c = irc.Type();
                        switch(c)
                        {
                            case 'P':
                                RemotePConfig remotePConfig = new RemotePConfig((RemoteP)irc);
                                remotePConfig.Location = new System.Drawing.Point(4, 7);
                                remotePConfig.Name = "remotePConfig1";
                                remotePConfig.Size = new System.Drawing.Size(1108, 507);
                                remotePConfig.TabIndex = 0;

                                TabPage tabPage1 = new TabPage();
                                tabPage1.SuspendLayout();

                                tabPage1.Controls.Add(remotePConfig);
                                tabPage1.Location = new System.Drawing.Point(4, 22);
                                tabPage1.Name = "tabPage1";
                                tabPage1.Padding = new System.Windows.Forms.Padding(3);
                                tabPage1.Size = new System.Drawing.Size(1108, 507);
                                tabPage1.TabIndex = 0;
                                

                                // COM ports show their own name. Any other port is titled through
                                // the routing table by its last digit, just as OrderByPortName
                                // does.
                                if (rcr.m_Port.IndexOf("COM") >= 0)
                                {
                                    tabPage1.Text = rcr.m_Port;
                                }
                                else
                                {   
                                    tabPage1.Text = "AVH-RS422-" + m_PortsRoutage[int.Parse("" + rcr.m_Port[rcr.m_Port.Length-1]) - 1];
                                }

                                tabPage1.UseVisualStyleBackColor = true;
                                tabPage1.ContextMenuStrip = new ContextMenuStrip();
                                ToolStripMenuItem tsmiRename = new ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("RENAME"));
                                tsmiRename.Name = JallaDex.JallaDex.RsxMgr.GetString("RENAME");
                                tsmiRename.Click += new EventHandler(tsmi_Click);
                                

                                this.tabControl1.Controls.Add(tabPage1);


                                tabPage1.ResumeLayout(false);

                                break;
                        }
                        
                    }
                }

                // Lets the manager reach the open window; FormClosed sets it back to null.
                CRemoteManager.Instance().ConfigForm = this;

                #region Configuration RemoteB
                // The RemoteB tab is added after all 'P' tabs, so it is always the last page,
                // which remoteBConfig_EventTabPageTextChanged relies on.
                if (_RemoteB != null)
                {
                    TabPage tabPage1 = new TabPage();
                    tabPage1.SuspendLayout();

                    RemoteBConfig remoteBConfig = new RemoteBConfig();
                    remoteBConfig.Location = new System.Drawing.Point(4, 7);
                    remoteBConfig.Name = "remoteBConfig";
                    remoteBConfig.Size = new System.Drawing.Size(1108, 580);
                    remoteBConfig.MyRemoteB = _RemoteB;
                    remoteBConfig.EventTabPageTextChanged += new RemoteBConfig.EventTabPageTextChangedHandler(remoteBConfig_EventTabPageTextChanged);

                    tabPage1.Controls.Add(remoteBConfig);
                    tabPage1.Location = new System.Drawing.Point(4, 22);
                    tabPage1.Name = "tabPage1";
                    tabPage1.Text = remoteBConfig.TabText;
                    tabPage1.Padding = new System.Windows.Forms.Padding(3);
                    tabPage1.Size = new System.Drawing.Size(1108-3, 580+30);

                    if(tabControl1.TabPages.Count > 0)
                        tabPage1.TabIndex = tabControl1.TabPages.Count - 1;
                    else
                        tabPage1.TabIndex = 0;

                    this.tabControl1.Controls.Add(tabPage1);         
                }
                #endregion
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, e);
            }
        }

        /// <summary>
        /// Retitles the last tab page, which is the RemoteB tab because the constructor adds it
        /// last. With no pages the index is -1, and the resulting exception is logged.
        /// </summary>
        private void remoteBConfig_EventTabPageTextChanged(string _text)
        {
            try
            {
                tabControl1.TabPages[tabControl1.TabPages.Count - 1].Text = _text;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, e);
            }
        }

        /// <summary>
        /// Returns four logical numbers indexed by physical port 1 to 4. It looks for
        /// MatriceUsb.config first in the installed routing folder, then in a folder two levels
        /// above the working directory. With no file, a fixed default order is used; with a file,
        /// any entry not listed stays 0. Load or parse errors are logged, and whatever was filled
        /// so far is returned.
        /// </summary>
        public static byte[] GetPortsRoutage()
        {
            byte[] ret = new byte[4];

            try
            {
                DirectoryInfo path = null;
                if (Directory.Exists(@"C:\Program Files\TORBETOR Broadcast Equipment\IP-Director\Routage\CurrentVersion"))
                {
                    path = new DirectoryInfo(@"C:\Program Files\TORBETOR Broadcast Equipment\IP-Director\Routage\CurrentVersion");
                }
                else if (Directory.Exists(@"..\..\Routage\CurrentVersion"))
                {
                    path = new DirectoryInfo(@"..\..\Routage\CurrentVersion");
                }

                if (path != null && File.Exists(path.FullName + @"\MatriceUsb.config"))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(path.FullName + @"\MatriceUsb.config");
                    byte physical = 0x00;
                    byte logical = 0x00;
                    // Entries are read from the children of the document's last top-level node,
                    // which is expected to be the root element.
                    foreach (XmlNode xmlNode in xmlDoc.LastChild.ChildNodes)
                    {
                        XmlElement xmlElem = xmlNode as XmlElement;
                        if (xmlElem != null && xmlElem.HasAttribute("Physical") && xmlElem.HasAttribute("Logical")
                            && byte.TryParse(xmlElem.GetAttribute("Physical"), out physical)
                            && byte.TryParse(xmlElem.GetAttribute("Logical"), out logical)
                            && physical >= 0x01 && physical <= 0x04)
                        {
                            // Physical must be 1 to 4. Entries that are not valid are skipped.
                            ret[physical - 0x01] = logical;
                        }
                    }
                }
                else
                {
                    // Default mapping used when no configuration file is found in either folder.
                    ret[0] = 0x03;
                    ret[1] = 0x02;
                    ret[2] = 0x01;
                    ret[3] = 0x04;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, e);
            }

            return ret;
        }
        #region HandlerEvent

        private void tsmi_Click(object sender, EventArgs e)
        {
        }


        #endregion

        #region ChangeAppereance
        /// <summary>
        /// Applies the shared colour scheme to the form's controls; it is called once from the
        /// constructor.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.ControlsInit(base.Controls, true);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, e);
            }
        }

        /// <summary>
        /// Loads the close button text and the window caption from the resource strings. Invalidate
        /// then forces a repaint so the new text shows.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                // Changement des options
                this.ipdButton3.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTE_MANAGER_CLOSE");

                // Changement du caption de la fenetre
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTE_MANAGER_CAPTION");
                this.Invalidate();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, e);
            }
        }

        #endregion

        /// <summary>
        /// Closing raises FormClosed, which unregisters the form from the manager.
        /// </summary>
        private void ipdButton3_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears the manager's reference and turns the matrix shortcuts back on, whatever
        /// m_mustReactivateShortCut holds.
        /// </summary>
        private void RemoteControlManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                CRemoteManager.Instance().ConfigForm = null;
                RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, ex);
            }
        }

        /// <summary>
        /// Ctrl+Alt+D moves the selection back two tabs, clamped at the first tab; from index 3 it
        /// goes to 1, and from index 1 it goes to 0.
        /// </summary>
        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.Alt && (e.KeyCode == Keys.D))
                {
                    this.tabControl1.SelectedIndex = Math.Max(0, this.tabControl1.SelectedIndex - 2);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, ex);
            }
        }

        #region MyRegion
        /// <summary>
        /// When the window gains focus while the matrix shortcuts are on, they are turned off so
        /// key presses stay in this form. The flag records that this happened. The base handler
        /// runs even if this step throws.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            try
            {
                if (RenlaNix.StaticMatrixFunction.matrix != null && RenlaNix.StaticMatrixFunction.matrix.IsShortcutActivated())
                {
                    m_mustReactivateShortCut = true;
                    RenlaNix.StaticMatrixFunction.matrix.DeactivateShortcut();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, ex);
            }
            base.OnActivated(e);
        }

        /// <summary>
        /// Re-enables the shortcuts only if OnActivated disabled them; the base handler runs
        /// regardless.
        /// </summary>
        protected override void OnDeactivate(EventArgs e)
        {
            try
            {
                // The flag is cleared once the shortcuts are turned back on.
                if (RenlaNix.StaticMatrixFunction.matrix != null && m_mustReactivateShortCut)
                {
                    m_mustReactivateShortCut = false;
                    RenlaNix.StaticMatrixFunction.matrix.ActivateShortcut();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(RemoteControlManager.m_LogType, ex);
            }
            base.OnDeactivate(e);
        }

        /// <summary>
        /// Passes keys straight to the base form without extra handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Win Form Designer ...
        #region MyRegion
        /// <summary>
        /// Standard designer disposal of the component container, followed by the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private TabControl tabControl1;

        private System.ComponentModel.IContainer components;


        #endregion
        /// <summary>
        /// Designer layout. It also wires the tab KeyDown, Close button Click and FormClosed
        /// handlers that the rest of the class depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ipdButton3 = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.ipdButton3);
            this.pnlControls.Controls.Add(this.tabControl1);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(1128, 685);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(10, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1109, 610);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(tabControl1_KeyDown);
            // 
            // ipdButton3
            // 
            this.ipdButton3.AutoCheck = false;
            this.ipdButton3.AutoPaintButton = true;
            this.ipdButton3.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton3.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButton3.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButton3.Checked = false;
            this.ipdButton3.CheckedState = LorviDor.IpdButton.enumCheckState.IPD_BUTTON_CHECK_STATE_NORMAL;
            this.ipdButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButton3.DisplayMode = LorviDor.IpdButton.DisplayModes.DisplayTextOnly;
            this.ipdButton3.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton3.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton3.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton3.ImageAlign = LorviDor.IpdButton.enumImageAlign.ALIGN_MIDDLECENTER;
            this.ipdButton3.IndexImageChecked = -1;
            this.ipdButton3.IndexImageDisable = -1;
            this.ipdButton3.IndexImageEnable = -1;
            this.ipdButton3.IndexImageMouseHover = -1;
            this.ipdButton3.LinkSurroundToAutoCheck = false;
            this.ipdButton3.Location = new System.Drawing.Point(1027, 639);
            this.ipdButton3.MyImageList = null;
            this.ipdButton3.Name = "ipdButton3";
            this.ipdButton3.NextControlToFocus = null;
            this.ipdButton3.PreviousControlToFocus = null;
            this.ipdButton3.RadiusButton = 2F;
            this.ipdButton3.ResizeSurroundedButton = 4;
            this.ipdButton3.ShowFocus = true;
            this.ipdButton3.Size = new System.Drawing.Size(92, 20);
            this.ipdButton3.SpaceSeparator = false;
            this.ipdButton3.Surround = false;
            this.ipdButton3.SurroundAllow = false;
            this.ipdButton3.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton3.SurroundType = LorviDor.IpdButton.enumSurroundType.RECTANGLE_INSIDE_SURROUND;
            this.ipdButton3.TabIndex = 0;
            this.ipdButton3.TabStop = false;
            this.ipdButton3.Text = "Close";
            this.ipdButton3.TextAjust = LorviDor.IpdButton.enumTextAjust.TEXT_AJUST_LEFT;
            this.ipdButton3.TextAlign = LorviDor.IpdButton.enumTextAlign.ALIGN_MIDDLECENTER;
            this.ipdButton3.TextButton = "Close";
            this.ipdButton3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TEXT_BEFORE_IMAGE;
            this.ipdButton3.Click += new System.EventHandler(this.ipdButton3_Click);
            // 
            // RemoteControlManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanBeMinimized = true;
            this.ClientSize = new System.Drawing.Size(1133, 708);
            this.Minimize = true;
            this.Name = "RemoteControlManager";
            this.Text = "Remote Control Manager";
            this.TopMost = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RemoteControlManager_FormClosed);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IpdButton ipdButton3;

    }
}
