/*
 * Lets the user either add a GPI link to a clip on one track or change the GPI settings shared by
 * a set of tag selections, and returns the choice as a NewSettingsGPIForm. The constructors store
 * the track mask or the selections, then Init fills the track radio buttons, the output list, the
 * mode list and the pulse duration. In add mode, Init prefers the static s_LastConfig. Radio
 * button changes keep m_SelectedTrack current. On closing with OK, GPIForm_FormClosing reads the
 * controls into m_NewSettings, which callers read through NewSettings; add mode also stores it as
 * s_LastConfig for the next form. Pulse durations are converted between text and the integers
 * given to TimeCode.SetIRQ, using m_videoFormat.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Settings;
using LorviDor;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;
using UserManager;
using IpdDataObject;
using TORVOLINMessageBox;
using CLog = Log.CLog;
using static TimeLineObjects.TimeLineConstants;
using TleDataClasses;
using TimeLineObjects;
using CErrorManager = ErrorManager.CErrorManager;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
	public partial class GPIForm : IpdForm
	{
		/// <summary>
		/// Holds optional GPI settings, where each field uses -1 to mean "not set" and the Has*
		/// properties test exactly that. In modify mode only the values the user kept or chose are
		/// set, so callers can tell which fields to change.
		/// </summary>
		public class NewSettingsGPIForm
		{
			public NewSettingsGPIForm() { }
			public void SetGPINum(int _num)
			{
				m_Num = _num;
			}
			public void SetGPIType(GPIType _type)
			{
				m_Type = (int)_type;
			}
			public void SetGPITrack(int _track)
			{
				m_Track = _track;
			}
			public bool HasNum
			{
				get { return (m_Num > -1); }
			}
			public bool HasType
			{
				get { return (m_Type > -1); }
			}
			public bool HasTrack
			{
				get { return (m_Track > -1); }
			}
			public bool HasDur
			{
				get { return (m_pulseDureation > -1); }
			}
			public int PulseDureation
			{
				set { m_pulseDureation = value; }
				get { return m_pulseDureation; }
			}
			/// <summary>
			/// Builds the clip GPI from the raw fields: an unset type becomes GPIType.Channel,
			/// while an unset track, number or duration is passed on as -1. Returns null only after
			/// logging an exception thrown while building it.
			/// </summary>
			public TleClipGPI GetClipGPI()
			{
				try
				{
					int track = m_Track;
					int outputNumber = m_Num;
					GPIType type;
					if (m_Type == -1)
					{
						type = GPIType.Channel;
					}
					else
					{
						type = (GPIType)m_Type;
					}
					return new TleClipGPI(track, outputNumber, type, m_pulseDureation);
				}
				catch (Exception ex)
				{
					CLog.Log.AddException(m_LogType, ex);
				}
				return null;
			}
			private int m_Num = -1;
			private int m_Type = -1;
			private int m_Track = -1;
			private int m_pulseDureation = -1;
		}

		/// <summary>
		/// Clears or replaces the add-mode configuration that is shared by all instances and that
		/// Init reads to preselect the controls.
		/// </summary>
		public static void ResetParam() { s_LastConfig = null; }
		public static void ResetParam(NewSettingsGPIForm _param) { s_LastConfig = _param; }
		public NewSettingsGPIForm NewSettings { get { return m_NewSettings; } }

		private int m_SelectedTrack = -1;
		/// <summary>
		/// Radio buttons whose track tag is not below this count are hidden, so the default
		/// constructor's -1 hides all five.
		/// </summary>
		private int m_TotalTracks = -1;	// Nb total tracks available
		public GPIForm()
		{
			InitializeComponent();
			m_Modify = false;
			TorvoLinSystemColor.InitializeColor(this);
			Init();
		}
		/// <summary>
		/// Add-mode constructor. m_videoFormat is set before InitializeComponent because the
		/// designer code passes it to the pulse duration box.
		/// </summary>
		public GPIForm(ushort _selectedTracks, int _totalTracks, InfoGPIOuts _gpiOuts, byte _videoFormatForPulseDuration)
		{
            m_videoFormat = _videoFormatForPulseDuration;
			InitializeComponent();
			m_gpiOuts = _gpiOuts;
			m_Modify = false;
			m_SelectedTrack = (int)_selectedTracks;
			m_TotalTracks = _totalTracks;

			m_ModifyArray = null;

			TorvoLinSystemColor.InitializeColor(this);

			Init();
		}

		/// <summary>
		/// Modify-mode constructor for several selected tags at once; the track is shown but can't
		/// be changed.
		/// </summary>
		public GPIForm(TleTagSelection[] _modifyArray, int _totalTracks, InfoGPIOuts _gpiOuts, byte _videoFormatForPulseDuration)
		{
            m_videoFormat = _videoFormatForPulseDuration;
			InitializeComponent();
			m_gpiOuts = _gpiOuts;
			m_Modify = true;
			m_SelectedTrack = -1;
			m_TotalTracks = _totalTracks;
			m_ModifyArray = _modifyArray;

			TorvoLinSystemColor.InitializeColor(this);

			Init();
		}

		private void Init()
		{
			try
			{
				groupBox1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMGPI_LINKGPITOCLIP");
				groupBox2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMGPI_GPISETTINGS");
				label2.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMGPI_OUTPUTMODE") + ":";
				label1.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMGPI_GPIOUT") + ":";
				btnCancel.Text = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
				btnCancel.TextButton = JallaDex.JallaDex.RessourceManager.GetString("CANCEL");
				btnApply.Text = JallaDex.JallaDex.RessourceManager.GetString("APPLY");
				btnApply.TextButton = JallaDex.JallaDex.RessourceManager.GetString("APPLY");
				if (m_Modify == false)
				{
					this.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMGPI_ADDGPI");
					// TimeLineUtil.FromTracks turns the selected-track mask into track numbers,
					// which are matched against each radio button's Tag. The buttons are visited
					// G4 to V, the order they were added in, so the lowest enabled track is
					// checked last and wins; for tracks {1,3} G1 ends checked. Its CheckedChanged
					// handler sets m_SelectedTrack.
					List<int> tmp = TimeLineUtil.FromTracks((ushort)m_SelectedTrack);
					foreach (System.Windows.Forms.Control ctrl in groupBox1.Controls)
					{
						if (ctrl is RadioButton)
						{
							RadioButton rb = (RadioButton)ctrl;
							if (rb.Tag is string)
							{
								int val = Int32.Parse((string)rb.Tag);
								rb.Enabled = tmp.Contains(val);
								rb.Visible = (val < m_TotalTracks);
								if (rb.Enabled)
								{
									rb.Checked = true;
								}
							}
						}
					}
					// Only enabled outputs are offered, as 1-based numbers; with no output info,
					// outputs 1 to 8 are offered instead.
					if (m_gpiOuts != null)
					{
						for (int i = 0; i < m_gpiOuts.InfoGPIOutList.Length; i++)
						{
							if (m_gpiOuts.InfoGPIOutList[i].Value.Enabled.Value != 0)
							{
								cboNum.Items.Add(i + 1);
							}
						}

                        TimeCode pulseDureation = new TimeCode(m_videoFormat);
						// The default duration comes from the first output entry, doubled before
						// SetIRQ, and is shown as seconds, "s", frames to fit the 00s00 mask.
						pulseDureation.SetIRQ((uint)(m_gpiOuts.InfoGPIOutList[0].Value.PulseDuration.Value * 2));
						pulseDuration.Text = pulseDureation.Second.ToString("00") + "s" + pulseDureation.Frame.ToString("00");
					}
					else
					{
						for (int i = 0; i < 8; i++)
						{
							cboNum.Items.Add((i + 1));
						}
					}
					// The order of these items matters, because SetGPI and
					// cboMode_SelectedIndexChanged work with indexes rather than values.
					cboMode.Items.Add(GPIType.Edit);
					cboMode.Items.Add(GPIType.Edit_n_Play);
					cboMode.Items.Add(GPIType.Channel);
					cboMode.Items.Add(GPIType.Channel_invert);

					// A remembered track is reapplied only if its button is enabled, otherwise the
					// default check stays. The number and mode are matched by value, and the
					// stored duration goes to SetIRQ as it is.
					if (s_LastConfig != null)
					{
						TleClipGPI val = s_LastConfig.GetClipGPI();
						if (s_LastConfig.HasTrack)
						{
							switch (val.Track)
							{
								case 0:
									if (radioButton1.Enabled)
									{
										radioButton1.Checked = true;
									}
									break;
								case 1:
									if (radioButton2.Enabled)
									{
										radioButton2.Checked = true;
									}
									break;
								case 2:
									if (radioButton3.Enabled)
									{
										radioButton3.Checked = true;
									}
									break;
								case 3:
									if (radioButton4.Enabled)
									{
										radioButton4.Checked = true;
									}
									break;
								case 4:
									if (radioButton5.Enabled)
									{
										radioButton5.Checked = true;
									}
									break;
							}
						}
						if (s_LastConfig.HasNum)
						{
							cboNum.SelectedItem = val.GpiNum;
						}
						if (s_LastConfig.HasType)
						{
							cboMode.SelectedItem = val.GpiType;
						}
						if (cboMode.SelectedIndex == -1)
						{
							cboMode.SelectedIndex = 0;
						}

                        TimeCode pulseDureation = new TimeCode(m_videoFormat);
						pulseDureation.SetIRQ((uint)s_LastConfig.PulseDureation);
						pulseDuration.Text = pulseDureation.Second.ToString("00") + "s" + pulseDureation.Frame.ToString("00");
					}
					else
					{
						// With no remembered config, the first listed output is selected, and the
						// mode comes from the user's default for output 1.
						cboNum.SelectedIndex = 0;

						SetGPI(1);
					}
				}
				else // modify
				{
					this.Text = JallaDex.JallaDex.RessourceManager.GetString("TIMELINE_FORMGPI_MODGPI");

					// Ends as the track shared by every selected block, or -1 when they differ or
					// there are no selections; the button whose tag equals it is checked, and none
					// when it is -1.
					int track = -1;
					if (m_ModifyArray != null)
					{
						for (int i = 0; i < m_ModifyArray.Length; i++)
						{
							if (i == 0)
							{
								track = m_ModifyArray[i].block.Track;
							}
							else
							{
								if (m_ModifyArray[i].block.Track != track)
								{
									track = -1;
									break;
								}
							}
						}
					}
					foreach (System.Windows.Forms.Control ctrl in groupBox1.Controls)
					{
						if (ctrl is RadioButton)
						{
							RadioButton rb = (RadioButton)ctrl;
							if (rb.Tag is string)
							{
								int val = Int32.Parse((string)rb.Tag);
								rb.Enabled = (false);
								rb.Visible = (val < m_TotalTracks);
								rb.Checked = (val == track);
							}
						}
					}
					m_SelectedTrack = track;

					if (m_gpiOuts != null)
					{
						for (int i = 0; i < m_gpiOuts.InfoGPIOutList.Length; i++)
						{
							if (m_gpiOuts.InfoGPIOutList[i].Value.Enabled.Value != 0)
							{
								cboNum.Items.Add(i + 1);
							}
						}
					}
					else
					{
						for (int i = 0; i < 8; i++)
						{
							cboNum.Items.Add((i + 1));
						}
					}
					cboMode.Items.Add(GPIType.Edit);
					cboMode.Items.Add(GPIType.Edit_n_Play);
					cboMode.Items.Add(GPIType.Channel);
					cboMode.Items.Add(GPIType.Channel_invert);

					// Each tag's Param[0] is read as the output number, Param[1] as the type and
					// Param[2..3] as an Int16 duration. A value is shown only if every tag has the
					// same one; otherwise the control is left blank, so closing leaves that field
					// unset.
					int commonOutputNumber = -1;
					for (int i = 0; i < m_ModifyArray.Length; i++)
					{
						if (i == 0)
						{
							commonOutputNumber = m_ModifyArray[i].tag.Param[0];
						}
						else
						{
							if (m_ModifyArray[i].tag.Param[0] != commonOutputNumber)
							{
								commonOutputNumber = -1;
								break;
							}
						}
					}
					if (commonOutputNumber == -1)
					{
						cboNum.Text = "";
					}
					else
					{
						// The item is matched by its output number, since only enabled outputs
						// are listed.
						cboNum.SelectedItem = commonOutputNumber;
					}

					int type = -1;
					for (int i = 0; i < m_ModifyArray.Length; i++)
					{
						if (i == 0)
						{
							type = m_ModifyArray[i].tag.Param[1];
						}
						else
						{
							if (m_ModifyArray[i].tag.Param[1] != type)
							{
								type = -1;
								break;
							}
						}
					}
					if (type == -1)
					{
						cboMode.Text = "";
					}
					else
					{
						cboMode.SelectedItem = (GPIType)((byte)type);
					}

					Int16 pulseDureation = -1;
					for (int i = 0; i < m_ModifyArray.Length; i++)
					{
						if (i == 0)
						{
							byte[] _tmp = { m_ModifyArray[i].tag.Param[2], m_ModifyArray[i].tag.Param[3] };
							pulseDureation = RenlaNix.CConvert.Converter.ByteArrayToInt16(_tmp);
						}
						else
						{
							byte[] _tmp = { m_ModifyArray[i].tag.Param[2], m_ModifyArray[i].tag.Param[3] };
							if (RenlaNix.CConvert.Converter.ByteArrayToInt16(_tmp) != pulseDureation)
							{
								pulseDureation = -1;
								break;
							}
						}
					}
					// The Tag records whether a common duration was shown; closing in modify mode
					// rebuilds the duration only when it is true.
					if (pulseDureation == -1)
					{
						pulseDuration.Text = "";
						pulseDuration.Tag = false;
					}
					else
					{
                        TimeCode pulseDur = new TimeCode(m_videoFormat);
						pulseDur.SetIRQ((uint)pulseDureation);
						pulseDuration.Text = pulseDur.Second.ToString("00") + "s" + pulseDur.Frame.ToString("00");
						pulseDuration.Tag = true;
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		/// <summary>
		/// Acts only when closing with OK. Add mode needs a track and fills every field, then
		/// remembers the result; modify mode fills only what is known. Any exception is logged and
		/// keeps the form open.
		/// </summary>
		private void GPIForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				if (DialogResult == DialogResult.OK)
				{
					if (m_Modify == false)
					{
						if (m_SelectedTrack < 0)
						{
							TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, CErrorManager.ErrorManager.GetMessage("TIMELINE_ERROR_FORMGPI_NOTRACK"), JallaDex.JallaDex.RessourceManager.GetString("ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							CLog.Log.AddError(m_LogType, "GPIForm_FormClosing No track selected");
							// Closing is cancelled and no settings are built or saved.
							e.Cancel = true;
							return;
						}
						m_NewSettings = new NewSettingsGPIForm();
						m_NewSettings.SetGPINum((int)cboNum.SelectedItem);
						m_NewSettings.SetGPITrack(m_SelectedTrack);
						m_NewSettings.SetGPIType((GPIType)cboMode.SelectedItem);
                        TimeCode pulsDur = new TimeCode(m_videoFormat);
						// Blank halves of the masked text are padded before parsing, so "  s12"
						// becomes "00s12"; the result is converted back to the integer form used
						// by SetIRQ.
						string[] _tmp = pulseDuration.Text.Split('s');
						if (_tmp[0].Trim() == "")
						{
							_tmp[0] = "00";
						}
						if (_tmp[1].Trim() == "")
						{
							_tmp[1] = "00";
						}
						string val = _tmp[0] + "s" + _tmp[1];
						pulsDur.hhmmssff2tc(val);
						m_NewSettings.PulseDureation = (int)pulsDur.ToIRQWithDate();
						s_LastConfig = m_NewSettings;
					}
					else
					{
						// Blank combos and a duration whose Tag isn't true stay -1, so the Has*
						// properties report them as unset for the caller.
						m_NewSettings = new NewSettingsGPIForm();
						if (cboNum.Text != "")
						{
							m_NewSettings.SetGPINum((int)cboNum.SelectedItem);
						}
						if (m_SelectedTrack != -1)
						{
							m_NewSettings.SetGPITrack(m_SelectedTrack);
						}
						if (cboMode.Text != "")
						{
							m_NewSettings.SetGPIType((GPIType)cboMode.SelectedItem);
						}
						if ((pulseDuration.Tag != null) &&
							(pulseDuration.Tag is bool) &&
							((bool)pulseDuration.Tag))
						{
                            // The seconds come from the first two characters and the frames from
                            // the text after 's'; "03s10" gives 3 and 10, passed as the third and
                            // fourth SetDateTime arguments.
                            TimeCode pulsDur = new TimeCode(m_videoFormat);
							ulong h = 0;
							int m = 0;
							string[] _tmp = pulseDuration.Text.Split('s');
							if (_tmp[0].Trim() != "")
							{
								h = Convert.ToUInt64(pulseDuration.Text.Substring(0, 2));
							}
							if (_tmp[1].Trim() != "")
							{

								m = Convert.ToInt32(_tmp[1]);
							}
                            pulsDur.SetDateTime(0, 0, (uint)h, (uint)m, false);
							m_NewSettings.PulseDureation = (int)pulsDur.ToIRQWithDate();
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				e.Cancel = true;
			}
		}

		private static int m_LogType = 22;

		private static NewSettingsGPIForm s_LastConfig = null;
		private NewSettingsGPIForm m_NewSettings;
		private TleTagSelection[] m_ModifyArray;
		private bool m_Modify;
		private InfoGPIOuts m_gpiOuts;
        private byte m_videoFormat;

		/// <summary>
		/// Shared by all five radio buttons. Only the button that becomes checked updates the
		/// track, so the event for the button being unchecked changes nothing.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if ((sender is RadioButton) &&
					((RadioButton)sender).Checked &&
					(((RadioButton)sender).Tag is string))
				{
					m_SelectedTrack = Int32.Parse((string)((RadioButton)sender).Tag);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}


		/// <summary>
		/// In add mode, reads the user setting GPIOutDefault1 offset by gpiNumber - 1, so output 3
		/// reads the third one, and maps it to the index of the matching mode in the list order.
		/// Unknown values fall back to index 0, and so do exceptions.
		/// </summary>
		private void SetGPI(int gpiNumber)
		{
			try
			{
				if (m_Modify == false)
				{

					CSettingList.GPIOutputDefaultType gpiOut = CSettingList.GPIOutputDefaultType.Edit;
					CUserManager.UserManager.GetUserSetting(
										(CSettingInfo.SettingsID)(Settings.CSettingInfo.SettingsID.GPIOutDefault1 + (gpiNumber - 1)),
										ref gpiOut);

					switch (gpiOut)
					{
						case CSettingList.GPIOutputDefaultType.Edit:
							cboMode.SelectedIndex = 0;
							break;
						case CSettingList.GPIOutputDefaultType.Edit_n_Play:
							cboMode.SelectedIndex = 1;
							break;
						case CSettingList.GPIOutputDefaultType.Channel:
							cboMode.SelectedIndex = 2;
							break;
						case CSettingList.GPIOutputDefaultType.Channel_invert:
							cboMode.SelectedIndex = 3;
							break;
						default:
							cboMode.SelectedIndex = 0;
							break;
					}
				}
				else
				{
					if (m_ModifyArray != null)
					{
						int type = -1;
						for (int i = 0; i < m_ModifyArray.Length; i++)
						{
							if (i == 0)
							{
								type = m_ModifyArray[i].tag.Param[1];
							}
							else
							{
								if (m_ModifyArray[i].tag.Param[0] != type)
								{
									type = -1;
									break;
								}
							}
						}
						if (type == -1)
						{
							cboMode.Text = "";
						}
						else
						{
							cboMode.SelectedItem = (GPIType)((byte)type);
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
				cboMode.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Treats SelectedIndex + 1 as the GPIType value of the selected mode, and disables the
		/// duration for Channel, Channel_invert and None, since only the other modes use it.
		/// </summary>
		public void cboMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cboMode.SelectedIndex + 1 == (int)GPIType.Channel ||
					cboMode.SelectedIndex + 1 == (int)GPIType.Channel_invert ||
					cboMode.SelectedIndex + 1 == (int)GPIType.None)
				{
					pulseDuration.Enabled = false;
				}
				else
				{
					pulseDuration.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
