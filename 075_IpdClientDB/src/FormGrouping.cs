/*
 * Lets the user drop one clip, or one clip element, onto the form's panel or element list, then
 * shows that clip's name and lists its elements. While dragging and on drop, GetDroppedClip
 * accepts a single object of type Asset or AssetItem for which IsTrain returns false. IsTrain asks
 * the remote database and caches the last ID, type and answer in three fields, so repeated
 * drag-over events do not query again. On drop, an element is resolved to its parent asset, which
 * is loaded into m_CurrentAsset and read by FillAssetItemList to rebuild the list. Caught
 * exceptions are logged under log type 8.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using IpdDataObject;
using CLog = Log.CLog;

namespace IpdClientDB
{
	/// <summary>
	/// Form pour effectuer un regroupement de clip
	/// </summary>
	public partial class FormGrouping : LorviDor.IpdForm
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ListView listAssetItemSource;
		private System.Windows.Forms.GroupBox gbAsset;
		private System.Windows.Forms.TextBox txtName;
        private Label lblName;
        private Label lblLimitOut;
        private TextBox txtLimitOut;
        private Label lblLimitIn;
        private TextBox txtLimitIn;
        private Label lblTCOut;
        private TextBox txtTCOut;
        private Label lblTCIn;
        private TextBox txtTCIn;
        /// <summary>
        /// The clip currently displayed. It is null until a drop succeeds and is replaced only by a
        /// drop whose asset loads.
        /// </summary>
        private Asset m_CurrentAsset;
        private Panel panel1;
        private TextBox txtErrorMessage;
        /// <summary>
        /// IsTrain cache key; -1 means no ID is cached yet, and it can never match a query because
        /// queries run only for IDs above zero.
        /// </summary>
        private int m_IsTrain_CacheID = -1;
        private bool m_IsTrain_CacheResult = false;
        private RenlaNix.ExchangeObjectType m_IsTrain_CacheType = RenlaNix.ExchangeObjectType.None;
        /// <summary>
        /// Log category passed to CLog with every caught exception.
        /// </summary>
        private int m_LogType = 8;



        public FormGrouping()
        {
            try
            {
                InitializeComponent();
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                // Resource strings replace the designer's label and title texts, so this must
                // follow InitializeComponent.
                this.lblLimitIn.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FORMGROUPING_LIMITIN");
                this.lblTCIn.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FORMGROUPING_TCIN");
                this.lblTCOut.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FORMGROUPING_TCOUT");
                this.lblLimitOut.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FORMGROUPING_LIMITOUT");
                this.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_FORMGROUPING_TITLE");
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        #region IsTrain private
        /// <summary>
        /// Returns false only when the count query succeeds and yields exactly 1; a count of 0 or
        /// more than 1, a failed query or an exception gives true. The counted rows must be online
        /// and ready, and must either be essence elements with a non-zero LsmID and IsTrain = 0, or
        /// be of any non-essence type.
        /// </summary>
        private bool IsTrain(int _ID, RenlaNix.ExchangeObjectType _Type)
        {
            bool _Return = true;
            string _Query = "";
            CIpRemoteDb.CIpRemoteDb _remoteDB = null;
            try
            {
                // A repeat call with the same ID and type, or any ID of zero or below, skips the database
                // and returns the cached result. With ID 0 or below that is the last result
                // cached, or false if none yet.
                if (_ID > 0 && (m_IsTrain_CacheID != _ID || m_IsTrain_CacheType != _Type))
                {
                    Object _Result = null;
                    // Callers here pass only Asset or AssetItem, the two types checked by
                    // GetDroppedClip.
                    switch (_Type)
                    {
                        case RenlaNix.ExchangeObjectType.AssetItem:
                            _Query = "SELECT COUNT(DISTINCT AssetID) FROM AssetItem WHERE Online = " + (int)RenlaNix.CIPRemoteConstants.AssetOnline.Online +
                                     " AND Status = " + (int)RenlaNix.CIPRemoteConstants.AssetItemStatus.Ready + //Elt revisé su bon status
                                     " AND ((Type = " + (int)RenlaNix.CIPRemoteConstants.AssetItemType.ESSence + " AND LsmID IS NOT NULL AND LsmID <> 0 AND IsTrain = 0) " +
                                        "OR Type <> " + (int)RenlaNix.CIPRemoteConstants.AssetItemType.ESSence +
                                     ") AND AssetID  = " + _ID;
                            break;
                        case RenlaNix.ExchangeObjectType.Asset:
                            _Query = "SELECT COUNT(AssetItem.ID) FROM AssetItem WHERE Online = " + (int)RenlaNix.CIPRemoteConstants.AssetOnline.Online +
                                     " AND Status = " + (int)RenlaNix.CIPRemoteConstants.AssetItemStatus.Ready + //Elt revisé su bon status
                                     " AND ((Type = " + (int)RenlaNix.CIPRemoteConstants.AssetItemType.ESSence + " AND LsmID IS NOT NULL AND LsmID <> 0 AND IsTrain = 0) " +
                                        "OR Type <> " + (int)RenlaNix.CIPRemoteConstants.AssetItemType.ESSence +
                                     ") AND AssetItem.ID  = " + _ID;
                            break;
                    }
                    _remoteDB = new CIpRemoteDb.CIpRemoteDb("IsTrain", m_LogType);
                    // The && stops before converting _Result when the call is not OK, so a failed
                    // call leaves the result true without parsing anything.
                    if (_remoteDB.ExecScalar(ref _Result, _Query.ToString(), true) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK &&
                        Convert.ToInt32(_Result.ToString()) == 1)
                    {
                        _Return = false;
                    }

                    // The cache is written even when the query call failed, so a later call with
                    // the same ID and type returns that cached true without retrying. An exception
                    // skips this step and leaves the previous cache in place.
                    m_IsTrain_CacheID = _ID;
                    m_IsTrain_CacheType = _Type;
                    m_IsTrain_CacheResult = _Return;
                }
                else
                {
                    _Return = m_IsTrain_CacheResult;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Any error counts as a train, so the dragged object is refused.
                _Return = true;
            }
            finally
            {
                // The database object is destroyed whether the query succeeded or threw. A failure
                // here is only logged and does not change the returned value.
                try
                {
                    if (_remoteDB != null)
                    {
                        _remoteDB.Destroy();
                        _remoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            return _Return;
        }
        #endregion

        #region GetExchangeType private
        /// <summary>
        /// Returns the type shared by every object in the collection, or None when the collection
        /// is empty or two types differ. For example, [Asset, Asset] gives Asset and [Asset,
        /// AssetItem] gives None. It is only called here with exactly one object, so it yields that
        /// object's type.
        /// </summary>
        private RenlaNix.ExchangeObjectType GetExchangeType(RenlaNix.CExchangeObjects _Objects)
        {
            RenlaNix.ExchangeObjectType _Return = RenlaNix.ExchangeObjectType.None;
            try
            {
                foreach (RenlaNix.CExchangeObject _Object in _Objects)
                {
                    if (_Return == RenlaNix.ExchangeObjectType.None)
                    {
                        _Return = _Object.Type;
                    }
                    // This also runs right after the first assignment, where the types match and
                    // nothing happens.
                    if (_Return != _Object.Type)
                    { 
                        _Return = (RenlaNix.ExchangeObjectType.None); 
                        break; 
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return _Return;
        }
        #endregion

        #region FillAssetItemList private
        private void FillAssetItemList()
        {
            string _Query = "";
            AssetItem _AssetItem = null;
            System.Collections.Generic.List<AssetItem> _ObjectsList = null;

            try
            {
                // The list is cleared first, so the previous clip's elements disappear even when
                // there is no current asset or the query fails.
                listAssetItemSource.Items.Clear();
                if (m_CurrentAsset != null)
                {
                    // The asset ID goes in as parameter @1 rather than being spliced into the
                    // query text.
                    _Query = "SELECT * FROM AssetItem WHERE AssetID = @1";
                    _AssetItem = new AssetItem();

                    if (_AssetItem.SelectFromDB(_Query, new object[] { m_CurrentAsset.ID.Value }, false, out _ObjectsList) == TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode.OK &&
                        _ObjectsList != null && _ObjectsList.Count > 0)
                    {
                        for (int index = 0; index < _ObjectsList.Count; index++)
                        { 
                            string _itemName = ""; 
                            // Each entry is the name, type and mode separated by spaces, with a
                            // trailing space. For example, an essence element named Intro becomes
                            // "Intro ESSence " plus its mode and a space, followed by its
                            // DisplayLsmKey.
                            _itemName = _ObjectsList[index].Name.Value.ToString() + " " 
                            + _ObjectsList[index].Type.Value.ToString() + " " 
                            + _ObjectsList[index].Mode.Value.ToString() + " ";

                            if (_ObjectsList[index].Type.Value == RenlaNix.CIPRemoteConstants.AssetItemType.ESSence) 
                            { 
                                _itemName += _ObjectsList[index].DisplayLsmKey.ToString() 
                            ;} 
                            listAssetItemSource.Items.Add(_itemName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region drag and drop private
        /// <summary>
        /// The one clip (asset) or clip element dragged onto the form, or null: several objects,
        /// other kinds of objects and trains are refused.
        /// </summary>
        private RenlaNix.CExchangeObject GetDroppedClip(DragEventArgs _Arg, bool _FromDragDrop)
        {
            RenlaNix.CExchangeObjects _Objects = null;
            try
            {
                // Several dropped objects are refused outright, whatever their types.
                if (DragDropManager.CDragDropManager.Instance.GetData(_Arg, out _Objects, _FromDragDrop) && _Objects != null && _Objects.Count == 1)
                {
                    RenlaNix.ExchangeObjectType _Type = GetExchangeType(_Objects);
                    // Short-circuiting means IsTrain, and so the database, is called only for an
                    // Asset or AssetItem.
                    if ((_Type == RenlaNix.ExchangeObjectType.Asset || _Type == RenlaNix.ExchangeObjectType.AssetItem) && !IsTrain(_Objects[0].PrimaryKey, _Type))
                    {
                        return _Objects[0];
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        private void DragOverClip(object sender, DragEventArgs e)
        {
            // Copy allows the drop; None shows the no-drop cursor, and WinForms does not raise
            // DragDrop for it.
            e.Effect = GetDroppedClip(e, false) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>The dropped clip becomes the current one: its name is shown and its elements listed.</summary>
        private void DragDropClip(object sender, DragEventArgs e)
        {
            try
            {
                // The drop is validated again here, passing true to the drag-drop manager; a
                // refused object leaves the form unchanged.
                RenlaNix.CExchangeObject _Object = GetDroppedClip(e, true);
                if (_Object != null)
                {
                    // For an asset, its primary key is the asset ID to load.
                    Asset _Asset = new Asset();
                    _Asset.ID.Value = _Object.PrimaryKey;
                    if (_Object.Type == RenlaNix.ExchangeObjectType.AssetItem)
                    {
                        AssetItem _Item = new AssetItem();
                        _Item.ID.Value = _Object.PrimaryKey;
                        // For an element, its record is loaded to take the parent AssetID. A
                        // failed load sets -1, which the check below rejects.
                        _Asset.ID.Value = _Item.LoadFromDB(false) ? _Item.AssetID.Value : -1;
                    }
                    // The current clip is replaced only after the asset loads, so a failed drop
                    // keeps the previous display.
                    if (_Asset.ID.Value > 0 && _Asset.LoadFromDB(false))
                    {
                        m_CurrentAsset = _Asset;
                        // A null name is shown as an empty box.
                        txtName.Text = _Asset.Name.IsNull ? "" : _Asset.Name.Value;
                        // This must follow the assignment above, since the list is built from
                        // m_CurrentAsset.
                        FillAssetItemList();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The panel and the list share the same handlers, so dropping on either has the same
        /// result; both have AllowDrop set in InitializeComponent.
        /// </summary>
        private void panel1_DragOver(object sender, DragEventArgs e) { DragOverClip(sender, e); }
        private void panel1_DragDrop(object sender, DragEventArgs e) { DragDropClip(sender, e); }
        private void listAssetItemSource_DragOver(object sender, DragEventArgs e) { DragOverClip(sender, e); }
        private void listAssetItemSource_DragDrop(object sender, DragEventArgs e) { DragDropClip(sender, e); }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.listAssetItemSource = new System.Windows.Forms.ListView();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.gbAsset = new System.Windows.Forms.GroupBox();
            this.lblLimitOut = new System.Windows.Forms.Label();
            this.txtLimitOut = new System.Windows.Forms.TextBox();
            this.lblLimitIn = new System.Windows.Forms.Label();
            this.txtLimitIn = new System.Windows.Forms.TextBox();
            this.lblTCOut = new System.Windows.Forms.Label();
            this.txtTCOut = new System.Windows.Forms.TextBox();
            this.lblTCIn = new System.Windows.Forms.Label();
            this.txtTCIn = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtErrorMessage = new System.Windows.Forms.TextBox();
            this.pnlControls.SuspendLayout();
            this.gbAsset.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.txtErrorMessage);
            this.pnlControls.Controls.Add(this.panel1);
            this.pnlControls.Controls.Add(this.listAssetItemSource);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(555, 259);
            // 
            // listAssetItemSource
            // 
            this.listAssetItemSource.AllowDrop = true;
            this.listAssetItemSource.Location = new System.Drawing.Point(310, 7);
            this.listAssetItemSource.Name = "listAssetItemSource";
            this.listAssetItemSource.Size = new System.Drawing.Size(238, 173);
            this.listAssetItemSource.TabIndex = 1;
            this.listAssetItemSource.UseCompatibleStateImageBehavior = false;
            this.listAssetItemSource.View = System.Windows.Forms.View.List;
            this.listAssetItemSource.DragDrop += new System.Windows.Forms.DragEventHandler(this.listAssetItemSource_DragDrop);
            this.listAssetItemSource.DragOver += new System.Windows.Forms.DragEventHandler(this.listAssetItemSource_DragOver);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(6, 26);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 7;
            this.lblName.Text = "Name :";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(60, 23);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(222, 20);
            this.txtName.TabIndex = 8;

            // gbAsset
            // 
            this.gbAsset.Controls.Add(this.lblLimitOut);
            this.gbAsset.Controls.Add(this.txtLimitOut);
            this.gbAsset.Controls.Add(this.lblLimitIn);
            this.gbAsset.Controls.Add(this.txtLimitIn);
            this.gbAsset.Controls.Add(this.lblTCOut);
            this.gbAsset.Controls.Add(this.txtTCOut);
            this.gbAsset.Controls.Add(this.lblTCIn);
            this.gbAsset.Controls.Add(this.txtTCIn);
            this.gbAsset.Controls.Add(this.lblName);
            this.gbAsset.Controls.Add(this.txtName);
            this.gbAsset.Location = new System.Drawing.Point(3, 3);
            this.gbAsset.Name = "gbAsset";
            this.gbAsset.Size = new System.Drawing.Size(288, 166);
            this.gbAsset.TabIndex = 9;
            this.gbAsset.TabStop = false;
            this.gbAsset.Text = "Clips";
            // 
            // lblLimitOut
            // 
            this.lblLimitOut.AutoSize = true;
            this.lblLimitOut.Location = new System.Drawing.Point(6, 130);
            this.lblLimitOut.Name = "lblLimitOut";
            this.lblLimitOut.Size = new System.Drawing.Size(54, 13);
            this.lblLimitOut.TabIndex = 15;
            this.lblLimitOut.Text = "Limit Out :";
            // 
            // txtLimitOut
            // 
            this.txtLimitOut.Location = new System.Drawing.Point(60, 127);
            this.txtLimitOut.Name = "txtLimitOut";
            this.txtLimitOut.ReadOnly = true;
            this.txtLimitOut.Size = new System.Drawing.Size(222, 20);
            this.txtLimitOut.TabIndex = 16;
            // 
            // lblLimitIn
            // 
            this.lblLimitIn.AutoSize = true;
            this.lblLimitIn.Location = new System.Drawing.Point(6, 52);
            this.lblLimitIn.Name = "lblLimitIn";
            this.lblLimitIn.Size = new System.Drawing.Size(46, 13);
            this.lblLimitIn.TabIndex = 13;
            this.lblLimitIn.Text = "Limit In :";
            // 
            // txtLimitIn
            // 
            this.txtLimitIn.Location = new System.Drawing.Point(60, 49);
            this.txtLimitIn.Name = "txtLimitIn";
            this.txtLimitIn.ReadOnly = true;
            this.txtLimitIn.Size = new System.Drawing.Size(222, 20);
            this.txtLimitIn.TabIndex = 14;
            // 
            // lblTCOut
            // 
            this.lblTCOut.AutoSize = true;
            this.lblTCOut.Location = new System.Drawing.Point(6, 104);
            this.lblTCOut.Name = "lblTCOut";
            this.lblTCOut.Size = new System.Drawing.Size(52, 13);
            this.lblTCOut.TabIndex = 11;
            this.lblTCOut.Text = "T/C Out :";
            // 
            // txtTCOut
            // 
            this.txtTCOut.Location = new System.Drawing.Point(60, 101);
            this.txtTCOut.Name = "txtTCOut";
            this.txtTCOut.ReadOnly = true;
            this.txtTCOut.Size = new System.Drawing.Size(222, 20);
            this.txtTCOut.TabIndex = 12;
            // 
            // lblTCIn
            // 
            this.lblTCIn.AutoSize = true;
            this.lblTCIn.Location = new System.Drawing.Point(6, 78);
            this.lblTCIn.Name = "lblTCIn";
            this.lblTCIn.Size = new System.Drawing.Size(44, 13);
            this.lblTCIn.TabIndex = 9;
            this.lblTCIn.Text = "T/C In :";
            // 
            // txtTCIn
            // 
            this.txtTCIn.Location = new System.Drawing.Point(60, 75);
            this.txtTCIn.Name = "txtTCIn";
            this.txtTCIn.ReadOnly = true;
            this.txtTCIn.Size = new System.Drawing.Size(222, 20);
            this.txtTCIn.TabIndex = 10;

            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.Controls.Add(this.gbAsset);
            this.panel1.Location = new System.Drawing.Point(10, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(294, 173);
            this.panel1.TabIndex = 10;
            this.panel1.DragOver += new DragEventHandler(panel1_DragOver);
            this.panel1.DragDrop += new DragEventHandler(panel1_DragDrop);
            // 
            // txtErrorMessage
            // 
            this.txtErrorMessage.Location = new System.Drawing.Point(10, 186);
            this.txtErrorMessage.Multiline = true;
            this.txtErrorMessage.Name = "txtErrorMessage";
            this.txtErrorMessage.ReadOnly = true;
            this.txtErrorMessage.Size = new System.Drawing.Size(538, 65);
            this.txtErrorMessage.TabIndex = 11;

            // 
            // FormGrouping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 282);
            this.Name = "FormGrouping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clip element Association";
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.gbAsset.ResumeLayout(false);
            this.gbAsset.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
