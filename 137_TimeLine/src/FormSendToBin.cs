/*
 * Lets the user add a timeline to one or more bins. The constructor stores the timeline, sets the
 * window flags, builds the designer controls, localizes the captions and applies colors. It then
 * calls InitTree, which adds a SendToList tree that shows only bins and preselects the bins
 * already holding this timeline. OK inserts the timeline into each selected bin item that has a
 * valid ID and logs each failed insert, then closes; Cancel only closes. Exceptions in either
 * handler set DialogResult to Abort and are logged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using JallaDex;
using TorvoLinReturnCode;
using LorviDor;

namespace TimeLine
{
	/// <summary>
	/// Summary description for FormSendToBin.
	/// </summary>
	public class FormSendToBin : IpdForm
	{
        #region Private members

        /// <summary>
        /// Created at run time in InitTree rather than in InitializeComponent, so it stays null in
        /// design mode or if InitTree fails before assigning it.
        /// </summary>
        private IPClipManager.SendToList sendToList;
        /// <summary>
        /// Supplies the ID used both to look up the bins to preselect and as the element inserted
        /// into bins. InitTree accepts a null timeline or a null ID and then preselects nothing.
        /// </summary>
        private IpdDataObject.Timeline m_currentTimeline = null;

        private int m_LogType = 89;

		#endregion

        private System.Windows.Forms.GroupBox groupBoxSendToBin;
        private LorviDor.IpdButton ipdButtonOK;
        private LorviDor.IpdButton ipdButtonCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region FormSendToBin

        /// <summary>
        /// Constructor
        /// </summary>
        public FormSendToBin(IpdDataObject.Timeline timeline)
		{
            m_currentTimeline = timeline;
            this.TopMost = true;
            this.Minimize = true;
            this.MinimizeBox = false;
			// Required for Windows Form Designer support
			InitializeComponent();

            groupBoxSendToBin.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SENDTOBIN_SENDTO");
            ipdButtonOK.Text = JallaDex.JallaDex.RessourceManager.GetString("OK");
            ipdButtonOK.TextButton = JallaDex.JallaDex.RessourceManager.GetString("OK");
            ipdButtonCancel.Text = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
            ipdButtonCancel.TextButton = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
            this.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_SENDTOBIN_SENDTOBIN");

			// Colors are applied before InitTree creates the tree, which sets its own DarkGray
			// background.
			ChangeColors();
			InitTree();
		}

		#endregion

		#region InitTreeList

		/// <summary>
		/// InitTreeList
		/// </summary>
		private void InitTree()
		{
			try
			{
				// Skipping this block in the designer avoids building the tree and querying
				// BinManager at design time.
				if (!this.DesignMode)
				{
					this.sendToList = new IPClipManager.SendToList();
					
					// Define Default values
					sendToList.DisplayArchive = false;
					// Bins are the only destination type shown; archive, nearline, playlist,
					// target and XT entries are turned off.
					sendToList.DisplayBin = true;
					sendToList.DisplayNearline = false;
					sendToList.DisplayPlaylist = false;
					sendToList.DisplayTarget = false;
					sendToList.DisplayXT = false;
					sendToList.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
					sendToList.ImageIndex = 0;
					sendToList.Indent = 5;
					sendToList.Location = new System.Drawing.Point(5, 15);
					sendToList.Scrollable = true;
					sendToList.Name = "sendToList";
                    sendToList.AutoRefresh = false;
					sendToList.BackColor = System.Drawing.Color.DarkGray;
					this.groupBoxSendToBin.Controls.Add(sendToList);
					System.Windows.Forms.TreeNode _treeNode1 = new System.Windows.Forms.TreeNode(JallaDex.JallaDex.RessourceManager.GetString("VTR_DEFAULT_ARCHIVE"), 5, 5);
					System.Windows.Forms.TreeNode _treeNode2 = new System.Windows.Forms.TreeNode(JallaDex.JallaDex.RessourceManager.GetString("SCHEDULER_BIN"));
					_treeNode1.ImageIndex = 5;
					_treeNode1.Name = "";
					_treeNode1.SelectedImageIndex = 5;
					_treeNode1.Text = JallaDex.JallaDex.RessourceManager.GetString("VTR_DEFAULT_ARCHIVE");
					_treeNode2.ImageIndex = 0;
					_treeNode2.Name = "";
					_treeNode2.Text = JallaDex.JallaDex.RessourceManager.GetString("SCHEDULER_BIN");
					sendToList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {_treeNode1, _treeNode2});
					sendToList.SelectedImageIndex = 0;
					// Starts with an empty selection, so the OK handler loops over nothing and
					// just closes when no bins are preselected.
					sendToList.SelectedItems = new IPClipManager.SendToList.TreeItem[]{};
					sendToList.Size = new System.Drawing.Size(173, 160);
					sendToList.TabIndex = 0;

                    int[] m_binList = null;
                    if (this.m_currentTimeline != null && this.m_currentTimeline.ID.IsNull == false)
                    {
                        // For example, if GetBins returns [3, 7], two Bin items with IDs 3 and 7
                        // are built below and become the initial selection.
                        m_binList =  BinManager.BinManager.Instance.GetBins((int)this.m_currentTimeline.ID, RenlaNix.CIPRemoteConstants.BinElemType.BIN_ELEMENT_TIMELINE).ToArray();
                        IPClipManager.SendToList.TreeItem[] _items = new IPClipManager.SendToList.TreeItem[m_binList.Length];
                        for (int i_id = 0; i_id < m_binList.Length; i_id++)
                        {
                            _items[i_id] = new IPClipManager.SendToList.TreeItem(IPClipManager.SendToList.TreeItemType.Bin, m_binList[i_id]);
                        }
                        // An empty bin list keeps the empty selection set above.
                        if (_items.Length > 0)
                        {
                            sendToList.SelectedItems = _items;
                        }
                    }
					// AutoRefresh is off, so the list fills only here, after the selection has
					// been set.
					this.sendToList.RefreshList(true);
				}
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		#endregion

		#region ChangeColors

		/// <summary>
		/// ChangeColors
		/// </summary>
		private void ChangeColors()
		{
            try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch(Exception _e)
			{
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		#endregion

		#region ButtonOk_Click

		/// <summary>
		/// Button ok clikc
		/// </summary>
		private void ipdButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
                if (this.sendToList.SelectedItems == null)
                    return;
                
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ret;
                foreach (IPClipManager.SendToList.TreeItem tree in this.sendToList.SelectedItems)
                {
                    // Items with ID -1 and items that are not bins are skipped; for a Bin item
                    // with ID 7, the timeline is inserted into bin 7.
                    if (tree.ID != -1 && tree.Type == IPClipManager.SendToList.TreeItemType.Bin)
                    {
                        _ret = BinManager.BinManager.Instance.InsertElemInBin( tree.ID, this.m_currentTimeline.ID.Value, RenlaNix.CIPRemoteConstants.BinElemType.BIN_ELEMENT_TIMELINE);
                        // A non-OK return code is logged with both IDs and the loop moves on, so
                        // one failed insert does not stop the others.
                        if(_ret != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(m_LogType, "Insert Bin: error timeline ID: " + this.m_currentTimeline.ID.Value + " binId: " + tree.ID);
                        }
                    }
                }
                this.Close();
			}
			catch(Exception _e)
			{
                // Abort tells a ShowDialog caller that the action failed rather than completed.
                this.DialogResult = DialogResult.Abort;
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		#endregion

		#region ButtonCancel_Click

		/// <summary>
		/// ButtonCancel_Click
		/// </summary>
		private void ipdButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch(Exception _e)
			{
                this.DialogResult = DialogResult.Abort;
                Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		#endregion

		#region dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxSendToBin = new System.Windows.Forms.GroupBox();
            this.ipdButtonOK = new LorviDor.IpdButton();
            this.ipdButtonCancel = new LorviDor.IpdButton();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.ipdButtonCancel);
            this.pnlControls.Controls.Add(this.ipdButtonOK);
            this.pnlControls.Controls.Add(this.groupBoxSendToBin);
            this.pnlControls.Location = new System.Drawing.Point(2, 20);
            this.pnlControls.Size = new System.Drawing.Size(210, 248);
            // 
            // groupBoxSendToBin
            // 
            this.groupBoxSendToBin.Location = new System.Drawing.Point(10, 17);
            this.groupBoxSendToBin.Name = "groupBoxSendToBin";
            this.groupBoxSendToBin.Size = new System.Drawing.Size(190, 181);
            this.groupBoxSendToBin.TabIndex = 0;
            this.groupBoxSendToBin.TabStop = false;
            this.groupBoxSendToBin.Text = "Send to";
            // 
            // ipdButtonOK
            // 
            this.ipdButtonOK.AutoCheck = false;
            this.ipdButtonOK.AutoPaintButton = true;
            this.ipdButtonOK.BackColor = System.Drawing.Color.Transparent;
            this.ipdButtonOK.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButtonOK.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButtonOK.Checked = false;
            this.ipdButtonOK.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
            this.ipdButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ipdButtonOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.ipdButtonOK.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButtonOK.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButtonOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButtonOK.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButtonOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdButtonOK.IndexImageChecked = -1;
            this.ipdButtonOK.IndexImageDisable = -1;
            this.ipdButtonOK.IndexImageEnable = -1;
            this.ipdButtonOK.IndexImageMouseHover = -1;
            this.ipdButtonOK.LinkSurroundToAutoCheck = false;
            this.ipdButtonOK.Location = new System.Drawing.Point(33, 216);
            this.ipdButtonOK.MyImageList = null;
            this.ipdButtonOK.Name = "ipdButtonOK";
            this.ipdButtonOK.NextControlToFocus = null;
            this.ipdButtonOK.PreviousControlToFocus = null;
            this.ipdButtonOK.RadiusButton = 2F;
            this.ipdButtonOK.ResizeSurroundedButton = 4;
            this.ipdButtonOK.ShowFocus = true;
            this.ipdButtonOK.Size = new System.Drawing.Size(53, 22);
            this.ipdButtonOK.SpaceSeparator = false;
            this.ipdButtonOK.Surround = false;
            this.ipdButtonOK.SurroundAllow = false;
            this.ipdButtonOK.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButtonOK.SurroundType = LorviDor.IpdButton.enumSurroundType.Total;
            this.ipdButtonOK.TabIndex = 0;
            this.ipdButtonOK.TabStop = false;
            this.ipdButtonOK.Text = "OK";
            this.ipdButtonOK.TextAjust = LorviDor.IpdButton.enumTextAjust.With;
            this.ipdButtonOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButtonOK.TextButton = "OK";
            this.ipdButtonOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButtonOK.Click += new System.EventHandler(this.ipdButtonOK_Click);
            // 
            // ipdButtonCancel
            // 
            this.ipdButtonCancel.AutoCheck = false;
            this.ipdButtonCancel.AutoPaintButton = true;
            this.ipdButtonCancel.BackColor = System.Drawing.Color.Transparent;
            this.ipdButtonCancel.ButtonColorFrom = System.Drawing.Color.White;
            this.ipdButtonCancel.ButtonColorTo = System.Drawing.Color.Gray;
            this.ipdButtonCancel.Checked = false;
            this.ipdButtonCancel.CheckedState = LorviDor.IpdButton.enumCheckState.Normal;
            this.ipdButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ipdButtonCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
            this.ipdButtonCancel.EnabledColorFrom = System.Drawing.Color.Gray;
            this.ipdButtonCancel.EnabledColorTo = System.Drawing.Color.White;
            this.ipdButtonCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipdButtonCancel.ForeColorButton = System.Drawing.Color.Black;
            this.ipdButtonCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
            this.ipdButtonCancel.IndexImageChecked = -1;
            this.ipdButtonCancel.IndexImageDisable = -1;
            this.ipdButtonCancel.IndexImageEnable = -1;
            this.ipdButtonCancel.IndexImageMouseHover = -1;
            this.ipdButtonCancel.LinkSurroundToAutoCheck = false;
            this.ipdButtonCancel.Location = new System.Drawing.Point(108, 216);
            this.ipdButtonCancel.MyImageList = null;
            this.ipdButtonCancel.Name = "ipdButtonCancel";
            this.ipdButtonCancel.NextControlToFocus = null;
            this.ipdButtonCancel.PreviousControlToFocus = null;
            this.ipdButtonCancel.RadiusButton = 2F;
            this.ipdButtonCancel.ResizeSurroundedButton = 4;
            this.ipdButtonCancel.ShowFocus = true;
            this.ipdButtonCancel.Size = new System.Drawing.Size(69, 22);
            this.ipdButtonCancel.SpaceSeparator = false;
            this.ipdButtonCancel.Surround = false;
            this.ipdButtonCancel.SurroundAllow = false;
            this.ipdButtonCancel.SurroundColor = System.Drawing.Color.Empty;
            this.ipdButtonCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Total;
            this.ipdButtonCancel.TabIndex = 1;
            this.ipdButtonCancel.TabStop = false;
            this.ipdButtonCancel.Text = "Cancel";
            this.ipdButtonCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.With;
            this.ipdButtonCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
            this.ipdButtonCancel.TextButton = "Cancel";
            this.ipdButtonCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
            this.ipdButtonCancel.Click += new System.EventHandler(this.ipdButtonCancel_Click);
            // 
            // FormSendToBin
            // 
            this.AcceptButton = this.ipdButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ipdButtonCancel;
            this.ClientSize = new System.Drawing.Size(215, 271);
            this.Name = "FormSendToBin";
            this.Text = "Send To Bin";
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
