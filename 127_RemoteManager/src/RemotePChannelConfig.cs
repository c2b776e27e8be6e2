/*
 * A WinForms user control for one channel of a RemoteP device: it shows which player channel the
 * device channel is linked to and which action each of five remote keys triggers. The constructor
 * registers the control in the RemotePChannel's config list, labels the five action buttons from
 * the channel's key-to-action map, and builds their right-click menus. The paint handler on
 * ipdLabel1 reads the player controller's current channel info and draws the Pgm/Prv/Fill/Key
 * tags, the link icons and the grid of linked players. Menu clicks, double-clicks and
 * drag-and-drop go back to RemotePChannel to save actions or to link and unlink channels, and
 * Dispose removes the control from the list it joined.
 */
using CLog = Log.CLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using CAVSP;
using RenlaNix;
using System.Data;
using Settings;

using Log;
using DragDropManager;
using RemoteController;

using PlayerControler;

using System.Resources;
using ComponentManager;
using JallaDex;
using UserManager;

namespace RemoteManager
{
    /// <summary>
    /// The user control RemotePChannelConfig : configuration for the RemoteP type Channel
    /// </summary>
    public partial class RemotePChannelConfig : UserControl, IRemoteChannelConfig
    {
        /// <summary>
        /// Category number passed to CLog.Log.AddException by every catch block in this control, so
        /// all exceptions logged here share one category.
        /// </summary>
        public const int m_LogType = 131;
        
        /// <summary>
        /// Channel model shared with the rest of the program; the constructor adds this control to
        /// its m_IRemoteChannelConfigList and Dispose removes it again.
        /// </summary>
        private RemotePChannel m_RemotePChannel;
        /// <summary>
        /// Parent configuration; tsmi_Click reads its cbApplyToAll check box and walks its Controls
        /// to apply a menu choice to every sibling RemotePChannelConfig.
        /// </summary>
        private RemotePConfig m_RemotePConfig;
        /// <summary>
        /// The image indexes
        /// </summary>
        public struct ImageIndex
        {
            /// <summary>
            /// Gang image Index
            /// </summary>
            public const int Gang = 0;
            /// <summary>
            /// Fill image Index
            /// </summary>
            public const int Fill = 1;
            /// <summary>
            /// Key image Index
            /// </summary>
            public const int Key = 2;
            /// <summary>
            /// Pgm image Index
            /// </summary>
            public const int Pgm = 3;
            /// <summary>
            /// Preview image Index
            /// </summary>
            public const int Preview = 4;
        }

        /// <summary>
        /// Create an Instance of the RemoteP Config
        /// </summary>
        /// <param name="_ChannelNum">The Channel number</param>
        /// <param name="_RemotePChannel">The RemoteP Channel</param>
        /// <param name="_RemotePConfig">The RemoteP Config</param>
        public RemotePChannelConfig(int _ChannelNum, RemotePChannel _RemotePChannel, RemotePConfig _RemotePConfig)
        {
            // Must run first: every designer field used below (ipdButton2..9, ipdLabel1,
            // btnChannel) is null until InitializeComponent creates it.
            InitializeComponent();
            m_ChannelNum = _ChannelNum;
            m_RemotePChannel = _RemotePChannel;
            m_RemotePConfig = _RemotePConfig;
            // Registers the control with its channel. Dispose removes it again, so a control that
            // is created must also be disposed or it stays in the channel's list.
            m_RemotePChannel.m_IRemoteChannelConfigList.Add(this);
            // Each of the five action buttons is labelled from the channel's stored action for its
            // key: ipdButton2 = Prv, 3 = Nxt, 5 = Cue, 7 = Ply, 9 = Pau. SpaceSeparator is turned
            // on only when the action text holds a line break.
            ipdButton2.SpaceSeparator = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Prv]).Contains("\n");
            ipdButton2.Text = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Prv]);
            ipdButton3.SpaceSeparator = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Nxt]).Contains("\n");
            ipdButton3.Text = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Nxt]);
            ipdButton5.SpaceSeparator = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Cue]).Contains("\n");
            ipdButton5.Text = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Cue]);
            ipdButton7.SpaceSeparator = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Ply]).Contains("\n");
            ipdButton7.Text = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Ply]);
            ipdButton9.SpaceSeparator = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Pau]).Contains("\n");
            ipdButton9.Text = RemotePChannel.GetStringAction(m_RemotePChannel.m_RemotePActions[RemoteP.RemotePKey.Pau]);
            // All the channel link display is drawn in Player_Paint. Invalidating ipdLabel1, as
            // DrawChannelName does, is how the display is refreshed.
            ipdLabel1.Paint += new PaintEventHandler(Player_Paint);

            // Builds the 20x20, 32-bit list of icons used by Player_Paint. Slot 0 is the icon
            // drawn next to a linked list position.
            if (m_imlstTree == null)
            {
                m_imlstTree = new ImageList();
                m_imlstTree.ImageSize = new Size(20, 20);
                
                m_imlstTree.ColorDepth = ColorDepth.Depth32Bit;
                m_imlstTree.TransparentColor = Color.Transparent;

                // Copies five images out of the shared LorviDor image lists into slots 0 to 4, in
                // the order they are added.
                m_imlstTree.Images.Add(LorviDor.IpdImages.ipdImage.ImageList24x24.Images[3]);
                m_imlstTree.Images.Add(LorviDor.IpdImages.ipdImage.ImageList16x16.Images[278]);
                m_imlstTree.Images.Add(LorviDor.IpdImages.ipdImage.ImageList16x16.Images[279]);
                m_imlstTree.Images.Add(LorviDor.IpdImages.ipdImage.ImageList32x32.Images[91]);
                m_imlstTree.Images.Add(LorviDor.IpdImages.ipdImage.ImageList32x32.Images[92]);
            }
            // These three run after the fields are assigned: DrawChannelName triggers a repaint,
            // ChangeLanguage sets the localized captions, and BuildRightClickMenu needs
            // m_RemotePChannel and the resource manager.
            DrawChannelName();
            ChangeLanguage();
            BuildRightClickMenu();
        }

        #region IRemoteChannelConfig Members

        /// <summary>
        /// Change language
        /// </summary>
        public void ChangeLanguage()
        {
            // Sets the two section captions and btnChannel's placeholder text. Player_Paint
            // overwrites btnChannel.Text with the channel name whenever a channel is linked. A
            // missing resource is logged and leaves the earlier text in place.
            try
            {
                lbLinkedChannels.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_LINKED_CHANNELS");
                lbButtonActions.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_BUTTONS_ACTIONS");
                btnChannel.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_NO_CHANNEL");
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e); 
            }
        }

        #endregion

        /// <summary>
        /// Build the right click Menu
        /// </summary>
        private void BuildRightClickMenu()
        {
            // Builds the right-click menus: each action button gets its own "Reset to default"
            // item, a separator and one item per RemotePAction. btnChannel gets "None", a
            // separator and the viewable player channels.
            string sResetToDefault = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_RESET_TO_DEFAULT");
            // Each control gets a fresh ContextMenuStrip. A WinForms ToolStripItem can belong to
            // only one strip, which is why separate item instances are made for every button
            // below.
            ipdButton2.ContextMenuStrip = new ContextMenuStrip();
            ipdButton3.ContextMenuStrip = new ContextMenuStrip();
            ipdButton5.ContextMenuStrip = new ContextMenuStrip();
            ipdButton7.ContextMenuStrip = new ContextMenuStrip();
            ipdButton9.ContextMenuStrip = new ContextMenuStrip();
            btnChannel.ContextMenuStrip = new ContextMenuStrip();
            System.Windows.Forms.ToolStripMenuItem murt = new System.Windows.Forms.ToolStripMenuItem(sResetToDefault);
            // This Name is the marker tsmi_Click tests for. The visible text is localized, but the
            // Name stays fixed, so the test works in any language.
            murt.Name = "Reset to default";
            System.Windows.Forms.ToolStripMenuItem m_Murt2 = new System.Windows.Forms.ToolStripMenuItem(sResetToDefault);
            m_Murt2.Name = "Reset to default";
            System.Windows.Forms.ToolStripMenuItem m_Murt3 = new System.Windows.Forms.ToolStripMenuItem(sResetToDefault);
            m_Murt3.Name = "Reset to default";
            System.Windows.Forms.ToolStripMenuItem m_Murt4 = new System.Windows.Forms.ToolStripMenuItem(sResetToDefault);
            m_Murt4.Name = "Reset to default";
            System.Windows.Forms.ToolStripMenuItem m_Murt5 = new System.Windows.Forms.ToolStripMenuItem(sResetToDefault);
            m_Murt5.Name = "Reset to default";
            ipdButton2.ContextMenuStrip.Items.Add(murt);
            ipdButton3.ContextMenuStrip.Items.Add(m_Murt2);
            ipdButton5.ContextMenuStrip.Items.Add(m_Murt3);
            ipdButton7.ContextMenuStrip.Items.Add(m_Murt4);
            ipdButton9.ContextMenuStrip.Items.Add(m_Murt5);
            // All five action menus share tsmi_Click. The handler finds which key was meant from
            // the menu's SourceControl, not from the item itself.
            murt.Click += new EventHandler(tsmi_Click);
            m_Murt2.Click += new EventHandler(tsmi_Click);
            m_Murt3.Click += new EventHandler(tsmi_Click);
            m_Murt4.Click += new EventHandler(tsmi_Click);
            m_Murt5.Click += new EventHandler(tsmi_Click);

            ipdButton2.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            ipdButton3.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            ipdButton5.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            ipdButton7.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            ipdButton9.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            // One item per enum value for each of the five buttons. The caption replaces
            // Environment.NewLine with a space so it fits on one menu line. Name keeps the raw
            // action string, which tsmi_Click compares against button texts and turns back into an
            // enum with GetEnumAction.
            foreach (RemotePChannel.RemotePAction eAct in Enum.GetValues(typeof(RemotePChannel.RemotePAction)))
            {
                System.Windows.Forms.ToolStripMenuItem tsmmenu0 = new System.Windows.Forms.ToolStripMenuItem(RemotePChannel.GetStringAction(eAct).Replace(Environment.NewLine, " "));
                tsmmenu0.Name = RemotePChannel.GetStringAction(eAct);
                System.Windows.Forms.ToolStripMenuItem tsmmenu1 = new System.Windows.Forms.ToolStripMenuItem(RemotePChannel.GetStringAction(eAct).Replace(Environment.NewLine, " "));
                tsmmenu1.Name = RemotePChannel.GetStringAction(eAct);
                System.Windows.Forms.ToolStripMenuItem tsmmenu2 = new System.Windows.Forms.ToolStripMenuItem(RemotePChannel.GetStringAction(eAct).Replace(Environment.NewLine, " "));
                tsmmenu2.Name = RemotePChannel.GetStringAction(eAct);
                System.Windows.Forms.ToolStripMenuItem tsmmenu3 = new System.Windows.Forms.ToolStripMenuItem(RemotePChannel.GetStringAction(eAct).Replace(Environment.NewLine, " "));
                tsmmenu3.Name = RemotePChannel.GetStringAction(eAct);
                System.Windows.Forms.ToolStripMenuItem tsmmenu4 = new System.Windows.Forms.ToolStripMenuItem(RemotePChannel.GetStringAction(eAct).Replace(Environment.NewLine, " "));
                tsmmenu4.Name = RemotePChannel.GetStringAction(eAct);
                tsmmenu0.Click += new EventHandler(tsmi_Click);
                tsmmenu1.Click += new EventHandler(tsmi_Click);
                tsmmenu2.Click += new EventHandler(tsmi_Click);
                tsmmenu3.Click += new EventHandler(tsmi_Click);
                tsmmenu4.Click += new EventHandler(tsmi_Click);
                ipdButton2.ContextMenuStrip.Items.Add(tsmmenu0);
                ipdButton3.ContextMenuStrip.Items.Add(tsmmenu1);
                ipdButton5.ContextMenuStrip.Items.Add(tsmmenu2);
                ipdButton7.ContextMenuStrip.Items.Add(tsmmenu3);
                ipdButton9.ContextMenuStrip.Items.Add(tsmmenu4);
            }

            m_RemotePChannel.m_PlayerControler.getPlayerChannels();

            // The "None" entry is named "None" so that tsmi0_Click can recognise it and unlink,
            // instead of treating it as a channel.
            System.Windows.Forms.ToolStripMenuItem m_Murt0 = new System.Windows.Forms.ToolStripMenuItem(JallaDex.JallaDex.RsxMgr.GetString("NONE"));
            m_Murt0.Name = "None";
            btnChannel.ContextMenuStrip.Items.Add(m_Murt0);
            m_Murt0.Click += new EventHandler(tsmi0_Click);
            btnChannel.ContextMenuStrip.Items.Add(new ToolStripSeparator());
                        
            // The user's ViewXtSetting decides the layout. With Mchannel_mlsm, each entry of the
            // player-channel array becomes a submenu named after it that holds its channels.
            // Otherwise all channels are added flat after the separator.
            CSettingList.ViewXTStructure ViewXTStructure = 0;
            CUserManager.UserManager.GetUserSetting(CSettingInfo.SettingsID.ViewXtSetting, ref ViewXTStructure);
            
            // The channel menu is filled once, here, from the player controller's current channel
            // array.
            CLsmInfo[] lsmInfoArray = m_RemotePChannel.m_PlayerControler.getPlayerChannels();
            System.Windows.Forms.ToolStripMenuItem Murt0 = null;
            for (int i = 0; i < lsmInfoArray.Length; i++)
            {
                System.Windows.Forms.ToolStripMenuItem grp = null;
                if (ViewXTStructure == CSettingList.ViewXTStructure.Mchannel_mlsm)
                {
                    grp = new System.Windows.Forms.ToolStripMenuItem(lsmInfoArray[i].Name);
                    grp.Name = lsmInfoArray[i].Name;
                    btnChannel.ContextMenuStrip.Items.Add(grp);
                }
                for (int j = 0; j < lsmInfoArray[i].Channels.Length; j++)
                {
                    // A channel is listed when the user is an admin, or when CanViewPlayer allows
                    // this serial and channel number.
                    if (CUserManager.UserManager.IsUserAdmin || CUserManager.UserManager.CanViewPlayer(lsmInfoArray[i].Channels[j].LsmSerialNum, lsmInfoArray[i].Channels[j].Num, true))
                    {
                        Murt0 = new System.Windows.Forms.ToolStripMenuItem(lsmInfoArray[i].Channels[j].ChannelName);
                        Murt0.Name = lsmInfoArray[i].Channels[j].ChannelName;
                        // The channel summary stored in Tag is what tsmi0_Click passes to
                        // LinkToChannel, by its serial number and channel number.
                        Murt0.Tag = lsmInfoArray[i].Channels[j];
                        Murt0.Click += new EventHandler(tsmi0_Click);
                        if (ViewXTStructure == CSettingList.ViewXTStructure.Mchannel_mlsm)
                        {
                            // grp is only non-null in the Mchannel_mlsm layout, and this branch is
                            // taken under that same condition.
                            grp.DropDownItems.Add(Murt0);
                        }
                        else
                        {
                            btnChannel.ContextMenuStrip.Items.Add(Murt0);
                        }
                    }
                }
            }
            
        }


        /// <summary>
        /// Channel number given to the constructor.
        /// </summary>
        private int m_ChannelNum;
        /// <summary>
        /// Draw the channel name
        /// </summary>
        public void DrawChannelName()
        {
            try
            {
                // Only requests repaints. The actual drawing of the channel name and tags happens
                // in Player_Paint on ipdLabel1, and btnChannel repaints itself.
                ipdLabel1.Invalidate();
                btnChannel.Invalidate();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        
        /// <summary>
        /// Font for the Pgm, Prv, Fill and Key tags drawn on ipdLabel1.
        /// </summary>
        private System.Drawing.Font m_currentFont = new Font(SystemFonts.DefaultFont, FontStyle.Regular);
        private ImageList m_imlstTree;
        /// <summary>
        /// Paint handler for ipdLabel1. It redraws the tag strip and rebuilds the linked-channel
        /// grid from m_PlayerControler.CurrentChannelInfo every time the label paints, so the grid
        /// always reflects the latest channel state.
        /// </summary>
        private void Player_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Forces the designer colors back onto btnChannel and the five action buttons.
                // Each property is assigned only when it differs, so a normal paint leaves them
                // untouched.
                if (btnChannel.ButtonColorFrom != Color.SlateGray)
                {
                    btnChannel.BackColor = Color.Transparent;
                    btnChannel.ButtonColorFrom = Color.SlateGray;
                    btnChannel.ButtonColorTo = Color.Azure;
                }
                if (ipdButton2.ButtonColorFrom != Color.Transparent)
                {
                    ipdButton2.ButtonColorFrom = Color.Transparent;
                    ipdButton2.ButtonColorTo = Color.Transparent;
                }
                if (ipdButton3.ButtonColorFrom != Color.Transparent)
                {
                    ipdButton3.ButtonColorFrom = Color.Transparent;
                    ipdButton3.ButtonColorTo = Color.Transparent;
                }
                if (ipdButton5.ButtonColorFrom != Color.Transparent)
                {
                    ipdButton5.ButtonColorFrom = Color.Transparent;
                    ipdButton5.ButtonColorTo = Color.Transparent;
                }
                if (ipdButton7.ButtonColorFrom != Color.Transparent)
                {
                    ipdButton7.ButtonColorFrom = Color.Transparent;
                    ipdButton7.ButtonColorTo = Color.Transparent;
                }
                if (ipdButton9.ButtonColorFrom != Color.Transparent)
                {
                    ipdButton9.ButtonColorFrom = Color.Transparent;
                    ipdButton9.ButtonColorTo = Color.Transparent;
                }

                CChannelInfos channelInfo = m_RemotePChannel.m_PlayerControler.CurrentChannelInfo;
                // Empties the grid first. The code below refills it only for a Pgm/Prv pair or for
                // linked players, so an unlinked channel shows an empty grid.
                dataGridView1.RowCount = 0;

                // pos is the x coordinate where tags and icons are drawn. Worked example with the
                // designer width of 89: a linked channel starts at 89 - 76 = 13, moves to 43 after
                // the +30 step, and to 64 for the position image after the icon.
                int pos = 3;
                // Clears the label with the control's background color before drawing, so the
                // previous tags do not stay visible.
                using (SolidBrush brush = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(brush, 0, 0, ipdLabel1.Size.Width, ipdLabel1.Size.Height);

                // ChannelIndex -1 means no player channel is linked. The else branch then shows
                // the "no channel" text and the full 162-pixel button.
                if (channelInfo.ChannelIndex != -1)
                {
                    // Becomes true when any tag or link icon is drawn. While it is true btnChannel
                    // keeps the narrower 130-pixel width; if nothing is drawn it goes back to 162.
                    bool bPgmPrv = false;
                    btnChannel.Text = channelInfo.DefaultName;
                    string chName = channelInfo.DefaultName;
                    pos = ipdLabel1.Width - 76;                   
                    // For the Pgm side of a pair, "Pgm" is drawn and the single grid row shows the
                    // other player from GetPgmOrPrvPlayer, typed "Prv". The Prv branch below
                    // mirrors this. The empty 20x20 bitmaps fill the two image columns so they
                    // show nothing.
                    if (channelInfo.PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.Pgm))
                    {
                        bPgmPrv = true;
                        e.Graphics.DrawString("Pgm", m_currentFont, Brushes.White, new Point(pos, 2));
                        string prevPlayer = m_RemotePChannel.m_PlayerControler.GetPgmOrPrvPlayer();
                        dataGridView1.RowCount = 1;
                        dataGridView1[0, 0].Value = prevPlayer;
                        dataGridView1[2, 0].Value = new Bitmap(20, 20);
                        dataGridView1[1, 0].Value = "Prv";
                        dataGridView1[3, 0].Value = new Bitmap(20, 20);
                        // Clears the automatic selection of the first row so the grid does not
                        // look highlighted.
                        dataGridView1.Rows[0].Selected = false;
                        
                        if (btnChannel.Width != 130)
                        {
                            btnChannel.Width = 130;
                        }
                    }
                    else if (channelInfo.PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.Prv))
                    {
                        
                        bPgmPrv = true;
                        e.Graphics.DrawString("Prv", m_currentFont, Brushes.White, new Point(pos, 2));
                        string pgmPlayer = m_RemotePChannel.m_PlayerControler.GetPgmOrPrvPlayer();
                        dataGridView1.RowCount = 1;
                        dataGridView1[0, 0].Value = pgmPlayer;
                        dataGridView1[2, 0].Value = new Bitmap(20, 20);
                        dataGridView1[1, 0].Value = "Pgm";
                        dataGridView1[3, 0].Value = new Bitmap(20, 20);
                        dataGridView1.Rows[0].Selected = false;
                        if (btnChannel.Width != 130)
                        {
                            btnChannel.Width = 130;
                        }
                    }

                    // A FillKeyID above zero means the channel is in a fill/key link. The tag
                    // drawn, "Fill" or "Key", depends on FillKeyType and is drawn at the same
                    // point as the Pgm/Prv tag.
                    if (channelInfo.FillKeyID > 0)
                    {
                        bPgmPrv = true;
                        if (channelInfo.FillKeyType == Convert.ToByte(CIPRemoteConstants.SyncType.Fill)) 
                        { 
                            e.Graphics.DrawString("Fill", m_currentFont, Brushes.White, new Point(pos, 2));
                            if (btnChannel.Width != 130)
                            {
                                btnChannel.Width = 130;
                            }
                        }
                        if (channelInfo.FillKeyType == Convert.ToByte(CIPRemoteConstants.SyncType.Key)) 
                        { 
                            e.Graphics.DrawString("Key", m_currentFont, Brushes.White, new Point(pos, 2));
                            if (btnChannel.Width != 130)
                            {
                                btnChannel.Width = 130;
                            }
                        }
                    }

                    pos+=30;

                    // A MSListID above zero means the channel belongs to a linked list. Icon slot
                    // 0 is drawn first, then the image for its position from GetPosImage, 21
                    // pixels further right.
                    if (channelInfo.MSListID > 0)
                    {
                        bPgmPrv = true;
                        e.Graphics.DrawImage(m_imlstTree.Images[0], new Point(pos, 0));
                        pos += 21;
                        e.Graphics.DrawImage(GetPosImage(channelInfo.MSListPos), new Point(pos, 2));
                    }
                    // For any fill/key or list link, the grid is rebuilt from GetAllLinkedPlayer.
                    // This replaces the Pgm/Prv row set above. RowCount is the list size minus
                    // one, for the current channel, which the loop skips.
                    if (channelInfo.MSListID > 0 || channelInfo.FillKeyID > 0)
                    {
                        List<CChannelInfos> lstPlayer = m_RemotePChannel.m_PlayerControler.GetAllLinkedPlayer();
                        dataGridView1.RowCount = lstPlayer.Count - 1;
                        int jj = 0;
                        foreach (CChannelInfos ch in lstPlayer)
                        {
                            string chName1 = ch.DefaultName;
                            // A player is listed only when its FillKeyType or MSListPos differs
                            // from the current channel's, which leaves out the current channel
                            // itself. Example: three linked players including this one give two
                            // rows, jj = 0 and 1.
                            if ((ch.FillKeyType != m_RemotePChannel.m_PlayerControler.CurrentChannelInfo.FillKeyType) || (ch.MSListPos != m_RemotePChannel.m_PlayerControler.CurrentChannelInfo.MSListPos))
                            {
                                dataGridView1[0, jj].Value = chName1;
                                dataGridView1[1, jj].Value = "";
                                dataGridView1[2, jj].Value = new Bitmap(20, 20);
                                dataGridView1[3, jj].Value = new Bitmap(20, 20);
                                
                                // Image columns 2 and 3 stay blank unless the player is in a list.
                                // Column 1 is "Fill" or "Key" for fill/key members and empty
                                // otherwise.
                                if (ch.MSListID > 0)
                                {
                                    dataGridView1[2, jj].Value = m_imlstTree.Images[0];
                                    dataGridView1[3, jj].Value = GetPosImage(ch.MSListPos);
                                }
                                if (ch.FillKeyID > 0)
                                {
                                    if (ch.FillKeyType == Convert.ToByte(CIPRemoteConstants.SyncType.Fill))
                                    {
                                        dataGridView1[1, jj].Value = "Fill";
                                    }
                                    else
                                    { 
                                        dataGridView1[1, jj].Value = "Key";
                                    }
                                }
                                dataGridView1.Rows[jj].Selected = false;
                                jj++;
                            }                        
                        }
                        // Once more than four rows are filled, the name column shrinks from its
                        // designed 129 to 109. Checking for 129 makes this happen only once across
                        // repaints.
                        if (jj > 4 && dataGridView1.Columns[0].Width == 129)
                        {
                            dataGridView1.Columns[0].Width -= 20;
                        }
                    }
                    // When no tag or icon was drawn, the button goes back to its full 162-pixel
                    // width.
                    if (!bPgmPrv && btnChannel.Width != 162)
                    {
                        btnChannel.Width = 162;
                    }
                }
                else
                {
                    btnChannel.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_NO_CHANNEL");
                    if (btnChannel.Width != 162)
                    {
                        btnChannel.Width = 162;
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Returns the icon for a list position: entry _NumPos + 153 of the shared 16x16 list, for
        /// example position 2 gives entry 155. If that lookup throws, the exception is logged and
        /// an empty 16x16 bitmap is returned, so callers always get an image.
        /// </summary>
        private System.Drawing.Image GetPosImage(int _NumPos)
        {
            System.Drawing.Image imgRetour = new Bitmap(16, 16);
            try
            {
                imgRetour = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[_NumPos + 153];
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return imgRetour;
        }

        /// <summary>
        /// Click handler for btnChannel's menu. Choosing the name already shown on the button does
        /// nothing. "None" unlinks the channel, and any other item links to the channel summary
        /// stored in its Tag, always with LsmChannelType.Log.
        /// </summary>
        private void tsmi0_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem tsmmenu = sender as System.Windows.Forms.ToolStripMenuItem;
                if (tsmmenu != null)
                {
                    if (tsmmenu.Name != btnChannel.Text)
                    {
                        if (tsmmenu.Name == "None")
                        {
                            m_RemotePChannel.UnlinkChannels();
                        }
                        else
                        {
                            CChannelSummaryInfos ch = tsmmenu.Tag as CChannelSummaryInfos;
                            m_RemotePChannel.LinkToChannel(ch.LsmSerialNum, CIPRemoteConstants.LsmChannelType.Log, ch.Num);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Puts all five keys back to their default actions: Prv→Previous, Nxt→Next, Pau→Pause,
        /// Ply→Play, Cue→GotoMarkIn. For each key it saves through the controller, replaces the
        /// entry in m_RemotePActions, and relabels the button. ResetAllColoredFunctions runs last,
        /// after every key is reset.
        /// </summary>
        private void ResetToDefault()
        {
            try
            {
                m_RemotePChannel.GetControler().Save(m_RemotePChannel.m_NumChannel, m_RemotePChannel.m_RemoteP.Device(), RemoteP.RemotePKey.Prv, RemotePChannel.RemotePAction.Previous);
                // Removes the key before adding it back, so the Add below never meets an existing
                // entry for the key.
                m_RemotePChannel.m_RemotePActions.Remove(RemoteP.RemotePKey.Prv);
                m_RemotePChannel.m_RemotePActions.Add(RemoteP.RemotePKey.Prv, RemotePChannel.RemotePAction.Previous);
                ipdButton2.SpaceSeparator = false;
                ipdButton2.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.Previous);
                m_RemotePChannel.GetControler().Save(m_RemotePChannel.m_NumChannel, m_RemotePChannel.m_RemoteP.Device(), RemoteP.RemotePKey.Nxt, RemotePChannel.RemotePAction.Next);
                m_RemotePChannel.m_RemotePActions.Remove(RemoteP.RemotePKey.Nxt);
                m_RemotePChannel.m_RemotePActions.Add(RemoteP.RemotePKey.Nxt, RemotePChannel.RemotePAction.Next);
                ipdButton3.SpaceSeparator = false;
                ipdButton3.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.Next);
                m_RemotePChannel.GetControler().Save(m_RemotePChannel.m_NumChannel, m_RemotePChannel.m_RemoteP.Device(), RemoteP.RemotePKey.Pau, RemotePChannel.RemotePAction.Pause);
                m_RemotePChannel.m_RemotePActions.Remove(RemoteP.RemotePKey.Pau);
                m_RemotePChannel.m_RemotePActions.Add(RemoteP.RemotePKey.Pau, RemotePChannel.RemotePAction.Pause);
                ipdButton9.SpaceSeparator = false;
                ipdButton9.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.Pause);
                m_RemotePChannel.GetControler().Save(m_RemotePChannel.m_NumChannel, m_RemotePChannel.m_RemoteP.Device(), RemoteP.RemotePKey.Ply, RemotePChannel.RemotePAction.Play);
                m_RemotePChannel.m_RemotePActions.Remove(RemoteP.RemotePKey.Ply);
                m_RemotePChannel.m_RemotePActions.Add(RemoteP.RemotePKey.Ply, RemotePChannel.RemotePAction.Play);
                ipdButton7.SpaceSeparator = false;
                ipdButton7.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.Play);
                m_RemotePChannel.GetControler().Save(m_RemotePChannel.m_NumChannel, m_RemotePChannel.m_RemoteP.Device(), RemoteP.RemotePKey.Cue, RemotePChannel.RemotePAction.GotoMarkIn);
                m_RemotePChannel.m_RemotePActions.Remove(RemoteP.RemotePKey.Cue);
                m_RemotePChannel.m_RemotePActions.Add(RemoteP.RemotePKey.Cue, RemotePChannel.RemotePAction.GotoMarkIn);
                ipdButton5.SpaceSeparator = false;
                ipdButton5.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.GotoMarkIn);
                m_RemotePChannel.ResetAllColoredFunctions();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared handler for all five action menus. The pressed key is found from the name of the
        /// button that opened the menu; a button name outside the five leaves it Unknow.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem tsmmenu = sender as System.Windows.Forms.ToolStripMenuItem;
                // SourceControl is the control the context menu was opened on, so the same menu
                // item instance tells the handler which button's key to change.
                LorviDor.IpdButton ipdButtonOwner = ((ContextMenuStrip)tsmmenu.Owner).SourceControl as LorviDor.IpdButton;
                RemoteP.RemotePKey RemotePKey = RemoteP.RemotePKey.Unknow;
                switch (ipdButtonOwner.Name)
                {
                    case "ipdButton2": RemotePKey = RemoteP.RemotePKey.Prv; break;
                    case "ipdButton3": RemotePKey = RemoteP.RemotePKey.Nxt; break;
                    case "ipdButton5": RemotePKey = RemoteP.RemotePKey.Cue; break;
                    case "ipdButton7": RemotePKey = RemoteP.RemotePKey.Ply; break;
                    case "ipdButton9": RemotePKey = RemoteP.RemotePKey.Pau; break;
                    default: break;
                }
                if (tsmmenu != null)
                {
                    // Items are told apart by Name, not by the localized caption. "Reset to
                    // default" resets either every sibling channel control, when Apply-to-all is
                    // checked, or only this one.
                    if (tsmmenu.Name == "Reset to default")
                    {
                        if (m_RemotePConfig.cbApplyToAll.Checked)
                        {
                            // Only direct children of the parent config that are
                            // RemotePChannelConfig controls are affected. This control is one of
                            // them, so it is reset as well.
                            foreach (Control ipdb in m_RemotePConfig.Controls)
                            {
                                if (ipdb is RemotePChannelConfig)
                                {
                                    ((RemotePChannelConfig)ipdb).ResetToDefault();
                                }
                            }
                        }
                        else
                        {

                            ResetToDefault();
                        }
                    }
                    else
                    {
                        if (m_RemotePConfig.cbApplyToAll.Checked)
                        {
                            foreach (Control ipdb in m_RemotePConfig.Controls)
                            {
                                if (ipdb is RemotePChannelConfig)
                                {
                                    // Keeps each action on at most one key per channel. Any button
                                    // of a sibling already showing the chosen action is cleared to
                                    // None and saved that way, before the action is put on the
                                    // button with the same name as the one the menu came from.
                                    if (((RemotePChannelConfig)ipdb).ipdButton2.Text == tsmmenu.Name)
                                    {
                                        ((RemotePChannelConfig)ipdb).ipdButton2.SpaceSeparator = false;
                                        ((RemotePChannelConfig)ipdb).ipdButton2.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                        ((RemotePChannelConfig)ipdb).m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Prv, RemotePChannel.RemotePAction.None);
                                    }
                                    if (((RemotePChannelConfig)ipdb).ipdButton3.Text == tsmmenu.Name)
                                    {
                                        ((RemotePChannelConfig)ipdb).ipdButton3.SpaceSeparator = false;
                                        ((RemotePChannelConfig)ipdb).ipdButton3.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                        ((RemotePChannelConfig)ipdb).m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Nxt, RemotePChannel.RemotePAction.None);
                                    }
                                    if (((RemotePChannelConfig)ipdb).ipdButton5.Text == tsmmenu.Name)
                                    {
                                        ((RemotePChannelConfig)ipdb).ipdButton5.SpaceSeparator = false;
                                        ((RemotePChannelConfig)ipdb).ipdButton5.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                        ((RemotePChannelConfig)ipdb).m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Cue, RemotePChannel.RemotePAction.None);
                                    }
                                    if (((RemotePChannelConfig)ipdb).ipdButton7.Text == tsmmenu.Name)
                                    {
                                        ((RemotePChannelConfig)ipdb).ipdButton7.SpaceSeparator = false;
                                        ((RemotePChannelConfig)ipdb).ipdButton7.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                        ((RemotePChannelConfig)ipdb).m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Ply, RemotePChannel.RemotePAction.None);
                                    }
                                    if (((RemotePChannelConfig)ipdb).ipdButton9.Text == tsmmenu.Name)
                                    {
                                        ((RemotePChannelConfig)ipdb).ipdButton9.SpaceSeparator = false;
                                        ((RemotePChannelConfig)ipdb).ipdButton9.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                        ((RemotePChannelConfig)ipdb).m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Pau, RemotePChannel.RemotePAction.None);
                                    }
                                    // The owner's button name is used to pick the matching button
                                    // on each sibling control, so the choice lands on the same key
                                    // across all channels.
                                    switch (ipdButtonOwner.Name)
                                    {
                                        case "ipdButton2":
                                            if (tsmmenu.Name.Contains("\n"))
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton2.SpaceSeparator = true;
                                                ((RemotePChannelConfig)ipdb).ipdButton2.Text = tsmmenu.Name;
                                            }
                                            else
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton2.SpaceSeparator = false;
                                                ((RemotePChannelConfig)ipdb).ipdButton2.Text = tsmmenu.Name;
                                            }
                                            break;
                                        case "ipdButton3":
                                            if (tsmmenu.Name.Contains("\n"))
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton3.SpaceSeparator = true;
                                                ((RemotePChannelConfig)ipdb).ipdButton3.Text = tsmmenu.Name;
                                            }
                                            else
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton3.SpaceSeparator = false;
                                                ((RemotePChannelConfig)ipdb).ipdButton3.Text = tsmmenu.Name;
                                            }
                                            break;
                                        case "ipdButton5":
                                            if (tsmmenu.Name.Contains("\n"))
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton5.SpaceSeparator = true;
                                                ((RemotePChannelConfig)ipdb).ipdButton5.Text = tsmmenu.Name;
                                            }
                                            else
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton5.SpaceSeparator = false;
                                                ((RemotePChannelConfig)ipdb).ipdButton5.Text = tsmmenu.Name;
                                            }
                                            break;
                                        case "ipdButton7":
                                            if (tsmmenu.Name.Contains("\n"))
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton7.SpaceSeparator = true;
                                                ((RemotePChannelConfig)ipdb).ipdButton7.Text = tsmmenu.Name;
                                            }
                                            else
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton7.SpaceSeparator = false;
                                                ((RemotePChannelConfig)ipdb).ipdButton7.Text = tsmmenu.Name;
                                            }
                                            break;
                                        case "ipdButton9":
                                            if (tsmmenu.Name.Contains("\n"))
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton9.SpaceSeparator = true;
                                                ((RemotePChannelConfig)ipdb).ipdButton9.Text = tsmmenu.Name;
                                            }
                                            else
                                            {
                                                ((RemotePChannelConfig)ipdb).ipdButton9.SpaceSeparator = false;
                                                ((RemotePChannelConfig)ipdb).ipdButton9.Text = tsmmenu.Name;
                                            }
                                            break;
                                        default: break;
                                    }

                                    ((RemotePChannelConfig)ipdb).m_RemotePChannel.SaveAction(RemotePKey, RemotePChannel.GetEnumAction(tsmmenu.Name));
                                }
                            }
                        }
                        else
                        {

                            // Same rule for this channel alone. Example: choosing "Play" from
                            // ipdButton3's menu while ipdButton7 shows Play first sets ipdButton7
                            // to None and saves Ply = None, then labels ipdButton3 "Play" and
                            // saves Nxt = Play.
                            if (ipdButton2.Text == tsmmenu.Name)
                            {
                                ipdButton2.SpaceSeparator = false;
                                ipdButton2.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Prv, RemotePChannel.RemotePAction.None);
                            }
                            if (ipdButton3.Text == tsmmenu.Name)
                            {
                                ipdButton3.SpaceSeparator = false;
                                ipdButton3.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Nxt, RemotePChannel.RemotePAction.None);
                            }
                            if (ipdButton5.Text == tsmmenu.Name)
                            {
                                ipdButton5.SpaceSeparator = false;
                                ipdButton5.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Cue, RemotePChannel.RemotePAction.None);
                            }
                            if (ipdButton7.Text == tsmmenu.Name)
                            {
                                ipdButton7.SpaceSeparator = false;
                                ipdButton7.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Ply, RemotePChannel.RemotePAction.None);
                            }
                            if (ipdButton9.Text == tsmmenu.Name)
                            {
                                ipdButton9.SpaceSeparator = false;
                                ipdButton9.Text = RemotePChannel.GetStringAction(RemotePChannel.RemotePAction.None);
                                m_RemotePChannel.SaveAction(RemoteP.RemotePKey.Pau, RemotePChannel.RemotePAction.None);
                            }

                            // The button shows the raw action string from Name, line break
                            // included. SpaceSeparator follows whether that string holds "\n", as
                            // in the constructor.
                            ipdButtonOwner.SpaceSeparator = tsmmenu.Name.Contains("\n");
                            ipdButtonOwner.Text = tsmmenu.Name;
                            m_RemotePChannel.SaveAction(RemotePKey, RemotePChannel.GetEnumAction(tsmmenu.Name));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Wired in the designer to both ipdLabel1 and btnChannel DoubleClick, so double-clicking
        /// either one unlinks the channel.
        /// </summary>
        private void ipdLabel1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                m_RemotePChannel.UnlinkChannels();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>Dropped player channels are linked through RemotePChannel.LinkToChannel.</summary>
        private void RemotePChannelConfig_DragOver(object sender, DragEventArgs e)
        {
            // Only data that carries a CExchangeObjects is accepted, with the Link effect.
            // Anything else shows the no-drop cursor and is not offered to DragDrop.
            e.Effect = e.Data.GetDataPresent(typeof(CExchangeObjects)) ? DragDropEffects.Link : DragDropEffects.None;
        }

        private void RemotePChannelConfig_DragDrop(object sender, DragEventArgs e)
        {
            // The as-cast yields null when the data is missing, and the drop is then ignored.
            CExchangeObjects cex = e.Data.GetData(typeof(CExchangeObjects)) as CExchangeObjects;
            if (cex != null)
                m_RemotePChannel.LinkToChannel(cex);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Undoes the registration made in the constructor. This runs whether or not disposing
            // is true, so the channel stops holding this control in its config list.
            m_RemotePChannel.m_IRemoteChannelConfigList.Remove(this);
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbLinkedChannels;
        private System.Windows.Forms.Label lbButtonActions;
        private LorviDor.IpdButton ipdButton2;
        private LorviDor.IpdButton ipdButton3;
        private LorviDor.IpdButton ipdButton5;
        private LorviDor.IpdButton ipdButton7;
        private LorviDor.IpdButton ipdButton9;
        /// <summary>
        /// Public, like groupBox1. Its Paint event is where Player_Paint draws the channel tags.
        /// </summary>
        public LorviDor.IpdLabel ipdLabel1;
        public System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Read-only grid of linked players. Column 0 holds the player name, 1 the
        /// "Pgm"/"Prv"/"Fill"/"Key" type text, and 2 and 3 the list icon and the position image.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn chName;
        /// <summary>
        /// Shows the linked channel's name and opens the channel picker menu. Its width switches
        /// between 130 and 162 in Player_Paint.
        /// </summary>
        private LorviDor.IpdButton btnChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewImageColumn Gan;
        private System.Windows.Forms.DataGridViewImageColumn GanNum;

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemotePChannelConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbLinkedChannels = new System.Windows.Forms.Label();
            this.lbButtonActions = new System.Windows.Forms.Label();
            this.ipdLabel1 = new LorviDor.IpdLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnChannel = new LorviDor.IpdButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.NameC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gan = new System.Windows.Forms.DataGridViewImageColumn();
            this.GanNum = new System.Windows.Forms.DataGridViewImageColumn();
            this.ipdButton9 = new LorviDor.IpdButton();
            this.ipdButton7 = new LorviDor.IpdButton();
            this.ipdButton5 = new LorviDor.IpdButton();
            this.ipdButton3 = new LorviDor.IpdButton();
            this.ipdButton2 = new LorviDor.IpdButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbLinkedChannels
            // 
            this.lbLinkedChannels.AutoSize = true;
            this.lbLinkedChannels.Location = new System.Drawing.Point(10, 64);
            this.lbLinkedChannels.Name = "lbLinkedChannels";
            this.lbLinkedChannels.Size = new System.Drawing.Size(91, 13);
            this.lbLinkedChannels.TabIndex = 2;
            this.lbLinkedChannels.Text = "Linked channels :";
            // 
            // lbButtonActions
            // 
            this.lbButtonActions.AutoSize = true;
            this.lbButtonActions.Location = new System.Drawing.Point(10, 201);
            this.lbButtonActions.Name = "lbButtonActions";
            this.lbButtonActions.Size = new System.Drawing.Size(86, 13);
            this.lbButtonActions.TabIndex = 4;
            this.lbButtonActions.Text = "Buttons actions :";
            // 
            // ipdLabel1
            // 
            this.ipdLabel1.AutoPaintButton = true;
            this.ipdLabel1.BackColor = System.Drawing.Color.Transparent;
            this.ipdLabel1.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.ipdLabel1.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.ipdLabel1.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdLabel1.ImageAlign = LorviDor.IpdLabel.enumImageAlign.MiddleRight;
            this.ipdLabel1.IndexImage = -1;
            this.ipdLabel1.LabelForeColor = System.Drawing.Color.White;
            this.ipdLabel1.Location = new System.Drawing.Point(133, 28);
            this.ipdLabel1.MyImageList = null;
            this.ipdLabel1.Name = "ipdLabel1";
            this.ipdLabel1.Radius = 0F;
            this.ipdLabel1.Size = new System.Drawing.Size(89, 20);
            this.ipdLabel1.TabIndex = 12;
            this.ipdLabel1.TextAlign = LorviDor.IpdLabel.enumTextAlign.MiddleCenter;
            this.ipdLabel1.TextImageRelation = LorviDor.IpdLabel.enumTextImageRelation.TextBeforeImage;
            this.ipdLabel1.DoubleClick += new System.EventHandler(this.ipdLabel1_DoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnChannel);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.ipdLabel1);
            this.groupBox1.Controls.Add(this.ipdButton9);
            this.groupBox1.Controls.Add(this.ipdButton7);
            this.groupBox1.Controls.Add(this.ipdButton5);
            this.groupBox1.Controls.Add(this.ipdButton3);
            this.groupBox1.Controls.Add(this.ipdButton2);
            this.groupBox1.Controls.Add(this.lbButtonActions);
            this.groupBox1.Controls.Add(this.lbLinkedChannels);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(228, 464);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnChannel
            // 
            this.btnChannel.AutoCheck = false;
            this.btnChannel.AutoPaintButton = true;
            this.btnChannel.BackColor = System.Drawing.Color.Transparent;
            this.btnChannel.ButtonColorFrom = System.Drawing.Color.SlateGray;
            this.btnChannel.ButtonColorTo = System.Drawing.Color.Azure;
            this.btnChannel.Checked = false;
            this.btnChannel.CheckedState = LorviDor.IpdButton.enumCheckState.FullButton;
            this.btnChannel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChannel.DisplayMode = LorviDor.IpdButton.DisplayModes.PaintMode;
            this.btnChannel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.btnChannel.EnabledColorTo = System.Drawing.Color.White;
            this.btnChannel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChannel.ForeColorButton = System.Drawing.Color.White;
            this.btnChannel.ImageAlign = LorviDor.IpdButton.enumImageAlign.AllCenter;
            this.btnChannel.IndexImageChecked = -1;
            this.btnChannel.IndexImageDisable = -1;
            this.btnChannel.IndexImageEnable = -1;
            this.btnChannel.IndexImageMouseHover = -1;
            this.btnChannel.LinkSurroundToAutoCheck = false;
            this.btnChannel.Location = new System.Drawing.Point(6, 24);
            this.btnChannel.MyImageList = null;
            this.btnChannel.Name = "btnChannel";
            this.btnChannel.NextControlToFocus = null;
            this.btnChannel.PreviousControlToFocus = null;
            this.btnChannel.RadiusButton = 10F;
            this.btnChannel.ResizeSurroundedButton = 4;
            this.btnChannel.ShowFocus = false;
            this.btnChannel.Size = new System.Drawing.Size(126, 25);
            this.btnChannel.SpaceSeparator = false;
            this.btnChannel.Surround = false;
            this.btnChannel.SurroundAllow = false;
            this.btnChannel.SurroundColor = System.Drawing.Color.Empty;
            this.btnChannel.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundSmall;
            this.btnChannel.TabIndex = 0;
            this.btnChannel.TabStop = false;
            this.btnChannel.Text = "No Channel";
            this.btnChannel.TextAjust = LorviDor.IpdButton.enumTextAjust.TextAddSpace;
            this.btnChannel.TextAlign = LorviDor.IpdButton.enumTextAlign.AllCenter;
            this.btnChannel.TextButton = "No Channel";
            this.btnChannel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.TextAboveImage;
            this.btnChannel.DoubleClick += new System.EventHandler(this.ipdLabel1_DoubleClick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameC,
            this.Type,
            this.Gan,
            this.GanNum});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dataGridView1.Location = new System.Drawing.Point(13, 81);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(206, 117);
            this.dataGridView1.TabIndex = 13;
            // 
            // NameC
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.NameC.DefaultCellStyle = dataGridViewCellStyle2;
            this.NameC.HeaderText = "Column1";
            this.NameC.Name = "NameC";
            this.NameC.ReadOnly = true;
            this.NameC.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NameC.Width = 129;
            // 
            // Type
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.Type.DefaultCellStyle = dataGridViewCellStyle3;
            this.Type.HeaderText = "Column1";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Type.Width = 31;
            // 
            // Gan
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle8.NullValue");
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.Gan.DefaultCellStyle = dataGridViewCellStyle4;
            this.Gan.HeaderText = "Column1";
            this.Gan.Name = "Gan";
            this.Gan.ReadOnly = true;
            this.Gan.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Gan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Gan.Width = 21;
            // 
            // GanNum
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.NullValue = resources.GetObject("dataGridViewCellStyle9.NullValue");
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.GanNum.DefaultCellStyle = dataGridViewCellStyle5;
            this.GanNum.HeaderText = "Column1";
            this.GanNum.Name = "GanNum";
            this.GanNum.ReadOnly = true;
            this.GanNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GanNum.Width = 21;
            // 
            // ipdButton9
            // 
            this.ipdButton9.AutoCheck = false;
            this.ipdButton9.AutoPaintButton = true;
            this.ipdButton9.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton9.BackgroundImage = global::RemoteManager.Properties.Resources.button;
            this.ipdButton9.ButtonColorFrom = System.Drawing.Color.Transparent;
            this.ipdButton9.ButtonColorTo = System.Drawing.Color.Transparent;
            this.ipdButton9.Checked = false;
            this.ipdButton9.CheckedState = LorviDor.IpdButton.enumCheckState.FullButton;
            this.ipdButton9.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButton9.DisplayMode = LorviDor.IpdButton.DisplayModes.PaintMode;
            this.ipdButton9.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton9.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton9.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton9.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton9.ImageAlign = LorviDor.IpdButton.enumImageAlign.AllCenter;
            this.ipdButton9.IndexImageChecked = -1;
            this.ipdButton9.IndexImageDisable = -1;
            this.ipdButton9.IndexImageEnable = -1;
            this.ipdButton9.IndexImageMouseHover = -1;
            this.ipdButton9.LinkSurroundToAutoCheck = false;
            this.ipdButton9.Location = new System.Drawing.Point(32, 295);
            this.ipdButton9.MyImageList = null;
            this.ipdButton9.Name = "ipdButton9";
            this.ipdButton9.NextControlToFocus = null;
            this.ipdButton9.PreviousControlToFocus = null;
            this.ipdButton9.RadiusButton = 2F;
            this.ipdButton9.ResizeSurroundedButton = 4;
            this.ipdButton9.ShowFocus = true;
            this.ipdButton9.Size = new System.Drawing.Size(69, 69);
            this.ipdButton9.SpaceSeparator = false;
            this.ipdButton9.Surround = false;
            this.ipdButton9.SurroundAllow = false;
            this.ipdButton9.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton9.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundSmall;
            this.ipdButton9.TabIndex = 0;
            this.ipdButton9.TabStop = false;
            this.ipdButton9.Text = "ipdButton9";
            this.ipdButton9.TextAjust = LorviDor.IpdButton.enumTextAjust.TextAddSpace;
            this.ipdButton9.TextAlign = LorviDor.IpdButton.enumTextAlign.AllCenter;
            this.ipdButton9.TextButton = "ipdButton9";
            this.ipdButton9.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // ipdButton7
            // 
            this.ipdButton7.AutoCheck = false;
            this.ipdButton7.AutoPaintButton = true;
            this.ipdButton7.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton7.BackgroundImage = global::RemoteManager.Properties.Resources.button;
            this.ipdButton7.ButtonColorFrom = System.Drawing.Color.Transparent;
            this.ipdButton7.ButtonColorTo = System.Drawing.Color.Transparent;
            this.ipdButton7.Checked = false;
            this.ipdButton7.CheckedState = LorviDor.IpdButton.enumCheckState.FullButton;
            this.ipdButton7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButton7.DisplayMode = LorviDor.IpdButton.DisplayModes.PaintMode;
            this.ipdButton7.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton7.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton7.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton7.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton7.ImageAlign = LorviDor.IpdButton.enumImageAlign.AllCenter;
            this.ipdButton7.IndexImageChecked = -1;
            this.ipdButton7.IndexImageDisable = -1;
            this.ipdButton7.IndexImageEnable = -1;
            this.ipdButton7.IndexImageMouseHover = -1;
            this.ipdButton7.LinkSurroundToAutoCheck = false;
            this.ipdButton7.Location = new System.Drawing.Point(78, 380);
            this.ipdButton7.MyImageList = null;
            this.ipdButton7.Name = "ipdButton7";
            this.ipdButton7.NextControlToFocus = null;
            this.ipdButton7.PreviousControlToFocus = null;
            this.ipdButton7.RadiusButton = 2F;
            this.ipdButton7.ResizeSurroundedButton = 4;
            this.ipdButton7.ShowFocus = true;
            this.ipdButton7.Size = new System.Drawing.Size(69, 69);
            this.ipdButton7.SpaceSeparator = false;
            this.ipdButton7.Surround = false;
            this.ipdButton7.SurroundAllow = false;
            this.ipdButton7.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton7.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundSmall;
            this.ipdButton7.TabIndex = 11;
            this.ipdButton7.TabStop = false;
            this.ipdButton7.Text = "ipdButton7";
            this.ipdButton7.TextAjust = LorviDor.IpdButton.enumTextAjust.TextAddSpace;
            this.ipdButton7.TextAlign = LorviDor.IpdButton.enumTextAlign.AllCenter;
            this.ipdButton7.TextButton = "ipdButton7";
            this.ipdButton7.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // ipdButton5
            // 
            this.ipdButton5.AutoCheck = false;
            this.ipdButton5.AutoPaintButton = true;
            this.ipdButton5.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton5.BackgroundImage = global::RemoteManager.Properties.Resources.button;
            this.ipdButton5.ButtonColorFrom = System.Drawing.Color.Transparent;
            this.ipdButton5.ButtonColorTo = System.Drawing.Color.Transparent;
            this.ipdButton5.Checked = false;
            this.ipdButton5.CheckedState = LorviDor.IpdButton.enumCheckState.FullButton;
            this.ipdButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButton5.DisplayMode = LorviDor.IpdButton.DisplayModes.PaintMode;
            this.ipdButton5.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton5.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton5.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton5.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton5.ImageAlign = LorviDor.IpdButton.enumImageAlign.AllCenter;
            this.ipdButton5.IndexImageChecked = -1;
            this.ipdButton5.IndexImageDisable = -1;
            this.ipdButton5.IndexImageEnable = -1;
            this.ipdButton5.IndexImageMouseHover = -1;
            this.ipdButton5.LinkSurroundToAutoCheck = false;
            this.ipdButton5.Location = new System.Drawing.Point(126, 295);
            this.ipdButton5.MyImageList = null;
            this.ipdButton5.Name = "ipdButton5";
            this.ipdButton5.NextControlToFocus = null;
            this.ipdButton5.PreviousControlToFocus = null;
            this.ipdButton5.RadiusButton = 2F;
            this.ipdButton5.ResizeSurroundedButton = 4;
            this.ipdButton5.ShowFocus = true;
            this.ipdButton5.Size = new System.Drawing.Size(69, 69);
            this.ipdButton5.SpaceSeparator = false;
            this.ipdButton5.Surround = false;
            this.ipdButton5.SurroundAllow = false;
            this.ipdButton5.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton5.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundSmall;
            this.ipdButton5.TabIndex = 9;
            this.ipdButton5.TabStop = false;
            this.ipdButton5.Text = "ipdButton5";
            this.ipdButton5.TextAjust = LorviDor.IpdButton.enumTextAjust.TextAddSpace;
            this.ipdButton5.TextAlign = LorviDor.IpdButton.enumTextAlign.AllCenter;
            this.ipdButton5.TextButton = "ipdButton5";
            this.ipdButton5.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // ipdButton3
            // 
            this.ipdButton3.AutoCheck = false;
            this.ipdButton3.AutoPaintButton = true;
            this.ipdButton3.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton3.BackgroundImage = global::RemoteManager.Properties.Resources.button;
            this.ipdButton3.ButtonColorFrom = System.Drawing.Color.Transparent;
            this.ipdButton3.ButtonColorTo = System.Drawing.Color.Transparent;
            this.ipdButton3.Checked = false;
            this.ipdButton3.CheckedState = LorviDor.IpdButton.enumCheckState.FullButton;
            this.ipdButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButton3.DisplayMode = LorviDor.IpdButton.DisplayModes.PaintMode;
            this.ipdButton3.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton3.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton3.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton3.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton3.ImageAlign = LorviDor.IpdButton.enumImageAlign.AllCenter;
            this.ipdButton3.IndexImageChecked = -1;
            this.ipdButton3.IndexImageDisable = -1;
            this.ipdButton3.IndexImageEnable = -1;
            this.ipdButton3.IndexImageMouseHover = -1;
            this.ipdButton3.LinkSurroundToAutoCheck = false;
            this.ipdButton3.Location = new System.Drawing.Point(126, 220);
            this.ipdButton3.MyImageList = null;
            this.ipdButton3.Name = "ipdButton3";
            this.ipdButton3.NextControlToFocus = null;
            this.ipdButton3.PreviousControlToFocus = null;
            this.ipdButton3.RadiusButton = 2F;
            this.ipdButton3.ResizeSurroundedButton = 4;
            this.ipdButton3.ShowFocus = true;
            this.ipdButton3.Size = new System.Drawing.Size(69, 69);
            this.ipdButton3.SpaceSeparator = false;
            this.ipdButton3.Surround = false;
            this.ipdButton3.SurroundAllow = false;
            this.ipdButton3.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton3.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundSmall;
            this.ipdButton3.TabIndex = 7;
            this.ipdButton3.TabStop = false;
            this.ipdButton3.Text = "ipdButton3";
            this.ipdButton3.TextAjust = LorviDor.IpdButton.enumTextAjust.TextAddSpace;
            this.ipdButton3.TextAlign = LorviDor.IpdButton.enumTextAlign.AllCenter;
            this.ipdButton3.TextButton = "ipdButton3";
            this.ipdButton3.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // ipdButton2
            // 
            this.ipdButton2.AutoCheck = false;
            this.ipdButton2.AutoPaintButton = true;
            this.ipdButton2.BackColor = System.Drawing.Color.Transparent;
            this.ipdButton2.BackgroundImage = global::RemoteManager.Properties.Resources.button;
            this.ipdButton2.ButtonColorFrom = System.Drawing.Color.Transparent;
            this.ipdButton2.ButtonColorTo = System.Drawing.Color.Transparent;
            this.ipdButton2.Checked = false;
            this.ipdButton2.CheckedState = LorviDor.IpdButton.enumCheckState.FullButton;
            this.ipdButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ipdButton2.DisplayMode = LorviDor.IpdButton.DisplayModes.PaintMode;
            this.ipdButton2.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButton2.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButton2.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButton2.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButton2.ImageAlign = LorviDor.IpdButton.enumImageAlign.AllCenter;
            this.ipdButton2.IndexImageChecked = -1;
            this.ipdButton2.IndexImageDisable = -1;
            this.ipdButton2.IndexImageEnable = -1;
            this.ipdButton2.IndexImageMouseHover = -1;
            this.ipdButton2.LinkSurroundToAutoCheck = false;
            this.ipdButton2.Location = new System.Drawing.Point(32, 219);
            this.ipdButton2.MyImageList = null;
            this.ipdButton2.Name = "ipdButton2";
            this.ipdButton2.NextControlToFocus = null;
            this.ipdButton2.PreviousControlToFocus = null;
            this.ipdButton2.RadiusButton = 2F;
            this.ipdButton2.ResizeSurroundedButton = 4;
            this.ipdButton2.ShowFocus = true;
            this.ipdButton2.Size = new System.Drawing.Size(69, 69);
            this.ipdButton2.SpaceSeparator = false;
            this.ipdButton2.Surround = false;
            this.ipdButton2.SurroundAllow = false;
            this.ipdButton2.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButton2.SurroundType = LorviDor.IpdButton.enumSurroundType.SurroundSmall;
            this.ipdButton2.TabIndex = 5;
            this.ipdButton2.TabStop = false;
            this.ipdButton2.Text = "ipdButton2";
            this.ipdButton2.TextAjust = LorviDor.IpdButton.enumTextAjust.TextAddSpace;
            this.ipdButton2.TextAlign = LorviDor.IpdButton.enumTextAlign.AllCenter;
            this.ipdButton2.TextButton = "ipdButton2";
            this.ipdButton2.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.ImageBeforeText;
            // 
            // RemotePChannelConfig
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "RemotePChannelConfig";
            this.Size = new System.Drawing.Size(236, 471);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.RemotePChannelConfig_DragOver);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.RemotePChannelConfig_DragDrop);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
