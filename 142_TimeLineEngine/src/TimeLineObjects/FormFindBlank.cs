/*
 * Lists the blank (black clip) blocks of a timeline, across all its tracks, in a table with their
 * track, in, out and duration. Only blocks that pass a minimum-duration test against the value in
 * the timecode box are listed. SetTimeLine stores the timeline, subscribes to its update event and
 * fills the list. The list is rebuilt on every timeline update and every confirmed edit of the
 * duration box. Double-clicking a row raises eItemDoubleClicked with that row's block, and closing
 * by the user only hides the form so it can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using CLog = Log.CLog;
using static RenlaNix.TorvoLinSystemColors;
using RenlaNix;
using TleDataClasses;
using IpdDataObject;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
	/// <summary>
	/// Summary description for FormFindBlank.
	/// </summary>
	public class FormFindBlank : LorviDor.IpdForm
	{
#region Local Var
		/// <summary>
		/// Category passed to every CLog.AddException call in this form; failures are logged and
		/// never rethrown.
		/// </summary>
		private static int	m_LogType = 22;

#endregion		
#region Events
		/// <summary>
		/// OnItemDoubleClicked event
		/// </summary>
		public event EventHandler<TleBlockEventArgs> eItemDoubleClicked;
#endregion

#region Local View Var
		/// <summary>
		/// Null until SetTimeLine is called; while null, PopulateList leaves the list empty.
		/// </summary>
		private TleTimeLine m_TimeLine = null;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.Label label1;
		private LorviDor.IpdButton btnCancel;
		/// <summary>
		/// Designer container, released in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label label2;
		private LorviDor.TimeCodeEdit.IpdTimeCode tcDuration;
#endregion
#region Main
		/// <summary>
		/// Constructor
		/// </summary>
		public FormFindBlank()
		{
			InitializeComponent();

			RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			this.Text = "Find blank elements";

			// A fresh TimeCode is created before setting it, so the default minimum uses the
			// TimeCode's default format until SetTimeLine adapts it.
			this.tcDuration.Value.PrimaryTc.Value = new TimeCode();
			this.tcDuration.Value.PrimaryTc.Value.SetDateTime(0, 0, 1, 0);// no blank which last less than 1'
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			try
			{
				// Runs whether or not disposing is true, so the timeline stops calling back into a
				// form that is going away.
				HookToTimeLineUpdatedEvent(false);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
			
			base.Dispose( disposing );
		}
#endregion
#region Methods
		/// <summary>
		/// Sets TimeLine and populates list
		/// </summary>
		/// <param name="_timeline">The timeline</param>
		public void SetTimeLine(TleTimeLine _timeline)
		{
			try
			{
				// Unhooking from the previous timeline first keeps an old timeline from
				// repopulating this list, and avoids a double subscription when the same timeline
				// is set twice.
				HookToTimeLineUpdatedEvent(false);

				//- Set as new timeline
				m_TimeLine = _timeline;

				HookToTimeLineUpdatedEvent(true);
               
				// When the box's video format differs from the timeline's, the minimum is rebuilt
				// in the timeline's format and reset to the default, discarding any value the user
				// typed.
				if(m_TimeLine != null && (int)this.tcDuration.Value.PrimaryTc.Value.VideoFormat != m_TimeLine.Format)
				{
					this.tcDuration.Value.PrimaryTc.Value = new TimeCode(m_TimeLine.Format);
					this.tcDuration.Value.PrimaryTc.Value.SetDateTime(0, 0, 1, 0);
                }

				PopulateList(this.tcDuration.Value.PrimaryTc.Value);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Populates the black clip list
		/// </summary>
		/// <param name="_tcMin">Minimum duration</param>
		private void PopulateList(TimeCode _tcMin)
		{
			ListViewItem item;
			TimeCode tc, tcIn, tcOut;

			try
			{
				//- Call by delegate if not create for an other thread
				if(StaticMatrixFunction.FormMatrix.InvokeRequired)
				{
					// Re-enters on the thread owning StaticMatrixFunction.FormMatrix; Invoke waits
					// for that rebuild, so the early return below leaves no work undone.
					StaticMatrixFunction.FormMatrix.Invoke(new MethodInvoker(delegate{PopulateList(_tcMin);}));
					return;
				}

				listView1.Items.Clear();

				//- If not any timeline, quit
				if(m_TimeLine == null) return;

				// Every block's in point is offset from this same timeline start; tc is never
				// advanced inside the loops.
				tc = m_TimeLine.StartTC;
				tcIn = null;
				tcOut = null;

				//- Go thru all timeline's tracks
				foreach(TleTrack track in m_TimeLine.TrackList)
				{
					//- For every blocks
					foreach(TleBlock block in track.BlockList)
					{
						//- If the block is a black clip
						if(block.IsBlackClip)
						{
							//- And is not the last one
							if(!block.IsLastBC)
							{
								//- And last a duration greater equal comparaison value
								if(TimeCode.IsSE(block.IRQDuration, _tcMin))
								{
									//- Compute in/out
									tcIn = TimeCode.AddTimeCode(tc, block.IRQIn);
									// Example: start 10:00:00:00, IRQIn 00:00:05:00 and duration
									// 00:00:02:00 give in 10:00:05:00 and out 10:00:07:00.
									tcOut = TimeCode.AddTimeCode(tcIn, block.IRQDuration);

									//- Create and add item
									item = new ListViewItem(new string[] { track.Label, 
																		   TimeLineUtil.ReplaceNullTCString(tcIn.ToString()), 
																		   tcOut.ToString(), 
																		   block.IRQDuration.ToString() });
									// The block is kept in Tag so a double click can hand it back
									// through TleBlockEventArgs.
									item.Tag = block;
									listView1.Items.Add(item);
								}
							}
						}
					}
				}

				//- Refresh
				listView1.Refresh();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// If _hook is true, hook to the TimeLineUpdated event of the current timeline
		/// otherwise unhook
		/// </summary>
		/// <param name="_hook">True to hook, false to unhook</param>
		private void HookToTimeLineUpdatedEvent(bool _hook)
		{
			try
			{
				//- Hook/Unhook event
				if(_hook)
				{
					if(m_TimeLine != null) m_TimeLine.eTimeLineUpdated += new System.EventHandler(m_TimeLine_eTimeLineUpdated);
				}
				else
				{
					// Removal works with a new delegate because delegates with the same target and
					// method compare equal.
					if(m_TimeLine != null) m_TimeLine.eTimeLineUpdated -= new System.EventHandler(m_TimeLine_eTimeLineUpdated);
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
#endregion
#region Events handlers

		/// <summary>
		/// Called when the timeline has been updated
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The args</param>
		private void m_TimeLine_eTimeLineUpdated(object sender, System.EventArgs e)
		{
			try
			{	
				// Uses the minimum currently held by the box, so an update keeps the user's
				// filter.
				PopulateList(this.tcDuration.Value.PrimaryTc.Value);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Called when tc changed from the text box => update in real time the list
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The args</param>
		private void tcDuration_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
		{
			try
			{
				// Takes the value from the event args, which carry the value just confirmed in the
				// box.
				PopulateList(e.TimeCodeGlobalInfo.PrimaryTc.Value);
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Called when the form is closing
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">Th args</param>
		private void FormFindBlank_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// Close() from the Close button also arrives here as UserClosing, so the button
				// hides the form too; other reasons, such as application exit, let it really
				// close.
				if(e.CloseReason == CloseReason.UserClosing)
				{
					//- Cancel close
					e.Cancel = true;

					//- Just hide it
					this.Visible = false;
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Cancel the modification
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The args</param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{		
			try
			{
				this.Close();
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		/// <summary>
		/// Message : double-clic sur un item de la liste
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				//- Compute mouse position
				Point	pos = listView1.PointToClient(MousePosition);

				//- Get item under mouse
				ListViewItem	item = listView1.GetItemAt(pos.X, pos.Y);
		
				//- If any item and any event handler
				if(item !=null && item.Tag != null && item.Tag is TleBlock && eItemDoubleClicked != null)
				{
					// The sender passed is the ListViewItem, not the form.
					eItemDoubleClicked(item, new TleBlockEventArgs((TleBlock)item.Tag));
				}	
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}					
		}
		private void FormFindBlank_VisibleChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Colors are reapplied each time the form is shown, not when it is hidden.
				if(this.Visible)
				{
					this.tcDuration.ForeColor= System.Drawing.Color.Black;
					this.tcDuration.BackColor = System.Drawing.Color.Gray;
				}
			}
			catch(Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		#region Windows Form
		/// <summary>
		/// Wires the handlers the rest of the form relies on: row double click, Close click, the
		/// GotoTC event of the duration box, VisibleChanged and FormClosing.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.btnCancel = new LorviDor.IpdButton();
			this.label2 = new System.Windows.Forms.Label();
			this.tcDuration = new LorviDor.TimeCodeEdit.IpdTimeCode();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.tcDuration);
			this.pnlControls.Controls.Add(this.label2);
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.listView1);
			this.pnlControls.Controls.Add(this.label1);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(503, 445);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(484, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Double click on a row to jump to blank position";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// listView1
			// 
			this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.listView1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3,
																						this.columnHeader4});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.HoverSelection = true;
			this.listView1.Location = new System.Drawing.Point(10, 35);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(484, 367);
			this.listView1.TabIndex = 1;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Track";
			this.columnHeader1.Width = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "In";
			this.columnHeader2.Width = 120;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Out";
			this.columnHeader3.Width = 120;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Duration";
			this.columnHeader4.Width = 120;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.ForeColor;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.DisplayNormal;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleLeft;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(422, 408);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(72, 28);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.Corner;
			this.btnCancel.TabIndex = 5;
			this.btnCancel.TabStop = false;
			this.btnCancel.Text = "Close";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.Middle;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "Close";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(78, 417);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Hide blank with duration greater than:";
			// 
			// tcDuration
			// 
			this.tcDuration.AcceptedDisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.TC | (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.SecondOrFrame | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Minute)));
			this.tcDuration.AcceptNullDateTime = false;
			this.tcDuration.ActiveShortCut = true;
			this.tcDuration.AllowEditDate = false;
			this.tcDuration.AllowEditTC = true;
			this.tcDuration.AllowEditType = false;
			this.tcDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.tcDuration.AutoChangeDateNearMidnight = false;
			this.tcDuration.DefaultDisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)((LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Second | (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.CleanAllDigit | LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.IsDuration)));
			this.tcDuration.DisplayMode = (LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode)(LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.SecondOrFrame);
			this.tcDuration.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_NONE;
			this.tcDuration.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_NONE;
			this.tcDuration.ForceSetValueEvenEditMode = false;
			this.tcDuration.GoToTCWhenLoosingFocus = true;
			this.tcDuration.IsADuration = true;
			this.tcDuration.IsDisplayNull = true;
			this.tcDuration.Location = new System.Drawing.Point(267, 413);
			this.tcDuration.Name = "tcDuration";
			this.tcDuration.NextControlToFocus = null;
			this.tcDuration.PreviousControlToFocus = null;
			this.tcDuration.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tcDuration.SetSmallSize = false;
			this.tcDuration.ShouldTabAfterEnter = true;
			this.tcDuration.ShouldTabAfterTab = true;
			this.tcDuration.ShouldValidateValueOnExit = true;
			this.tcDuration.Size = new System.Drawing.Size(122, 20);
			this.tcDuration.TabIndex = 7;
			this.tcDuration.TabStop = false;
			this.tcDuration.UseStandartColorDependingTCType = true;
			this.tcDuration.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcDuration_GotoTC);
			// 
			// FormFindBlank
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(508, 468);
			this.Name = "FormFindBlank";
			this.Text = "FormFindBlank";
			this.VisibleChanged += new System.EventHandler(this.FormFindBlank_VisibleChanged);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFindBlank_FormClosing);
			this.pnlControls.ResumeLayout(false);
			this.pnlControls.PerformLayout();
			this.ResumeLayout(false);

		}
#endregion
	}

	#region TleBlockEventArgs
	/// <summary>
	/// Args for item double clicked
	/// </summary>
	public class TleBlockEventArgs : EventArgs
	{
		/// <summary>
		/// The block carried to eItemDoubleClicked handlers, taken from the Tag of the
		/// double-clicked row.
		/// </summary>
		private TleBlock		m_Block;
		/// <summary>
		/// The block referenced by the item double clicked
		/// </summary>
		public TleBlock			Block	{get{return m_Block;}set{m_Block = value;}}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="_block">The block referenced by the item double clicked</param>
		public TleBlockEventArgs(TleBlock _block)
		{
			m_Block = _block;
		}
	}
	#endregion
}
