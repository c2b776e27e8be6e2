/*
 * Shows one remote unit as a row of channel panels plus connection status, mode and an Identify
 * button. The constructor builds the designer controls, applies colours and localized text, then
 * adds one channel panel per channel, subscribes to link changes and raises the event once so the
 * status box starts out showing the current link state. Link-change events reach
 * SetConnectionStatus through DoBeginInvoke, and disposal removes the subscription. Exceptions are
 * logged under a fixed category rather than thrown to callers.
 */
using System;
using System.Text;
using LorviDor;
using RenlaNix;
using CIpRemoteDb;

namespace RemoteManager
{
	public partial class RemotePConfig : System.Windows.Forms.UserControl
	{
		#region Fields
		/// <summary>
		/// Category passed to every AddException call in this class.
		/// </summary>
		const int m_LogType = 132;

		private RemoteP m_RemoteP = null;
		#endregion

		#region Constructor
		public RemotePConfig(RemoteP _remoteP)
		{
			// An exception anywhere here is logged and swallowed, so the control can be left
			// partly built, for example with no channel panels.
			try
			{
				InitializeComponent();
				ChangeColors();
				ChangeLanguage();

				m_RemoteP = _remoteP;

				m_RemoteP.OnRemotePLinkChanged += new EventHandler(m_RemoteP_OnRemotePLinkChanged);
				this.Disposed += new EventHandler(RemotePConfig_Disposed);

				// Initialize GUI from RemoteP channels
				int i = 1;

				RemotePChannelConfig c;
				foreach (RemotePChannel myRC in _remoteP.m_RemotePChannelList)
				{
					// Index is zero-based and caption one-based; panels sit 242 px apart, so
					// channel 3 lands at x = 3 + 2 * 242 = 487.
					c = new RemotePChannelConfig((i - 1), myRC, this);
					c.groupBox1.Text = i + "";
					c.Location = new System.Drawing.Point(3 + (i - 1) * 242, 3);
					c.Size = new System.Drawing.Size(236, 471);
					this.Controls.Add(c);
					i += 1;
				}

				//Initialize Color !!
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.ControlsInit(this.Controls, true);

				// Runs after ControlsInit so these label settings come last.
				foreach (System.Windows.Forms.Control Ctrlr in Controls)
				{
					if (Ctrlr is RemotePChannelConfig)
					{
						((RemotePChannelConfig)Ctrlr).ipdLabel1.BackGroundColorFrom = System.Drawing.Color.Transparent;
						((RemotePChannelConfig)Ctrlr).ipdLabel1.BackGroundColorTo = System.Drawing.Color.Transparent;
						((RemotePChannelConfig)Ctrlr).ipdLabel1.TextAlign = LorviDor.IpdLabel.enumTextAlign.ALIGN_MIDDLE_CENTER;
					}
				}

				// Fills the status box now instead of leaving the designer default until the first
				// real link change.
				m_RemoteP.PerformOnRemotePLinkChanged();
				// Any Device value other than '0' or '1' leaves the mode box empty.
				if (m_RemoteP.Device() == '0')
					tbMode.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_MASTER");

				if (m_RemoteP.Device() == '1')
					tbMode.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_SLAVE");
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
		#endregion

		#region Publics methods
		public void ChangeColors()
		{
			try
			{
				RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		public void ChangeLanguage()
		{
			try
			{
				this.btnIdentify.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_IDENTIFY");
				// Calling this again resets the status text to not connected without changing its
				// colour.
				this.tbConnectionStatus.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_NOT_CONNECTED");
				this.lbConnectionStatus.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_CONNECTION_STATUS");
				this.cbApplyToAll.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_APPLY_TO_ALL");
				this.lbMode.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_MODE");
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
		#endregion

		#region Private methods
		private void RemotePConfig_Disposed(object sender, EventArgs e)
		{
			// Delegate removal matches on target and method, so the new instance detaches the
			// handler and RemoteP stops referencing this control.
			if (m_RemoteP != null)
				m_RemoteP.OnRemotePLinkChanged -= new EventHandler(m_RemoteP_OnRemotePLinkChanged);
		}

		private void m_RemoteP_OnRemotePLinkChanged(object sender, EventArgs e)
		{
			try
			{
				if (((RemoteP)sender).IsConnected())
					RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(SetConnectionStatus), new object[] { true });
				else
					RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDoWithBool(SetConnectionStatus), new object[] { false });
			}
			catch (Exception _e)
			{
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}

		/// <summary>
		/// Text and colour are always set together so they cannot disagree.
		/// </summary>
		private void SetConnectionStatus(bool _connected)
		{
			if (_connected)
			{
				tbConnectionStatus.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_CONNECTED");
				tbConnectionStatus.BackColor = System.Drawing.Color.Green;
			}
			else
			{
				tbConnectionStatus.Text = JallaDex.JallaDex.RsxMgr.GetString("REMOTEP_CONFIG_NOT_CONNECTED");
				tbConnectionStatus.BackColor = System.Drawing.Color.Red;
			}
		}
		#endregion

		private void ipdButton1_Click(object sender, EventArgs e)
		{
			try
			{
				m_RemoteP.Identify();
			}
			catch (Exception _e)
			{
				Log.CLog.Log.AddException(m_LogType, _e);
			}
		}
	}
}
