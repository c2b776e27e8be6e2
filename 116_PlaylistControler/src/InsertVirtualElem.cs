/*
 * Collects a name, one or two variable IDs, IN/Duration/OUT timecodes and a boundaries mode for a
 * virtual playlist element. The constructor fills the fields from an existing element whose ID is
 * above zero; otherwise it preselects the boundaries mode chosen last time. When one of the three
 * timecode editors commits a value, its GotoTC handler derives another value: the duration from IN
 * and OUT, OUT from IN plus the duration, or IN from OUT minus the duration. Each handler also
 * recomputes whether OK is enabled, and m_VarIDOk is required for every path that enables it.
 * Callers read the public properties after the dialog closes.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Log.CLog;
using RenlaNix;
using IpdDataObject;
using PlaylistControler;
using CIpRemoteCom;
using JallaDex;
using TORVOLINMessageBox;

namespace PlaylistControler {
	public class InsertVirtualElem: LorviDor.IpdForm {
		/// <summary>
		/// True when the trimmed fill ID text is non-empty. It is set only in tbVarID_TextChanged,
		/// and every handler that can enable OK reads it.
		/// </summary>
		bool m_VarIDOk;
		/// <summary>
		/// Set when IN is committed as empty, which switches IN to its null display. TCIN and TCOut
		/// then clear the date part of the value they return. Nothing shown resets it to false.
		/// </summary>
		bool m_TCInSetByUser;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label2;
		private LorviDor.IpdTextBox.IpdTextBox tbName;
		private System.Windows.Forms.TextBox tbVarID;
		private System.Windows.Forms.Label lbVarID;
		private LorviDor.IpdPanel panelName;
		private LorviDor.IpdPanel panelIN;
		private System.Windows.Forms.Label label1;
		private LorviDor.IpdPanel PanelDuration;
		private System.Windows.Forms.Label label4;
		private LorviDor.IpdPanel PanelOut;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RadioButton rbClipBoundaries;
		private LorviDor.IpdPanel panelBoundaries;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton rbVirtualBoundaries;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private LorviDor.IpdButton btnCancel;
		private LorviDor.IpdButton btnOK;
		private LorviDor.TimeCodeEdit.IpdTimeCode tcOut;
		private LorviDor.TimeCodeEdit.IpdTimeCode tcDuration;
		private LorviDor.TimeCodeEdit.IpdTimeCode tcIN;
		private System.Windows.Forms.TextBox tbVarIDKey;
		private System.Windows.Forms.Label label3;
		public string ClipName							{get{return tbName.Text.Trim();}}
		public string	VarID							{get{return tbVarID.Text.Trim();}}
		public string	VarIDKey						{get{return tbVarIDKey.Text.Trim();}}
		public TimeCode TCIN							{get		
																{
																	if (m_TCInSetByUser)
																		tcIN.Value.PrimaryTc.Value.SetDateToNull();
																	return tcIN.Value.PrimaryTc.Value;
																}}

		public TimeCode TCOut							{get		
																{
																	// When both IN and OUT are empty, a duration-only
																	// entry is handed back through TCOut instead.
																	if (tcIN.Value.PrimaryTc.Value == TimeCode.Empty && tcOut.Value.PrimaryTc.Value == TimeCode.Empty)
																		return tcDuration.Value.PrimaryTc.Value;
																	if (m_TCInSetByUser)
																		tcOut.Value.PrimaryTc.Value.SetDateToNull();
																	return tcOut.Value.PrimaryTc.Value;
																}}

		public TimeCode Duration						{get{return tcDuration.Value.PrimaryTc.Value;}}
		/// <summary>
		/// Reading this property also stores the choice in PlaylistElemManager, and the constructor
		/// uses that stored value to preselect a radio button for a new element.
		/// </summary>
		public CIPRemoteConstants.BoundariesMode BoundariesMode
			{get{	if (rbClipBoundaries.Checked)
						{PlaylistElemManager.PlaylistElemMgr.LastSelectedBoundariesMode = CIPRemoteConstants.BoundariesMode.BTM_CLIP; return CIPRemoteConstants.BoundariesMode.BTM_CLIP;}
					PlaylistElemManager.PlaylistElemMgr.LastSelectedBoundariesMode = CIPRemoteConstants.BoundariesMode.BTM_VIRTUALELEM;
					return CIPRemoteConstants.BoundariesMode.BTM_VIRTUALELEM;}}

		/// <summary>
		/// Passed to every Log.AddException call in this class.
		/// </summary>
		private int m_LogType = 38;
		/// <summary>
		/// _elem may be null, and it counts as an existing element only when its ID value is above
		/// zero. Only in that branch are _varIDFill and _VarIDKey trimmed and shown.
		/// </summary>
		public InsertVirtualElem(PlaylistCtrlPlaylistElem _elem, bool _FillKeyMode, string _varIDFill, string _VarIDKey) {
			InitializeComponent();
			try
			{
				tcDuration.ActiveShortCut = false;
				tcIN.ActiveShortCut = false;
				tcOut.ActiveShortCut = false;
				tcIN.AcceptNullDateTime = true;			//Specificite PlaylistII

				// Fill/key mode widens the form by 300 px. The IN, Duration and OUT panels each
				// grow by 100 px and shift right by 0, 100 and 200 px, and the hidden key ID box
				// and its label are revealed.
				if (_FillKeyMode) {
					Size = new Size(Width+300, Height);
					panelName.Size = new Size(panelName.Width+300, panelName.Height);
					panelIN.Size = new Size(panelIN.Width+100, panelIN.Height);
					PanelDuration.Size = new Size(PanelDuration.Width+100, PanelDuration.Height);
					PanelOut.Size = new Size(PanelOut.Width+100, PanelOut.Height);

					PanelDuration.Location = new Point(PanelDuration.Location.X+100, PanelDuration.Location.Y);
					PanelOut.Location = new Point(PanelOut.Location.X+200, PanelOut.Location.Y);

					panelBoundaries.Size = new Size(panelBoundaries.Width+300, panelBoundaries.Height);
					btnCancel.Location = new Point(btnCancel.Location.X+300, btnCancel.Location.Y);
					btnOK.Location = new Point(btnOK.Location.X+300, btnOK.Location.Y);

					lbVarID.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_VARID_FILL");
					// Gives the fill ID box the key box's 300 px width so both boxes fit side by
					// side in the widened name panel.
					tbVarID.Size		= tbVarIDKey.Size;
					tcDuration.Size = new Size(tcDuration.Width+100, tcDuration.Height);
					tcIN.Size = new Size(tcIN.Width+100, tcIN.Height);
					tcOut.Size = new Size(tcOut.Width+100, tcOut.Height);

					label3.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_VARID_KEY");
					tbVarIDKey.Visible = true;
					label3.Visible = true;
				}
				// Assigning the texts below raises the TextChanged handlers, and they may enable
				// OK again.
				btnOK.Enabled = false;
				if ((_elem != null) && (_elem.ID.Value > 0)) {
					this.Text = JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_MODIFY_VIRTUAL_CLIP");
					// Checking a radio button raises CheckedChanged while the timecodes are still
					// empty. The later assignment to tbVarID.Text re-evaluates OK once IN and OUT
					// are set.
					if (_elem.BoundariesMode.Value == CIPRemoteConstants.BoundariesMode.BTM_CLIP)
						rbClipBoundaries.Checked = true;
					else
						rbVirtualBoundaries.Checked = true;
					tcIN.SetValue(_elem.INVirtual.Value);
					tcOut.SetValue(_elem.OUTVirtual.Value);
					TimeCode	l_Duration = TimeCode.GetDifference(_elem.INVirtual.Value, _elem.OUTVirtual.Value);
					tcDuration.SetValue(l_Duration);
					tbName.Text = _elem.NameVirtual.Value.Trim();
					tbVarID.Text = _varIDFill.Trim();
					tbVarIDKey.Text = _VarIDKey.Trim();
				} else if (PlaylistElemManager.PlaylistElemMgr.LastSelectedBoundariesMode == CIPRemoteConstants.BoundariesMode.BTM_CLIP)
					rbClipBoundaries.Checked = true;
				else
					rbVirtualBoundaries.Checked = true;
				tcDuration.IsADuration = true;
				// Focus starts in the fill ID box with its text selected, so typing replaces it.
				tbVarID.Select();
				tbVarID.SelectAll();
			} catch (Exception e) { Log.CLog.Log.AddException(m_LogType, e);}
		}

		/// <summary>
		/// Compares against the incoming value e and writes it to tcIN last, because tcIN still
		/// holds the old IN until then. If OUT is set and later than the new IN, the duration
		/// becomes OUT minus IN. In virtual-boundaries mode, an OUT earlier than the new IN is
		/// cleared and OK is disabled.
		/// </summary>
		private void tcIN_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e) {
			try {
				if (e.TimeCodeGlobalInfo.PrimaryTc.Value == TimeCode.Empty) {
					tcIN.IsDisplayNull = true;
					m_TCInSetByUser = true;
				}
				if (tcOut.Value.PrimaryTc.Value != TimeCode.Empty && tcOut.Value.PrimaryTc.Value > e.TimeCodeGlobalInfo.PrimaryTc.Value) {
					tcDuration.SetValue(TimeCode.GetDuration(tcOut.Value.PrimaryTc.Value, e.TimeCodeGlobalInfo.PrimaryTc.Value));
					btnOK.Enabled = m_VarIDOk;
				}
				else if (rbVirtualBoundaries.Checked && tcOut.Value.PrimaryTc.Value != TimeCode.Empty && tcOut.Value.PrimaryTc.Value < e.TimeCodeGlobalInfo.PrimaryTc.Value) {
					tcOut.SetValue(TimeCode.Empty);
					btnOK.Enabled = false;
				}
				tcIN.SetValue(e.TimeCodeGlobalInfo.PrimaryTc.Value);
			} catch (Exception l_e) {Log.CLog.Log.AddException(m_LogType, l_e);}
		}

		/// <summary>
		/// Adjusts the incoming OUT in place before comparing it. An OUT earlier than a set IN is
		/// moved one day forward, as if it crossed midnight: with IN 23:59:00, OUT 00:01:00 becomes
		/// the next day and so lies after IN. Otherwise, when the dates differ and IN's IRQ value
		/// is lower, OUT takes IN's date.
		/// </summary>
		private void tcOut_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e) {
			try {
				if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty && (tcIN.Value.PrimaryTc.Value != TimeCode.Empty || tcIN.IsDisplayNull) && tcIN.Value.PrimaryTc.Value > e.TimeCodeGlobalInfo.PrimaryTc.Value) {
					e.TimeCodeGlobalInfo.PrimaryTc.Value.AddDay(1);
				}
				else if (tcIN.Value.PrimaryTc.Value.ToDateTime() != e.TimeCodeGlobalInfo.PrimaryTc.Value.ToDateTime() && 
					tcIN.Value.PrimaryTc.Value.ToIRQ() < e.TimeCodeGlobalInfo.PrimaryTc.Value.ToIRQ())
					e.TimeCodeGlobalInfo.PrimaryTc.Value.SetDate((uint)tcIN.Value.PrimaryTc.Value.Year, (uint)tcIN.Value.PrimaryTc.Value.Month, (uint)tcIN.Value.PrimaryTc.Value.Day);

				// An IN in its null display counts as set here, even though its value is Empty.
				if ((tcIN.Value.PrimaryTc.Value != TimeCode.Empty || tcIN.IsDisplayNull) && (tcIN.Value.PrimaryTc.Value < e.TimeCodeGlobalInfo.PrimaryTc.Value)) {
					tcDuration.SetValue(TimeCode.GetDuration(e.TimeCodeGlobalInfo.PrimaryTc.Value, tcIN.Value.PrimaryTc.Value));
					btnOK.Enabled = m_VarIDOk;
				}
				else if (rbVirtualBoundaries.Checked) {
					if ((tcIN.Value.PrimaryTc.Value != TimeCode.Empty || tcIN.IsDisplayNull) && tcIN.Value.PrimaryTc.Value > e.TimeCodeGlobalInfo.PrimaryTc.Value) {
						tcIN.SetValue(TimeCode.Empty);
						tcIN.IsDisplayNull = false;
						btnOK.Enabled = false;
					} //Rajout de la condition pour le OK => Taskii 21990
					else if (tcIN.Value.PrimaryTc.Value == e.TimeCodeGlobalInfo.PrimaryTc.Value && rbVirtualBoundaries.Checked) {
						btnOK.Enabled = false;
					}
				}
				else {
					if (tcIN.Value.PrimaryTc.Value == e.TimeCodeGlobalInfo.PrimaryTc.Value) {
						if (rbClipBoundaries.Checked)
							btnOK.Enabled = m_VarIDOk;
						else
							btnOK.Enabled = false;
					}
				}
			} catch (Exception l_e) {Log.CLog.Log.AddException(m_LogType, l_e);}
		}

		/// <summary>
		/// An empty duration is ignored. With neither IN nor OUT set, the duration alone is
		/// accepted. With IN set, OUT = IN + duration, so IN 10:00:00 plus 00:00:30 gives OUT
		/// 10:00:30. With only OUT set, IN = OUT − duration, applied only if the result is non-null
		/// and non-empty.
		/// </summary>
		private void tcDuration_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e) {
			try {
				if (e.TimeCodeGlobalInfo.PrimaryTc.Value != TimeCode.Empty) {
					if (tcIN.Value.PrimaryTc.Value == TimeCode.Empty && tcIN.IsDisplayNull == false && tcOut.Value.PrimaryTc.Value == TimeCode.Empty)
						btnOK.Enabled = m_VarIDOk;
					else if (tcIN.Value.PrimaryTc.Value != TimeCode.Empty || tcIN.IsDisplayNull) {
						tcOut.SetValue(TimeCode.AddTimeCode(tcIN.Value.PrimaryTc.Value, e.TimeCodeGlobalInfo.PrimaryTc.Value));
						btnOK.Enabled = m_VarIDOk;
					}
					else if (tcOut.Value.PrimaryTc.Value != TimeCode.Empty) {
						if (tcIN.Value.PrimaryTc.Value == TimeCode.Empty || tcIN.IsDisplayNull) {
							TimeCode l_In = TimeCode.GetDifference(e.TimeCodeGlobalInfo.PrimaryTc.Value, tcOut.Value.PrimaryTc.Value);
							if (l_In != null && l_In != TimeCode.Empty) {
								tcIN.SetValue(l_In);
								btnOK.Enabled = m_VarIDOk;
							}
						}
					}
				}
			} catch (Exception l_e) {Log.CLog.Log.AddException(m_LogType, l_e);}
		}

		/// <summary>
		/// The fill and key IDs must differ, compared case-insensitively, and only when a key is
		/// typed. A clash shows a non-modal error through BeginShow and disables OK. Otherwise OK
		/// needs an ID plus one of three things: both IN and OUT set, only a duration set, or clip
		/// boundaries. An IN in its null display counts as empty here.
		/// </summary>
		private void tbVarID_TextChanged(object sender, EventArgs e) {
			try {
				m_VarIDOk = tbVarID.Text.Trim().Length > 0;
				if (m_VarIDOk && tbVarIDKey.Text.Trim().Length > 0 && tbVarIDKey.Text.Trim().ToLower() == tbVarID.Text.Trim().ToLower()) {
					ZensaRo.MessageBox.BeginShow(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_VARID_ERROR"), JallaDex.JallaDex.RsxMgr.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					btnOK.Enabled = false;
				} else {
					if (m_VarIDOk && ((tcOut.Value.PrimaryTc.Value != TimeCode.Empty && tcIN.Value.PrimaryTc.Value != TimeCode.Empty) || (tcOut.Value.PrimaryTc.Value == TimeCode.Empty && tcIN.Value.PrimaryTc.Value == TimeCode.Empty && tcDuration.Value.PrimaryTc.Value != TimeCode.Empty) || rbClipBoundaries.Checked))
							btnOK.Enabled = true;
					else
						btnOK.Enabled = false;
				}
			} catch (Exception l_e) {Log.CLog.Log.AddException(m_LogType, l_e);}
		}

		/// <summary>
		/// With clip boundaries, OK depends only on the fill ID being present.
		/// </summary>
		private void rbClipBoundaries_CheckedChanged(object sender, EventArgs e) {
			try {
				if (rbClipBoundaries.Checked) {
					if (m_VarIDOk)
						btnOK.Enabled = true;
					else
						btnOK.Enabled = false;
				}
			} catch (Exception l_e) {Log.CLog.Log.AddException(m_LogType, l_e);}
		}

		/// <summary>
		/// Virtual mode requires both IN and OUT. Unlike the TextChanged handlers, a duration-only
		/// entry does not enable OK here.
		/// </summary>
		private void rbVirtualBoundaries_CheckedChanged(object sender, EventArgs e) {
			try {
				if (rbVirtualBoundaries.Checked) {
					if (m_VarIDOk == true && tcOut.Value.PrimaryTc.Value != TimeCode.Empty && tcIN.Value.PrimaryTc.Value != TimeCode.Empty)
						btnOK.Enabled = true;
					else
						btnOK.Enabled = false;
				}
			} catch (Exception l_e) {Log.CLog.Log.AddException(m_LogType, l_e);}
		}

		/// <summary>
		/// Applies the same rule as tbVarID_TextChanged but does not update m_VarIDOk. It relies on
		/// the value from the last change to the fill ID.
		/// </summary>
		private void tbVarIDKey_TextChanged(object sender, EventArgs e) {
			try {
				if (m_VarIDOk && tbVarIDKey.Text.Trim().Length > 0 && tbVarIDKey.Text.Trim().ToLower() == tbVarID.Text.Trim().ToLower()) {
					ZensaRo.MessageBox.BeginShow(this, JallaDex.JallaDex.RsxMgr.GetString("PLAYLIST_VARID_ERROR"), JallaDex.JallaDex.RsxMgr.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					btnOK.Enabled = false;
				} else {
					if (m_VarIDOk && ((tcOut.Value.PrimaryTc.Value != TimeCode.Empty && tcIN.Value.PrimaryTc.Value != TimeCode.Empty) || (tcOut.Value.PrimaryTc.Value == TimeCode.Empty && tcIN.Value.PrimaryTc.Value == TimeCode.Empty && tcDuration.Value.PrimaryTc.Value != TimeCode.Empty) || rbClipBoundaries.Checked))
							btnOK.Enabled = true;
					else
						btnOK.Enabled = false;
				}
			} catch (Exception l_e) {Log.CLog.Log.AddException(m_LogType, l_e);}
		}
		/// <summary>
		/// Shared by both ID boxes and both radio buttons. Enter moves focus to OK only while OK is
		/// enabled.
		/// </summary>
		private void tbVarID_KeyPress(object sender, KeyPressEventArgs e) {
			try {
				if (btnOK.Enabled && e.KeyChar == '\r')
					btnOK.Focus();
			} catch(Exception except){Log.CLog.Log.AddException(m_LogType, except);}
		}

		/// <summary>
		/// Shared by the IN and OUT editors. It checks TOD rather than PrimaryTc before jumping to
		/// OK; otherwise it moves on to the duration.
		/// </summary>
		private void tcIN_EnterPressed() {
			try {
				if (btnOK.Enabled && tcDuration.Value.TOD.Value != TimeCode.Empty)
					btnOK.Focus();
				else
					tcDuration.Focus();
			} catch(Exception except){Log.CLog.Log.AddException(m_LogType, except);}
		}

		/// <summary>
		/// Skips to OK when OK is enabled and IN or OUT has a TOD value; otherwise it moves on to
		/// OUT.
		/// </summary>
		private void tcDuration_EnterPressed() {
			try {
				if (btnOK.Enabled && (tcIN.Value.TOD.Value != TimeCode.Empty || tcOut.Value.TOD.Value != TimeCode.Empty))
					btnOK.Focus();
				else
					tcOut.Focus();
			} catch(Exception except){Log.CLog.Log.AddException(m_LogType, except);}
		}

		private void tbVarIDKey_Leave(object sender, EventArgs e) {
		}

		/// <summary>
		/// The Leave handlers form a focus chain: clip radio, then virtual radio, then name, then
		/// OK or back to the fill ID.
		/// </summary>
		private void rbClipBoundaries_Leave(object sender, EventArgs e) {
			try {
				rbVirtualBoundaries.Focus();
			} catch(Exception except){Log.CLog.Log.AddException(m_LogType, except);}
		}

		private void rbVirtualBoundaries_Leave(object sender, EventArgs e) {
			try {
				tbName.Focus();
			} catch(Exception except){Log.CLog.Log.AddException(m_LogType, except);}
		}

		private void tbName_Leave(object sender, EventArgs e) {
			try {
				if (btnOK.Enabled)
					btnOK.Focus();
				else
					tbVarID.Focus();
			} catch(Exception except){Log.CLog.Log.AddException(m_LogType, except);}
		}

		private void tbVarID_Leave(object sender, EventArgs e) {
			try {
				if (tbVarIDKey.Visible) {
				}
			} catch(Exception except){Log.CLog.Log.AddException(m_LogType, except);}
		}

		/// <summary>
		/// Shared Enter handler for the name box, both ID boxes and both radio buttons. It turns
		/// off the global matrix shortcuts while a text control has focus.
		/// </summary>
		private void tbName_Enter(object sender, EventArgs e) {
			try {
				StaticMatrixFunction.matrix.DeactivateShortcut();
			} catch(Exception except){Log.CLog.Log.AddException(m_LogType, except);}
		}


		#region Code généré par le Concepteur Windows Form
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The key ID box and its label start hidden at x 599, beyond the 607 px name panel, until
		/// fill/key mode widens that panel. pnlControls comes from the base form. The OUT editor
		/// reuses tcIN_EnterPressed.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.panelName = new LorviDor.IpdPanel();
			this.tbVarIDKey = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbName = new LorviDor.IpdTextBox.IpdTextBox(this.components);
			this.tbVarID = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lbVarID = new System.Windows.Forms.Label();
			this.panelIN = new LorviDor.IpdPanel();
			this.tcIN = new LorviDor.TimeCodeEdit.IpdTimeCode();
			this.tcDuration = new LorviDor.TimeCodeEdit.IpdTimeCode();
			this.tcOut = new LorviDor.TimeCodeEdit.IpdTimeCode();
			this.label1 = new System.Windows.Forms.Label();
			this.PanelDuration = new LorviDor.IpdPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.PanelOut = new LorviDor.IpdPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.panelBoundaries = new LorviDor.IpdPanel();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.rbVirtualBoundaries = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.rbClipBoundaries = new System.Windows.Forms.RadioButton();
			this.btnCancel = new LorviDor.IpdButton();
			this.btnOK = new LorviDor.IpdButton();
			this.pnlControls.SuspendLayout();
			this.panelName.SuspendLayout();
			this.panelIN.SuspendLayout();
			this.PanelDuration.SuspendLayout();
			this.PanelOut.SuspendLayout();
			this.panelBoundaries.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.btnCancel);
			this.pnlControls.Controls.Add(this.panelBoundaries);
			this.pnlControls.Controls.Add(this.btnOK);
			this.pnlControls.Controls.Add(this.PanelOut);
			this.pnlControls.Controls.Add(this.PanelDuration);
			this.pnlControls.Controls.Add(this.panelIN);
			this.pnlControls.Controls.Add(this.panelName);
			this.pnlControls.Location = new System.Drawing.Point(2, 20);
			this.pnlControls.Size = new System.Drawing.Size(645, 426);
			this.pnlControls.TabIndex = 0;
			// 
			// panelName
			// 
			this.panelName.AutoPaintButton = true;
			this.panelName.BackColor = System.Drawing.Color.Transparent;
			this.panelName.BackGroundColorFrom = System.Drawing.Color.Black;
			this.panelName.BackGroundColorTo = System.Drawing.Color.Gray;
			this.panelName.Controls.Add(this.tbVarIDKey);
			this.panelName.Controls.Add(this.label3);
			this.panelName.Controls.Add(this.tbName);
			this.panelName.Controls.Add(this.tbVarID);
			this.panelName.Controls.Add(this.label2);
			this.panelName.Controls.Add(this.lbVarID);
			this.panelName.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelName.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.panelName.IndexImage = -1;
			this.panelName.Location = new System.Drawing.Point(12, 27);
			this.panelName.MyImageList = null;
			this.panelName.Name = "panelName";
			this.panelName.PanelForeColor = System.Drawing.Color.Black;
			this.panelName.Radius = 10F;
			this.panelName.Size = new System.Drawing.Size(607, 66);
			this.panelName.TabIndex = 0;
			this.panelName.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.panelName.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			// 
			// tbVarIDKey
			// 
			this.tbVarIDKey.Location = new System.Drawing.Point(599, 33);
			this.tbVarIDKey.MaxLength = 32;
			this.tbVarIDKey.Name = "tbVarIDKey";
			this.tbVarIDKey.Size = new System.Drawing.Size(300, 20);
			this.tbVarIDKey.TabIndex = 2;
			this.tbVarIDKey.Visible = false;
			this.tbVarIDKey.TextChanged += new System.EventHandler(this.tbVarIDKey_TextChanged);
			this.tbVarIDKey.Leave += new System.EventHandler(this.tbVarIDKey_Leave);
			this.tbVarIDKey.KeyPress +=new KeyPressEventHandler(tbVarID_KeyPress);
			this.tbVarIDKey.Enter += new System.EventHandler(tbName_Enter);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(596, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 18);
			this.label3.TabIndex = 0;
			this.label3.Text = "lbVarIDKey";
			this.label3.Visible = false;
			// 
			// tbName
			// 
			this.tbName.AutoPaint = true;
			this.tbName.Location = new System.Drawing.Point(12, 33);
			this.tbName.MaxLength = 64;
			this.tbName.Name = "tbName";
			this.tbName.NextControlToFocus = null;
			this.tbName.PreviousControlToFocus = null;
			this.tbName.SelectAllWhenFocused = false;
			this.tbName.Size = new System.Drawing.Size(164, 20);
			this.tbName.TabIndex = 0;
			this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
			this.tbName.Enter += new System.EventHandler(tbName_Enter);
			// 
			// tbVarID
			// 
			this.tbVarID.Location = new System.Drawing.Point(223, 33);
			this.tbVarID.MaxLength = 32;
			this.tbVarID.Name = "tbVarID";
			this.tbVarID.Size = new System.Drawing.Size(359, 20);
			this.tbVarID.TabIndex = 1;
			this.tbVarID.TextChanged += new System.EventHandler(this.tbVarID_TextChanged);
			this.tbVarID.Leave += new System.EventHandler(this.tbVarID_Leave);
			this.tbVarID.KeyPress +=new KeyPressEventHandler(tbVarID_KeyPress);
			this.tbVarID.Enter += new System.EventHandler(tbName_Enter);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(9, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 18);
			this.label2.TabIndex = 0;
			this.label2.Text = "Name";
			// 
			// lbVarID
			// 
			this.lbVarID.AutoSize = true;
			this.lbVarID.BackColor = System.Drawing.Color.Transparent;
			this.lbVarID.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbVarID.ForeColor = System.Drawing.Color.White;
			this.lbVarID.Location = new System.Drawing.Point(220, 12);
			this.lbVarID.Name = "lbVarID";
			this.lbVarID.Size = new System.Drawing.Size(42, 18);
			this.lbVarID.TabIndex = 0;
			this.lbVarID.Text = "varID";
			// 
			// panelIN
			// 
			this.panelIN.AutoPaintButton = true;
			this.panelIN.BackColor = System.Drawing.Color.Transparent;
			this.panelIN.BackGroundColorFrom = System.Drawing.Color.Black;
			this.panelIN.BackGroundColorTo = System.Drawing.Color.Gray;
			this.panelIN.Controls.Add(this.tcIN);
			this.panelIN.Controls.Add(this.label1);
			this.panelIN.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelIN.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.panelIN.IndexImage = -1;
			this.panelIN.Location = new System.Drawing.Point(12, 114);
			this.panelIN.MyImageList = null;
			this.panelIN.Name = "panelIN";
			this.panelIN.PanelForeColor = System.Drawing.Color.Black;
			this.panelIN.Radius = 10F;
			this.panelIN.Size = new System.Drawing.Size(188, 66);
			this.panelIN.TabIndex = 1;
			this.panelIN.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.panelIN.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			// 
			// tcIN
			// 
			this.tcIN.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Time;
			this.tcIN.AcceptNullDateTime = false;
			this.tcIN.ActiveShortCut = true;
			this.tcIN.AllowEditDate = true;
			this.tcIN.AllowEditTC = true;
			this.tcIN.AllowEditType = true;
			this.tcIN.AutoChangeDateNearMidnight = false;
			this.tcIN.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Full;
			this.tcIN.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Time;
			this.tcIN.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SDI;
			this.tcIN.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SDI;
			this.tcIN.ForceSetValueEvenEditMode = false;
			this.tcIN.GoToTCWhenLoosingFocus = true;
			this.tcIN.IsADuration = false;
			this.tcIN.IsDisplayNull = false;
			this.tcIN.Location = new System.Drawing.Point(12, 33);
			this.tcIN.Name = "tcIN";
			this.tcIN.NextControlToFocus = null;
			this.tcIN.PreviousControlToFocus = null;
			this.tcIN.SetSmallSize = true;
			this.tcIN.ShouldTabAfterEnter = false;
			this.tcIN.ShouldTabAfterTab = true;
			this.tcIN.ShouldValidateValueOnExit = true;
			this.tcIN.Size = new System.Drawing.Size(140, 22);
			this.tcIN.TabIndex = 0;
			this.tcIN.UseStandartColorDependingTCType = true;
			this.tcIN.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcIN_GotoTC);
			this.tcIN.EnterPressed += new LorviDor.TimeCodeEdit.IpdTimeCode.EnterPressedHandler(tcIN_EnterPressed);
			// 
			// tcDuration
			// 
			this.tcDuration.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Time;
			this.tcDuration.AcceptNullDateTime = false;
			this.tcDuration.ActiveShortCut = true;
			this.tcDuration.AllowEditDate = true;
			this.tcDuration.AllowEditTC = true;
			this.tcDuration.AllowEditType = true;
			this.tcDuration.AutoChangeDateNearMidnight = false;
			this.tcDuration.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Full;
			this.tcDuration.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Time;
			this.tcDuration.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SDI;
			this.tcDuration.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SDI;
			this.tcDuration.ForceSetValueEvenEditMode = false;
			this.tcDuration.GoToTCWhenLoosingFocus = true;
			this.tcDuration.IsADuration = false;
			this.tcDuration.IsDisplayNull = false;
			this.tcDuration.Location = new System.Drawing.Point(25, 33);
			this.tcDuration.Name = "tcDuration";
			this.tcDuration.NextControlToFocus = null;
			this.tcDuration.PreviousControlToFocus = null;
			this.tcDuration.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tcDuration.SetSmallSize = true;
			this.tcDuration.ShouldTabAfterEnter = true;
			this.tcDuration.ShouldTabAfterTab = true;
			this.tcDuration.ShouldValidateValueOnExit = true;
			this.tcDuration.Size = new System.Drawing.Size(140, 22);
			this.tcDuration.TabIndex = 0;
			this.tcDuration.UseStandartColorDependingTCType = true;
			this.tcDuration.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcDuration_GotoTC);
			this.tcDuration.EnterPressed += new LorviDor.TimeCodeEdit.IpdTimeCode.EnterPressedHandler(tcDuration_EnterPressed);
			// 
			// tcOut
			// 
			this.tcOut.AcceptedDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Time;
			this.tcOut.AcceptNullDateTime = false;
			this.tcOut.ActiveShortCut = true;
			this.tcOut.AllowEditDate = true;
			this.tcOut.AllowEditTC = true;
			this.tcOut.AllowEditType = true;
			this.tcOut.AutoChangeDateNearMidnight = false;
			this.tcOut.DefaultDisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Full;
			this.tcOut.DisplayMode = LorviDor.TimeCodeEdit.IpdTimeCode.TimeCodeDisplayMode.Time;
			this.tcOut.DisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SDI;
			this.tcOut.ForceDisplayTCType = RenlaNix.CIPRemoteConstants.TC_PRIMARY.SDI;
			this.tcOut.ForceSetValueEvenEditMode = false;
			this.tcOut.GoToTCWhenLoosingFocus = true;
			this.tcOut.IsADuration = false;
			this.tcOut.IsDisplayNull = false;
			this.tcOut.Location = new System.Drawing.Point(36, 33);
			this.tcOut.Name = "tcOut";
			this.tcOut.NextControlToFocus = null;
			this.tcOut.PreviousControlToFocus = null;
			this.tcOut.SetSmallSize = true;
			this.tcOut.ShouldTabAfterEnter = false;
			this.tcOut.ShouldTabAfterTab = true;
			this.tcOut.ShouldValidateValueOnExit = true;
			this.tcOut.Size = new System.Drawing.Size(140, 22);
			this.tcOut.TabIndex = 0;
			this.tcOut.UseStandartColorDependingTCType = true;
			this.tcOut.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(this.tcOut_GotoTC);
			this.tcOut.EnterPressed += new LorviDor.TimeCodeEdit.IpdTimeCode.EnterPressedHandler(tcIN_EnterPressed);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(9, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(22, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "IN";
			// 
			// PanelDuration
			// 
			this.PanelDuration.AutoPaintButton = true;
			this.PanelDuration.BackColor = System.Drawing.Color.Transparent;
			this.PanelDuration.BackGroundColorFrom = System.Drawing.Color.Black;
			this.PanelDuration.BackGroundColorTo = System.Drawing.Color.Gray;
			this.PanelDuration.Controls.Add(this.tcDuration);
			this.PanelDuration.Controls.Add(this.label4);
			this.PanelDuration.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PanelDuration.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.PanelDuration.IndexImage = -1;
			this.PanelDuration.Location = new System.Drawing.Point(223, 114);
			this.PanelDuration.MyImageList = null;
			this.PanelDuration.Name = "PanelDuration";
			this.PanelDuration.PanelForeColor = System.Drawing.Color.Black;
			this.PanelDuration.Radius = 10F;
			this.PanelDuration.Size = new System.Drawing.Size(188, 66);
			this.PanelDuration.TabIndex = 2;
			this.PanelDuration.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.PanelDuration.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(63, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 18);
			this.label4.TabIndex = 0;
			this.label4.Text = "Duration";
			// 
			// PanelOut
			// 
			this.PanelOut.AutoPaintButton = true;
			this.PanelOut.BackColor = System.Drawing.Color.Transparent;
			this.PanelOut.BackGroundColorFrom = System.Drawing.Color.Black;
			this.PanelOut.BackGroundColorTo = System.Drawing.Color.Gray;
			this.PanelOut.Controls.Add(this.tcOut);
			this.PanelOut.Controls.Add(this.label5);
			this.PanelOut.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PanelOut.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.PanelOut.IndexImage = -1;
			this.PanelOut.Location = new System.Drawing.Point(431, 114);
			this.PanelOut.MyImageList = null;
			this.PanelOut.Name = "PanelOut";
			this.PanelOut.PanelForeColor = System.Drawing.Color.Black;
			this.PanelOut.Radius = 10F;
			this.PanelOut.Size = new System.Drawing.Size(188, 66);
			this.PanelOut.TabIndex = 3;
			this.PanelOut.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.PanelOut.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(136, 12);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 18);
			this.label5.TabIndex = 0;
			this.label5.Text = "OUT";
			// 
			// panelBoundaries
			// 
			this.panelBoundaries.AutoPaintButton = true;
			this.panelBoundaries.BackColor = System.Drawing.Color.Transparent;
			this.panelBoundaries.BackGroundColorFrom = System.Drawing.Color.Black;
			this.panelBoundaries.BackGroundColorTo = System.Drawing.Color.Gray;
			this.panelBoundaries.Controls.Add(this.label8);
			this.panelBoundaries.Controls.Add(this.label7);
			this.panelBoundaries.Controls.Add(this.rbVirtualBoundaries);
			this.panelBoundaries.Controls.Add(this.label6);
			this.panelBoundaries.Controls.Add(this.rbClipBoundaries);
			this.panelBoundaries.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelBoundaries.ImageAlign = LorviDor.IpdPanel.enumImageAlign.MiddleCenter;
			this.panelBoundaries.IndexImage = -1;
			this.panelBoundaries.Location = new System.Drawing.Point(12, 201);
			this.panelBoundaries.MyImageList = null;
			this.panelBoundaries.Name = "panelBoundaries";
			this.panelBoundaries.PanelForeColor = System.Drawing.Color.Black;
			this.panelBoundaries.Radius = 10F;
			this.panelBoundaries.Size = new System.Drawing.Size(607, 166);
			this.panelBoundaries.TabIndex = 4;
			this.panelBoundaries.TextAlign = LorviDor.IpdPanel.enumTextAlign.MiddleCenter;
			this.panelBoundaries.TextImageRelation = LorviDor.IpdPanel.enumTextImageRelation.Overlay;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.Color.Silver;
			this.label8.Location = new System.Drawing.Point(62, 129);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(382, 13);
			this.label8.TabIndex = 0;
			this.label8.Text = "Use this option if the virtual element marks are known before the clip is restore" +
    "d.";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.Silver;
			this.label7.Location = new System.Drawing.Point(62, 73);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(425, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Use this option if you don\'t know the real length of the clip before it is effect" +
    "ively restored.";
			// 
			// rbVirtualBoundaries
			// 
			this.rbVirtualBoundaries.AutoSize = true;
			this.rbVirtualBoundaries.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbVirtualBoundaries.ForeColor = System.Drawing.Color.White;
			this.rbVirtualBoundaries.Location = new System.Drawing.Point(46, 105);
			this.rbVirtualBoundaries.Name = "rbVirtualBoundaries";
			this.rbVirtualBoundaries.Size = new System.Drawing.Size(222, 21);
			this.rbVirtualBoundaries.TabIndex = 1;
			this.rbVirtualBoundaries.TabStop = true;
			this.rbVirtualBoundaries.Text = "Use virtual element boundaries";
			this.rbVirtualBoundaries.UseVisualStyleBackColor = true;
			this.rbVirtualBoundaries.CheckedChanged += new System.EventHandler(this.rbVirtualBoundaries_CheckedChanged);
			this.rbVirtualBoundaries.Leave += new System.EventHandler(this.rbVirtualBoundaries_Leave);
			this.rbVirtualBoundaries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbVarID_KeyPress);
			this.rbVirtualBoundaries.Enter += new System.EventHandler(tbName_Enter);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(9, 12);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(491, 18);
			this.label6.TabIndex = 0;
			this.label6.Text = "Specify which boundaries should be considered when the clip is restored :";
			// 
			// rbClipBoundaries
			// 
			this.rbClipBoundaries.AutoSize = true;
			this.rbClipBoundaries.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbClipBoundaries.ForeColor = System.Drawing.Color.White;
			this.rbClipBoundaries.Location = new System.Drawing.Point(46, 49);
			this.rbClipBoundaries.Name = "rbClipBoundaries";
			this.rbClipBoundaries.Size = new System.Drawing.Size(149, 21);
			this.rbClipBoundaries.TabIndex = 0;
			this.rbClipBoundaries.TabStop = true;
			this.rbClipBoundaries.Text = "use clip boundaries";
			this.rbClipBoundaries.UseVisualStyleBackColor = true;
			this.rbClipBoundaries.CheckedChanged += new System.EventHandler(this.rbClipBoundaries_CheckedChanged);
			this.rbClipBoundaries.Leave += new System.EventHandler(this.rbClipBoundaries_Leave);
			this.rbClipBoundaries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbVarID_KeyPress);
			this.rbClipBoundaries.Enter += new System.EventHandler(tbName_Enter);
			// 
			// btnCancel
			// 
			this.btnCancel.AutoCheck = false;
			this.btnCancel.AutoPaintButton = true;
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.ButtonColorFrom = System.Drawing.Color.White;
			this.btnCancel.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnCancel.Checked = false;
			this.btnCancel.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedFull;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btnCancel.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnCancel.EnabledColorTo = System.Drawing.Color.White;
			this.btnCancel.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.ForeColorButton = System.Drawing.Color.Black;
			this.btnCancel.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnCancel.IndexImageChecked = -1;
			this.btnCancel.IndexImageDisable = -1;
			this.btnCancel.IndexImageEnable = -1;
			this.btnCancel.IndexImageMouseHover = -1;
			this.btnCancel.LinkSurroundToAutoCheck = false;
			this.btnCancel.Location = new System.Drawing.Point(551, 388);
			this.btnCancel.MyImageList = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NextControlToFocus = null;
			this.btnCancel.PreviousControlToFocus = null;
			this.btnCancel.RadiusButton = 2F;
			this.btnCancel.ResizeSurroundedButton = 4;
			this.btnCancel.ShowFocus = true;
			this.btnCancel.Size = new System.Drawing.Size(60, 20);
			this.btnCancel.SpaceSeparator = false;
			this.btnCancel.Surround = false;
			this.btnCancel.SurroundAllow = false;
			this.btnCancel.SurroundColor = System.Drawing.Color.Empty;
			this.btnCancel.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangleStd;
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "CANCEL";
			this.btnCancel.TextAjust = LorviDor.IpdButton.enumTextAjust.MiddleCenter;
			this.btnCancel.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnCancel.TextButton = "CANCEL";
			this.btnCancel.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// btnOK
			// 
			this.btnOK.AutoCheck = false;
			this.btnOK.AutoPaintButton = true;
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.ButtonColorFrom = System.Drawing.Color.White;
			this.btnOK.ButtonColorTo = System.Drawing.Color.Gray;
			this.btnOK.Checked = false;
			this.btnOK.CheckedState = LorviDor.IpdButton.enumCheckState.CheckedFull;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.DisplayMode = LorviDor.IpdButton.DisplayModes.Text;
			this.btnOK.EnabledColorFrom = System.Drawing.Color.Gray;
			this.btnOK.EnabledColorTo = System.Drawing.Color.White;
			this.btnOK.FontButton = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.ForeColorButton = System.Drawing.Color.Black;
			this.btnOK.ImageAlign = LorviDor.IpdButton.enumImageAlign.MiddleCenter;
			this.btnOK.IndexImageChecked = -1;
			this.btnOK.IndexImageDisable = -1;
			this.btnOK.IndexImageEnable = -1;
			this.btnOK.IndexImageMouseHover = -1;
			this.btnOK.LinkSurroundToAutoCheck = false;
			this.btnOK.Location = new System.Drawing.Point(485, 388);
			this.btnOK.MyImageList = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.NextControlToFocus = null;
			this.btnOK.PreviousControlToFocus = null;
			this.btnOK.RadiusButton = 2F;
			this.btnOK.ResizeSurroundedButton = 4;
			this.btnOK.ShowFocus = true;
			this.btnOK.Size = new System.Drawing.Size(60, 20);
			this.btnOK.SpaceSeparator = false;
			this.btnOK.Surround = false;
			this.btnOK.SurroundAllow = false;
			this.btnOK.SurroundColor = System.Drawing.Color.Empty;
			this.btnOK.SurroundType = LorviDor.IpdButton.enumSurroundType.RoundRectangleStd;
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.TextAjust = LorviDor.IpdButton.enumTextAjust.MiddleCenter;
			this.btnOK.TextAlign = LorviDor.IpdButton.enumTextAlign.MiddleCenter;
			this.btnOK.TextButton = "OK";
			this.btnOK.TextImageRelation = LorviDor.IpdButton.enumTextImageRelation.Overlay;
			// 
			// InsertVirtualElem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DimGray;
			this.ClientSize = new System.Drawing.Size(650, 449);
			this.Name = "InsertVirtualElem";
			this.Text = "Insert a virtual element";
			this.pnlControls.ResumeLayout(false);
			this.panelName.ResumeLayout(false);
			this.panelName.PerformLayout();
			this.panelIN.ResumeLayout(false);
			this.panelIN.PerformLayout();
			this.PanelDuration.ResumeLayout(false);
			this.PanelDuration.PerformLayout();
			this.PanelOut.ResumeLayout(false);
			this.PanelOut.PerformLayout();
			this.panelBoundaries.ResumeLayout(false);
			this.panelBoundaries.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}			
