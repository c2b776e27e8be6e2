/*
 * Builds the "restore to" submenu under a parent menu item and runs restores of the selected
 * assets or asset items to a storage chosen from it. The submenu holds only a placeholder until it
 * opens. On opening, RefreshMenu rebuilds it: a default entry, then one entry per storage found by
 * a database query, each with ten page entries. Every entry carries an object[] tag of menu kind,
 * storage serial number and page byte. The click handler reads that tag, raises Click and passes
 * the selection in ListID to XFileManager. The caller must set ListID, and optionally TCIN, TCOUT,
 * ParentControl and PlayerControler, before the submenu is used.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;



using IPClipManager;
using XFileManager;
using static RenlaNix.CIPRemoteConstants;

namespace IpdContextMenu
{

    internal class RestoreTo : IDisposable
    {
        
        #region "Enum"

        /// <summary>
        /// Kind of entry stored in slot 0 of each item's tag; the click handler switches on it to
        /// choose between the default-storage path and the chosen-storage path.
        /// </summary>
        public enum MenuItem
        {
            RestoreToDefaultXT,
            RestoreToXT
        }

        #endregion

        #region "Members"

        private Int32 m_BinID = -1;
        public Int32 BinID
        {
            get
            {
                return m_BinID;
            }
            set
            {
                m_BinID = value;
            }
        }
        /// <summary>
        /// Log category passed to every Log.CLog.Log.AddException call in this class.
        /// </summary>
        private Int32 m_LogType = 93;
        /// <summary>
        /// IDs of the selected rows. The click handler does nothing when this is null or empty, and
        /// the permission checks and the train query run on it.
        /// </summary>
        private List<Int32> m_ListID;
        public List<Int32> ListID
        {
            get
            {
                return m_ListID;
            }
            set
            {
                m_ListID = value;
            }
        }


        GridElementType m_CurrentType;
        public GridElementType CurrentType
        {
            get { return m_CurrentType; }
            set { m_CurrentType = value; }
        }

        ToolStripMenuItem m_Father;
        IPClipManager.CIPClipManager m_IPClipManager;

        Control m_ParentControl;
        public Control ParentControl
        {
            get { return m_ParentControl; }
            set { m_ParentControl = value; }
        }

        /// <summary>
        /// When false, RefreshMenu leaves the drop-down empty after clearing it, so no restore
        /// entry is shown.
        /// </summary>
        private bool m_DisplayRestoreToXT = true;
        public bool DisplayRestoreToXT
        {
            get { return m_DisplayRestoreToXT; }
            set { m_DisplayRestoreToXT = value; }
        }
        private TimeCode m_TCIN;
        public TimeCode TCIN
        {
            get { return m_TCIN; }
            set { m_TCIN = value; }
        }
        private TimeCode m_TCOUT;
        public TimeCode TCOUT
        {
            get { return m_TCOUT; }
            set { m_TCOUT = value; }
        }

        private PlayerControler.CPlayerControler m_PlayerControler;
        public PlayerControler.CPlayerControler PlayerControler
        {
            get { return m_PlayerControler; }
            set { m_PlayerControler = value; }
        }

        /// <summary>
        /// Result of the last train query. It is filled on the first IsOnlyTrainSelected call and
        /// reused until RefreshMenu sets it back to null, so the query runs at most once per menu
        /// rebuild.
        /// </summary>
        private Boolean? m_IsOnlyTrainSelectedCache = null;

        /// <summary>
        /// Default-storage entry. It is built once and added again on every rebuild. Its tag holds
        /// serial 0 and page 0, but a click on it looks up the real default serial and restores
        /// with page 0xFF.
        /// </summary>
        ToolStripMenuItem tsmiDefaultXT;

        #endregion

        #region "Constructors"

        /// <summary>
        /// When _Father is null, no field is set and no handler is attached. InitToolStrip must run
        /// before ChangeLanguage, because ChangeLanguage writes to tsmiDefaultXT. The "ToLoad"
        /// placeholder keeps the drop-down non-empty, so WinForms can open it and raise
        /// DropDownOpening, where the real items are built.
        /// </summary>
        public RestoreTo(ToolStripMenuItem _Father, CIPClipManager _IPClipManager, GridElementType _ElementType)
        {
            try
            {
                if (_Father != null)
                {
                    m_Father = _Father;

                    m_IPClipManager = _IPClipManager;
                    m_CurrentType = _ElementType;

                    InitToolStrip();

                    ChangeLanguage();

                    m_Father.DropDownItems.Add("ToLoad");
                    m_Father.DropDownOpening += new EventHandler(m_Father_DropDownOpening);
                    m_Father.DropDownClosed += new EventHandler(m_Father_DropDownClosed);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region "Public methods"

        /// <summary>
        /// Reads the default entry's caption from the resource manager. It runs again on each
        /// RefreshMenu, so a language switch shows up the next time the submenu opens.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                tsmiDefaultXT.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_MENU_RESTOREDEFAULTXT");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Tag slot 1 is a boxed Int32 and slot 2 is a boxed Byte. toolStripMenuItem_Click unboxes
        /// them with exactly these types, so a tag built with an int in slot 2 would throw
        /// InvalidCastException on click, and the exception would be logged.
        /// </summary>
        private void InitToolStrip()
        {
            try
            {
                this.tsmiDefaultXT = new ToolStripMenuItem()
                {
                    Name = "tsmiDefaultXT", 
                    Tag = new object[] { MenuItem.RestoreToDefaultXT, 0, (Byte)0},
                    Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[290]
                };
                this.tsmiDefaultXT.Click += new EventHandler(toolStripMenuItem_Click);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Clears the drop-down and fills it again on each opening. Storage entries copy the
        /// parent's Enabled state. The default entry is enabled only when a default storage exists
        /// and the user may restore the selection.
        /// </summary>
        private void RefreshMenu()
        {
            CIpRemoteDb.CIpRemoteDb o = null;
            try
            {
                ChangeLanguage();
                m_Father.DropDownItems.Clear();

                // For asset grids this call fills m_IsOnlyTrainSelectedCache, and the cache is
                // reset at the end of the method.
                if (m_CurrentType == GridElementType.ASSET || m_CurrentType == GridElementType.ASSETITEM)
                {
                    IsOnlyTrainSelected(ListID);
                }

                if (m_DisplayRestoreToXT)
                {
                    tsmiDefaultXT.Enabled = ICanRestoreToDefaultXT(m_ListID);
                    m_Father.DropDownItems.Add(tsmiDefaultXT);

                    m_Father.DropDownItems.Add("-");

                    // Each storage entry's tag has page 255 (0xFF), which RestoreToXT treats as
                    // "no page" and sends to the overloads without a page argument.
                    Dictionary<Int32, String> dXTs = GetAllNetworkXT();
                    foreach (KeyValuePair<int, String> kvp in dXTs)
                    {
                        ToolStripMenuItem tsmiNetworkXT = new ToolStripMenuItem(kvp.Value);
                        tsmiNetworkXT.Tag = new object[] { MenuItem.RestoreToXT, kvp.Key, (Byte)255};
                        tsmiNetworkXT.Image = LorviDor.IpdImages.ipdImage.ImageList16x16.Images[290];
                        tsmiNetworkXT.Click += new EventHandler(toolStripMenuItem_Click);
                        tsmiNetworkXT.Enabled = (m_Father.Enabled);
                        m_Father.DropDownItems.Add(tsmiNetworkXT);

                        // Page entries map 1 to 9 to the same byte value, and page 10 to byte 0.
                        // Their Name is the index counted from zero. For example, iPage 3 gives
                        // tag page 3 and Name "2", and iPage 10 gives tag page 0 and Name "9".
                        for (int iPage = 1; iPage <= 10; iPage++)
                        {
                            ToolStripMenuItem tsmiPage = new ToolStripMenuItem();
                            tsmiPage.Text = JallaDex.JallaDex.RsxMgr.GetString("PAGE") + " " + iPage.ToString();
                            tsmiPage.Enabled = (m_Father.Enabled);
                            tsmiPage.Tag = new object[] { MenuItem.RestoreToXT, kvp.Key, iPage == 10 ? (Byte)0 : (Byte)iPage};
                            tsmiPage.Name = (iPage - 1).ToString();
                            tsmiPage.Click += new EventHandler(toolStripMenuItem_Click);
                            tsmiNetworkXT.DropDownItems.Add(tsmiPage);
                        }
                    }
                }

                m_IsOnlyTrainSelectedCache = null;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (o != null)
                    {
                        o.Destroy();
                        o = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Returns true unless the database counts every ID in _ListID as a match. For ASSET, a
        /// match is an asset with no online, status-1 train item. For ASSETITEM, a match is an
        /// online, status-1 item that is not a train. The method also returns true for a null or
        /// empty list, when the query does not return OK, and on an exception.
        /// </summary>
        public bool IsOnlyTrainSelected( List<Int32> _ListID)
        {
            bool bReturn = true;
            CIpRemoteDb.CIpRemoteDb o = null;
            try
            {
                if (_ListID != null && _ListID.Count > 0)
                {
                    if (!m_IsOnlyTrainSelectedCache.HasValue)
                    {
                        object objCount = null;
                        StringBuilder strSQLQuery = new StringBuilder();
                        switch (m_CurrentType) 
                        {
                            case GridElementType.ASSET:
                                strSQLQuery.Append("SELECT COUNT(Asset.ID) FROM Asset WHERE ( SELECT Count(AssetItem.ID) FROM AssetItem WHERE  AssetItem.AssetID = Asset.ID AND Online = " + 1 + " AND Status = " + 1 + " AND IsTrain = 1) = 0 AND ID IN (");
                                break;
                            case GridElementType.ASSETITEM:
                                strSQLQuery.Append("SELECT COUNT(AssetItem.ID) FROM AssetItem WHERE Online = " + 1 + " AND Status = " + 1 + " AND IsTrain = 0 AND ID IN (");
                                break;
                        }
                        // Each ID is appended with a trailing comma, and the last comma is then
                        // overwritten with ')'. For example, IDs 4 and 7 give "IN (4,7)".
                        foreach( Int32 iID  in _ListID)
                        {
                            strSQLQuery.Append(iID.ToString() + ",");  
                        }
                        
                        strSQLQuery[strSQLQuery.Length - 1] = ')';

                        o = new CIpRemoteDb.CIpRemoteDb(@"IsTrainSelected", m_LogType);
                        if (o.ExecScalar(ref objCount, strSQLQuery.ToString(), true) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // False only when the count equals the number of selected IDs, so a
                            // single selected train keeps the result true. The list must not hold
                            // duplicate IDs, because SQL IN counts each row once and the count
                            // could never reach the list size.
                            if (_ListID.Count == Convert.ToInt32(objCount.ToString()))
                            {
                                bReturn = false;
                            }
                        }

                        m_IsOnlyTrainSelectedCache = bReturn;
                    }
                    else
                    {
                        bReturn = m_IsOnlyTrainSelectedCache.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                bReturn = true;
            }
            finally
            {
                try
                {
                    if (o != null)
                    {
                        o.Destroy();
                        o = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Requires a default storage (a serial above 0) and RESTORE permission from UserManager on
        /// the ListID property's IDs.
        /// </summary>
        public bool ICanRestoreToDefaultXT(List<Int32> _ListID)
        {
            return (GetDefaultXTSerialNum() > 0 && UserManager.CUserManager.UserManager.CanI(UserManager.XTOPERATION.RESTORE, m_ListID.ToArray()));
        }
        public bool ICanRestore(List<Int32> _ListID)
        {
            return UserManager.CUserManager.UserManager.CanI(UserManager.XTOPERATION.RESTORE, m_ListID.ToArray());
        }

        #endregion

        #region "Delegates"

        /// <summary>
        /// Raised with the tag's kind, serial and page before the restore itself runs, for every
        /// click made while a selection exists.
        /// </summary>
        public event EventHandler Click;

        #endregion

        #region "Private methods"

        /// <summary>
        /// Looks up the default serial at click time rather than using the tag's value, then
        /// restores with page 0xFF, which means no page.
        /// </summary>
        private void RestoreToDefaultXT(List<Int32> _ListID)
        {
            try
            {
                Int32 iLsmSerialNum = GetDefaultXTSerialNum();
                RestoreToXT(_ListID, iLsmSerialNum, 0xFF);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sends the selection to XFileManager, using the item or asset call according to
        /// CurrentType. A page of 0xFF selects the overload without a page. If the boundary check
        /// fails, the boundaries are treated as unchanged. When they did change, the player's
        /// in/out points are reset after the restore call returns.
        /// </summary>
        private void RestoreToXT(List<Int32> _ListID, Int32 _LsmSerialNum, Byte _PageNum)
        {
            try
            {
                Boolean bBoundariesChanged = false;
                if (!XFileManager.CXFileManager.XFileManager.HaveBoudariesChanged(_ListID, this.m_TCIN, this.m_TCOUT, out bBoundariesChanged))
                {
                    bBoundariesChanged = false;
                }

                if (this.m_CurrentType == GridElementType.ASSETITEM)
                {
                    if (_PageNum == 0xFF)
                    {
                        CXFileManager.XFileManager.RestoreAssetItemWithMessage(m_ParentControl, _LsmSerialNum, m_TCIN, m_TCOUT, _ListID.ToArray());
                    }
                    else
                    {
                        CXFileManager.XFileManager.RestoreAssetItemWithMessage(m_ParentControl, _LsmSerialNum, _PageNum, m_TCIN, m_TCOUT, _ListID.ToArray());
                    }

                    if (bBoundariesChanged && this.PlayerControler != null)
                    {
                        this.PlayerControler.ResetInOutToOriginalValue();
                    }
                }
                else
                {
                    if (_PageNum == 0xFF)
                    {
                        CXFileManager.XFileManager.RestoreAssetWithMessage(m_ParentControl, _LsmSerialNum, m_TCIN, m_TCOUT, _ListID.ToArray());
                    }
                    else
                    {
                        CXFileManager.XFileManager.RestoreAssetWithMessage(m_ParentControl, _LsmSerialNum, _PageNum, m_TCIN, m_TCOUT, _ListID.ToArray());
                    }

                    if (bBoundariesChanged && this.PlayerControler != null)
                    {
                        this.PlayerControler.ResetInOutToOriginalValue();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }


        #endregion

        #region "Protected methods"

        /// <summary>
        /// Returns a map from serial number to name for storages that match the type, state and
        /// mode constants, skipping rows with a null column. The map is empty when the connection
        /// status is not 1 or the select is not OK. The method returns null on an exception, which
        /// includes a serial number that appears twice, since Dictionary.Add throws on a duplicate
        /// key.
        /// </summary>
        protected Dictionary<Int32, String> GetAllNetworkXT()
        {
            CIpRemoteDb.CIpRemoteDb o = null;
            SqlDataReader reader = null;
            Dictionary<Int32, String> dXTs = new Dictionary<int, string>();
            try
            {
                o = new CIpRemoteDb.CIpRemoteDb(@"GetAllNetworkXT", m_LogType);
                if (o.Status == 1)
                {
                    const string strQuery = @"SELECT SerialNumber, Name FROM Storage WHERE TypeMachine <> @1 AND State!= @2 AND Mode=@3 order by NumUser";
                    if (o.Select(ref reader, strQuery, TypeMachine.TYPE_SCREEN, StorageState.AVAILABLE, Mode.DSK) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0) && !reader.IsDBNull(1))
                            {
                                dXTs.Add(reader.GetInt32(0), reader.GetString(1));
                            }
                        }

                        // The reader is closed and set to null here, so the finally block closes
                        // it only when an exception came first.
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
                return null;
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }

                    if (o != null)
                    {
                        o.Destroy();
                        o = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return dXTs;
        }

        /// <summary>
        /// Returns the serial of the storage flagged [Default]=1 with the given type and state. It
        /// returns -1 when the query fails, yields null or DBNull, or yields a value that is not a
        /// boxed Int32.
        /// </summary>
        private Int32 GetDefaultXTSerialNum()
        {
            Int32 iLsmSerialNum = -1;
            CIpRemoteDb.CIpRemoteDb o = null;
            object objResult = null;

            const string strQuery = "SELECT SerialNumber FROM Storage WHERE Type=@1 AND State=@2 AND [Default]=1";

            try
            {
                o = new CIpRemoteDb.CIpRemoteDb(@"GetDefaultXT", m_LogType);
                if (o.Scalar(ref objResult, strQuery, (Byte)1, (Byte)2) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK &&
                    objResult != null && objResult != DBNull.Value && objResult is Int32)
                {
                    iLsmSerialNum = (int)objResult;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (o != null)
                    {
                        o.Destroy();
                        o = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return iLsmSerialNum;
        }

        #endregion

        #region "Events --> ToolStripMenuItem_Click"

        /// <summary>
        /// Puts the placeholder back, so that the next opening raises DropDownOpening again and
        /// rebuilds the list.
        /// </summary>
        void m_Father_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                m_Father.DropDownItems.Clear();
                m_Father.DropDownItems.Add("ToLoad");
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        void m_Father_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                RefreshMenu();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The tag is unboxed as MenuItem, Int32 and Byte. For a page-10 entry of storage 12, that
        /// gives RestoreToXT, 12 and 0. The default kind checks permission again before restoring.
        /// The whole menu is hidden after handling.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            Int32 iLsmSerialNum = -1;
            Byte bPageNum = 0xFF;
            try
            {
                ToolStripMenuItem currentMenuItem = sender as ToolStripMenuItem;

                if (currentMenuItem != null && m_ListID != null && m_ListID.Count > 0)
                {
                    MenuItem cMenuItem = (MenuItem)((Object[])currentMenuItem.Tag)[0];
                    iLsmSerialNum = (Int32)((Object[])currentMenuItem.Tag)[1];
                    bPageNum = (Byte)((Object[])currentMenuItem.Tag)[2];
                    if (Click != null)
                    {
                        Click(sender, new RestoreToXTEventArgs(cMenuItem, iLsmSerialNum, bPageNum));
                    }
                  
                    switch (cMenuItem)
                    {
                        case MenuItem.RestoreToDefaultXT:
                            if (ICanRestoreToDefaultXT(m_ListID))
                            {
                                RestoreToDefaultXT(m_ListID);
                            }
                            break;
                        case MenuItem.RestoreToXT:
                            RestoreToXT(m_ListID, iLsmSerialNum, bPageNum);
                            break;
                    }

                    Tools.HideWholeMenu(currentMenuItem);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only drops the references to the clip manager, parent control and player controller. The
        /// parent menu item and its handlers are left as they are.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_IPClipManager != null)
                {
                    m_IPClipManager = null;
                }
                if (m_ParentControl != null)
                {
                    m_ParentControl = null;
                }
                if (m_PlayerControler != null)
                {
                    m_PlayerControler = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }

    /// <summary>
    /// Read-only carrier of one clicked entry's tag values. The defaults -1 and 0xFF are always
    /// overwritten by the constructor.
    /// </summary>
    internal class RestoreToXTEventArgs : EventArgs
    {
        #region "Par"

        public RestoreTo.MenuItem MenuItem
        {
            get
            {
                return m_MenuItem;
            }
        }
        private RestoreTo.MenuItem m_MenuItem;

        public Int32 LsmSerialNum
        {
            get
            {
                return m_LsmSerialNum;
            }
        }
        private Int32 m_LsmSerialNum = -1;

        public Byte PageNum
        {
            get
            {
                return m_PageNum;
            }
        }
        private Byte m_PageNum = 0xFF;

        #endregion

        #region "Par initialization"

        private Int32 m_LogType = 93;

        #endregion

        #region "Contructors"

        public RestoreToXTEventArgs(RestoreTo.MenuItem _MenuItem, Int32 _LsmSerialNum, Byte _PageNum)
            : base()
        {
            try
            {
                this.m_MenuItem = _MenuItem;
                this.m_LsmSerialNum = _LsmSerialNum;
                this.m_PageNum = _PageNum;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
