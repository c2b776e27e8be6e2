/*
 * Keeps the ingest form's editable fields consistent as the user works through them: the schedule
 * time codes and focus order, the clip ID box, the interest-level, protect and fill/key toggle
 * buttons, the keyword boxes, the send-to selection and the three view layouts. Text and
 * validation handlers re-run CheckNewSchedule so the schedule state follows each edit. Keyword
 * changes start in AssignKWList and flow outward, both to the keyword grid through the component
 * manager and to the five keyword text boxes. The Activated handler registers the form as the
 * active keyword listener before resending that list. Each toggle group acts as a radio group
 * whose Verify method restores a default when nothing is checked and repaints the gradients, and
 * most methods catch their own exceptions and log them under m_LogType instead of passing them to
 * the caller.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using LorviDor;

using IpdInterfaces;
using IpdDataObject;
using IpdDataGridControl;
using IpdContextMenu;
using IpdUtilities;
using CLog = Log.CLog;

using IngestEngine;
using IPClipManager;


using MonitoringManager;
using ChannelManager;
using IngestObject;
using MetadataII;
using TORVOLINMessageBox;
using UserManager;
using ErrorManager;

using ScreenManager;
using BinManager;
using XFileManager;
using RecorderControler;
using ComponentManager;
using StatusPollingII;
using CAVSP;
using LoggingManager;
using IPClipManager;
using KeywordOperations;
using MetadataUI;
using SourceControler;
using PlayerControler;
using ThirdPartyMetadataManager;

using CommandQueuing;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
	public partial class FrmNewIngest : IpdForm, IKeywordListener
	{
		#region Events and event handlers
        /// <summary>
        /// Runs after the repeat Out time code is validated and recomputes the repeat duration from
        /// the In and Out codes. The Out code takes the In code's date, moved one day later when
        /// its IRQ value is below the In value. So an In of 23:00 and an Out of 01:00 is read as
        /// crossing midnight and yields a two-hour duration rather than a negative one.
        /// </summary>
        private void tcOutRepeat_Validated(object sender, EventArgs e)
        {
            try
            {
                if (tcOutRepeat.Enabled)
                {
                    // Starts from the In code's date so that both codes share a day before the
                    // midnight check.
                    DateTime OutDate = tcInRepeat.Value.PrimaryTc.Value.ToDateTime();

                    // An Out value below the In value means the range crosses midnight.
                    if (tcOutRepeat.Value.PrimaryTc.Value.ToIRQ() < tcInRepeat.Value.PrimaryTc.Value.ToIRQ())
                    {
                        OutDate = OutDate.AddDays(1);
                    }

                    // Writing the date back before subtracting lets the difference below span the
                    // day change.
                    tcOutRepeat.Value.PrimaryTc.Value.SetDate(OutDate);

                    // With equal In and Out values, the duration box and the schedule check are
                    // left as they were.
                    if (tcOutRepeat.Value != tcInRepeat.Value)
                    {
                        // The difference is cast to UInt32 and wrapped in a time code of the
                        // form's video format, so the duration box shows it in that same format.
                        UInt32 durationIRQ = (UInt32)(tcOutRepeat.Value.PrimaryTc.Value - tcInRepeat.Value.PrimaryTc.Value );
                        TimeCode DurationTime = new TimeCode(m_videoformat);

                        DurationTime.SetIRQ(durationIRQ);

                        tcDurationRepeat.SetValue(DurationTime);
                        // The schedule is re-checked only after the duration box holds the new
                        // value.
                        CheckNewSchedule();
                    }

                    // Focus moves on to Save whenever the box is enabled, whether or not the
                    // duration changed.
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

		/// <summary>
		/// Puts the caret in the clip name box for callers outside the form.
		/// </summary>
		public void SelectName()
		{
			try
			{
                txtClipName.Select();
			}
			catch ( Exception _ex )
			{
				CLog.Log.AddException( m_LogType, _ex );
			}
		}

        /// <summary>
        /// Focuses the start field of the schedule tab now shown: the one-shot In code, the repeat
        /// In code or the repeat-every start date. Any other tab index leaves focus where it is.
        /// </summary>
        public void SelectStart()
        {
            try
            {
                if ((tabScheduleConf.SelectedIndex == 0))      // One shot mode
                {
                    tcInOneShot.Select();
                }
                else if ((tabScheduleConf.SelectedIndex == 1)) // Repeat mode
                {
                    tcInRepeat.Select();
                }
                else if ((tabScheduleConf.SelectedIndex == 2)) // RepeatEvery mode
                {
                    DateFromRepeatEvery.Select();
                }
			}
			catch ( Exception _ex )
			{
				CLog.Log.AddException( m_LogType, _ex );
			}
		}

        /// <summary>
        /// Counterpart of SelectStart for the end field: the one-shot Out code, the repeat Out code
        /// or the repeat-every interval code, chosen by the same tab index.
        /// </summary>
        public void SelectStop()
        {
            try
            {
                if ((tabScheduleConf.SelectedIndex == 0))      // One shot mode
                {
                    tcOutOneShot.Select();
                }
                else if ((tabScheduleConf.SelectedIndex == 1)) // Repeat mode
                {
                    tcOutRepeat.Select();
                }
                else if ((tabScheduleConf.SelectedIndex == 2)) // RepeatEvery mode
                {
                    tcIntervalRepeatEvery.Select();
                }
			}
			catch ( Exception _ex )
			{
				CLog.Log.AddException( m_LogType, _ex );
			}
		}

		/// <summary>
		/// Each edit to the ID re-runs the schedule check, so its state follows every keystroke and
		/// not only leaving the box.
		/// </summary>
		private void txtLsmID_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.CheckNewSchedule();
			}
			catch (Exception _ex)
			{
				CLog.Log.AddException( m_LogType, _ex );
			}
		}

		/// <summary>
		/// Calls ActivateShortcut on the object FindIMatrix returns for this form, undoing the
		/// DeactivateShortcut made on Enter. The two handlers must stay paired, or the shortcuts
		/// remain off after the box loses focus.
		/// </summary>
		private void txtLsmID_Leave(object sender, System.EventArgs e)
		{
			try
			{
                RenlaNix.StaticMatrixFunction.Function.FindIMatrix(this).ActivateShortcut();
            }
			catch( Exception _ex )
			{
				CLog.Log.AddException( m_LogType,  _ex );
			}
		}

		/// <summary>
		/// Paired with the Leave handler, so the shortcuts are off only while focus is in the ID
		/// box.
		/// </summary>
		private void txtLsmID_Enter(object sender, System.EventArgs e)
		{
			try
			{
                RenlaNix.StaticMatrixFunction.Function.FindIMatrix(this).DeactivateShortcut();
			}
			catch( Exception _ex )
			{
				CLog.Log.AddException( m_LogType,  _ex );
			}
		}

        /// <summary>
        /// Handles Backspace before the text box does. When it blanks a character, the text box's own
        /// Backspace is suppressed.
        /// </summary>
        private void txtLsmID_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Turns Backspace into blanking when the caret is at index 4 or before and the
                // character at index 5 is not '_'. The character left of the caret becomes a space
                // and the caret steps back, so the text keeps its length and later characters keep
                // their positions. For example, with the caret at 3, index 2 becomes a space and
                // the caret ends at 2. A text shorter than six characters makes the index-5 read
                // throw; that is logged and Backspace reaches the text box unchanged.
                if (e.KeyCode == Keys.Back)
                {
                    //Lsm id is of the format: "xxxx_2007021234", 
                    //the "_" sign should not be moved or delete
                    if (((txtLsmID.SelectionStart > 0) && (txtLsmID.SelectionStart == 4) && (txtLsmID.Text[5] != '_')) || //xxx |_2007...
                        ((txtLsmID.SelectionStart < 4) && (txtLsmID.Text[5] != '_'))) // xxx something like xxx_2|007...
                    {
                        //Cut a character before the cursor position and replace it with a space
                        StringBuilder strLsmID = new StringBuilder(txtLsmID.Text);
                        strLsmID[txtLsmID.SelectionStart - 1] = ' ';
                        int previousPos = txtLsmID.SelectionStart - 1;
                        // Assigning Text resets the caret, so the position is saved before the
                        // assignment and restored after it.
                        txtLsmID.Text = strLsmID.ToString();
                        txtLsmID.SelectionStart = previousPos;
                        // Suppressing the key stops the text box from also deleting a character.
                        e.SuppressKeyPress = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

		/// <summary>
		/// Focuses the ID box only when it is enabled; otherwise it does nothing.
		/// </summary>
		public void SelectLsmId()
		{
			try
			{
                if (this.txtLsmID.Enabled)
                {
                    this.txtLsmID.Select();
                }
			}
			catch ( Exception _ex )
			{
				CLog.Log.AddException( m_LogType, _ex );
			}
		}

		/// <summary>
		/// Like the ID box, the clip name re-runs the schedule check on every edit.
		/// </summary>
		private void txtClipName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.CheckNewSchedule();
			}
			catch (Exception _ex)
			{
				CLog.Log.AddException( m_LogType, _ex );
			}
		}

        /// <summary>
        /// After the clip name is validated, re-runs the schedule check and picks where focus goes
        /// next from the tab shown. On the one-shot tab it is always the In code. On the two repeat
        /// tabs, it goes straight to the time field only when CheckTimeCode and CheckID pass and
        /// GetCheckedNodesNb is not zero; otherwise it goes to that tab's From date.
        /// </summary>
        private void txtClipName_Validated(object sender, EventArgs e)
        {
           
                try
                {
                    this.CheckNewSchedule();
                if (tabScheduleConf.SelectedTab == pageOneShot)
                    {
                        txtClipName.NextControlToFocus = tcInOneShot;
                    
                    }
                    else if (tabScheduleConf.SelectedTab == pageRepeat)
                    {
                        if ( (CheckTimeCode()) && 
                             (GetCheckedNodesNb() != 0) &&
                             (CheckID()) )                              // Fields ok for repeat mode
                        {
                            txtClipName.NextControlToFocus = tcInRepeat;
                        }
                        else
                        {
                            txtClipName.NextControlToFocus = DateFromRepeat;
                        }

                    }
                    else if (tabScheduleConf.SelectedTab == pageRepeatEvery)
                    {
                        if ( (CheckTimeCode()) && 
                            (GetCheckedNodesNb() != 0) &&
                            (CheckID()) )                              // Fields ok for repeat mode
                        {
                            txtClipName.NextControlToFocus = tcIntervalRepeatEvery;
                        }
                        else
                        {
                            txtClipName.NextControlToFocus = DateFromRepeatEvery;
                        }

                    }
                }
			
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }                         
		}

		/// <summary>
		/// Checks a time string laid out as two hour digits, a separator and two minute digits.
		/// Index 0 must be 0 to 2; after 0 or 1, index 1 may be any digit, and after 2 it must be 0
		/// to 3. Index 3 must be 0 to 5 and index 4 any digit, so 23:59 and 07:05 pass while 24:00
		/// and 12:60 fail. Index 2 and anything past index 4 are not examined. A null or shorter
		/// string throws inside the try, which logs it and returns false.
		/// </summary>
		private bool IsTimeTextBoxValid(string _timeStr)
		{
			try
			{
                if ( _timeStr[0] != '0' &&
                     _timeStr[0] != '1' &&
                     _timeStr[0] != '2' )
                {
                    return false;
                }
                if ( (_timeStr[0] == '0' || _timeStr[0] == '1' ) &&
                      _timeStr[1] != '0' && _timeStr[1] != '1' && _timeStr[1] != '2' && _timeStr[1] != '3' &&
                      _timeStr[1] != '4' && _timeStr[1] != '5' && _timeStr[1] != '6' && _timeStr[1] != '7' &&
                      _timeStr[1] != '8' && _timeStr[1] != '9')
                {
                    return false;
                }
                if ( _timeStr[0] == '2' && 
                    ( _timeStr[1] != '0' && _timeStr[1] != '1' && _timeStr[1] != '2' && _timeStr[1] != '3')){
                    return false;       
                }
                if ( _timeStr[3] != '0' && _timeStr[3] != '1' && _timeStr[3] != '2' && _timeStr[3] != '3' &&
                    _timeStr[3] != '4' && _timeStr[3] != '5')
                {
                    return false;
                }
                if( _timeStr[4] != '0' && _timeStr[4] != '1' && _timeStr[4] != '2' && _timeStr[4] != '3' &&
                    _timeStr[4] != '4' && _timeStr[4] != '5' && _timeStr[4] != '6' && _timeStr[4] != '7' &&
                    _timeStr[4] != '8' && _timeStr[4] != '9' )
                {
                    return false;
                }


			}
			catch( Exception _ex )
			{
				CLog.Log.AddException( m_LogType, _ex );
				return false;
			}
			return true;
		}

        /// <summary>
        /// Maps the toggle group to 1 to 3. Level 0 checked, no button checked, or an exception all
        /// give 0. Level 1 is tested first, so if several were checked the lowest of 1 to 3 wins.
        /// </summary>
        private byte GetInterestLevel()
        {
            byte retVal = 0;

            try
            {
                if (btnLevel1.Checked) retVal = 1;
                else if (btnLevel2.Checked) retVal = 2;
                else if (btnLevel3.Checked) retVal = 3;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }

        /// <summary>
        /// Level buttons behave as a radio group: checking one clears the other three, and each
        /// handler ends in VerifyLevelButtons. Each other button is written only when it is
        /// checked, so buttons that are already clear are not touched. Unchecking the active button
        /// leaves none set, and VerifyLevelButtons then checks level 0.
        /// </summary>
        private void btnLevel0_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnLevel0.Checked)
                {
                    if (btnLevel1.Checked) btnLevel1.Checked = false;
                    if (btnLevel2.Checked) btnLevel2.Checked = false;
                    if (btnLevel3.Checked) btnLevel3.Checked = false;
                }
                VerifyLevelButtons();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Level 1 variant of the same radio pattern.
        /// </summary>
        private void btnLevel1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnLevel1.Checked)
                {
                    if (btnLevel0.Checked) btnLevel0.Checked = false;
                    if (btnLevel2.Checked) btnLevel2.Checked = false;
                    if (btnLevel3.Checked) btnLevel3.Checked = false;
                }
                VerifyLevelButtons();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnLevel2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnLevel2.Checked)
                {
                    if (btnLevel0.Checked) btnLevel0.Checked = false;
                    if (btnLevel1.Checked) btnLevel1.Checked = false;
                    if (btnLevel3.Checked) btnLevel3.Checked = false;
                }
                VerifyLevelButtons();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnLevel3_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnLevel3.Checked)
                {
                    if (btnLevel0.Checked) btnLevel0.Checked = false;
                    if (btnLevel1.Checked) btnLevel1.Checked = false;
                    if (btnLevel2.Checked) btnLevel2.Checked = false;
                }
                VerifyLevelButtons();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Keeps at least one level active by falling back to level 0 when none is checked. It then
        /// paints each button with a CornflowerBlue-to-White gradient when checked and a
        /// White-to-Gray gradient when not.
        /// </summary>
        private void VerifyLevelButtons()
        {
            try
            {
                // Reached when the active level is unchecked and no other has been checked in its
                // place.
                if (!btnLevel0.Checked && !btnLevel1.Checked && !btnLevel2.Checked && !btnLevel3.Checked)
                {
                    btnLevel0.Checked = true;
                }

                if (btnLevel0.Checked)
                {
                    btnLevel0.ButtonColorFrom = Color.CornflowerBlue;
                    btnLevel0.ButtonColorTo = Color.White;
                }
                else
                {
                    btnLevel0.ButtonColorFrom = Color.White;
                    btnLevel0.ButtonColorTo = Color.Gray;
                }

                if (btnLevel1.Checked)
                {
                    btnLevel1.ButtonColorFrom = Color.CornflowerBlue;
                    btnLevel1.ButtonColorTo = Color.White;
                }
                else
                {
                    btnLevel1.ButtonColorFrom = Color.White;
                    btnLevel1.ButtonColorTo = Color.Gray;
                }

                if (btnLevel2.Checked)
                {
                    btnLevel2.ButtonColorFrom = Color.CornflowerBlue;
                    btnLevel2.ButtonColorTo = Color.White;
                }
                else
                {
                    btnLevel2.ButtonColorFrom = Color.White;
                    btnLevel2.ButtonColorTo = Color.Gray;
                }

                if (btnLevel3.Checked)
                {
                    btnLevel3.ButtonColorFrom = Color.CornflowerBlue;
                    btnLevel3.ButtonColorTo = Color.White;
                }
                else
                {
                    btnLevel3.ButtonColorFrom = Color.White;
                    btnLevel3.ButtonColorTo = Color.Gray;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void SetTapeID(string _TapeId)
        {
            try
            {
                txtTapeId.Text = _TapeId;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Keeps the whole flag value in m_ProtectStatus and drives the button from the ProtectFlag
        /// bit alone.
        /// </summary>
        public void SetProtectStatus(RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus _ProtectStatus)
        {
            try
            {
                m_ProtectStatus = _ProtectStatus;

                // The bitwise AND tests just the protect bit, so status values that also carry
                // other bits still show as protected.
                SetProtectStatus((_ProtectStatus & RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.LsmClip_ProtectFlag) != 0);

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sets the button directly and repaints it; m_ProtectStatus is not changed by this
        /// overload.
        /// </summary>
        public void SetProtectStatus(bool _ProtectStatus)
        {
            try
            {
                btnProtect.Checked = _ProtectStatus;
                VerifyProtectButton();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Uses the same gradients as the level buttons: CornflowerBlue to White when on, White to
        /// Gray when off.
        /// </summary>
        private void VerifyProtectButton()
        {
            try
            {
                if (btnProtect.Checked)
                {
                    btnProtect.ButtonColorFrom = Color.CornflowerBlue;
                    btnProtect.ButtonColorTo = Color.White;
                }
                else
                {
                    btnProtect.ButtonColorFrom = Color.White;
                    btnProtect.ButtonColorTo = Color.Gray;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rebuilds the status from the button, starting at 0, so the result holds only the
        /// ProtectFlag bit. Other bits stored by SetProtectStatus are not carried into it.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus GetProtectStatus()
        {
            RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus PS = 0;
            try
            {
                if (btnProtect.Checked)
                {
                    PS |= RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.LsmClip_ProtectFlag;
                }
                else
                {
                    PS &= ~RenlaNix.CIPRemoteConstants.LsmClipProtectedStatus.LsmClip_ProtectFlag;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return PS;
        }

        /// <summary>
        /// Set the interest level
        /// </summary>
        /// <param name="_level">Interest level, from 0 to 3</param>
        public void SetInterestLevel(byte _level)
        {
            try
            {
                // Checks only the requested button and relies on that button's CheckedChanged
                // handler to clear the others. Values above 3 change nothing.
                if (_level == 0)
                {
                    btnLevel0.Checked = true;
                }
                else if (_level == 1)
                {
                    btnLevel1.Checked = true;
                }
                else if (_level == 2)
                {
                    btnLevel2.Checked = true;
                }
                else if (_level == 3)
                {
                    btnLevel3.Checked = true;
                }

            }
            catch ( Exception ex )
            {
                 CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fill/key buttons follow the same radio pattern as the level buttons, with Normal as the
        /// fallback that VerifyFillKeyButtons restores.
        /// </summary>
        private void btnClipNormal_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnClipNormal.Checked)
                {
                    btnClipFill.Checked = false;
                    btnClipKey.Checked = false;
                }
                VerifyFillKeyButtons();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClipFill_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnClipFill.Checked)
                {
                    btnClipNormal.Checked = false;
                    btnClipKey.Checked = false;
                }
                VerifyFillKeyButtons();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClipKey_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnClipKey.Checked)
                {
                    btnClipFill.Checked = false;
                    btnClipNormal.Checked = false;
                }
                VerifyFillKeyButtons();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Checks the button for the given type; a value outside the three cases leaves the buttons
        /// as they are.
        /// </summary>
        public void SetClipType(RenlaNix.CIPRemoteConstants.FillAndKeyType _clipProperty)
        {
            try
            {
                switch (_clipProperty)
                {
                    case RenlaNix.CIPRemoteConstants.FillAndKeyType.LsmClip_TypeNormal:
                        btnClipNormal.Checked = true;
                        break;
                    case RenlaNix.CIPRemoteConstants.FillAndKeyType.LsmClip_TypeFill:
                        btnClipFill.Checked = true;
                        break;
                    case RenlaNix.CIPRemoteConstants.FillAndKeyType.LsmClip_TypeKey:
                        btnClipKey.Checked = true;
                        break;
                }
            }
            catch ( Exception ex )
            {
                 CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Normal is both the first test and the starting value, so it is returned when no button
        /// is checked or reading the buttons throws.
        /// </summary>
        public RenlaNix.CIPRemoteConstants.FillAndKeyType GetFillProperty()
        {
            RenlaNix.CIPRemoteConstants.FillAndKeyType FKT = RenlaNix.CIPRemoteConstants.FillAndKeyType.LsmClip_TypeNormal;
            try
            {
                if (btnClipNormal.Checked)
                {
                    FKT = RenlaNix.CIPRemoteConstants.FillAndKeyType.LsmClip_TypeNormal;
                }
                else if (btnClipFill.Checked)
                {
                    FKT = RenlaNix.CIPRemoteConstants.FillAndKeyType.LsmClip_TypeFill;
                }
                else if (btnClipKey.Checked)
                {
                    FKT = RenlaNix.CIPRemoteConstants.FillAndKeyType.LsmClip_TypeKey;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return FKT;
        }

        /// <summary>
        /// Falls back to Normal when none of the three is checked, then paints all three with the
        /// same checked and unchecked gradients as the other toggles.
        /// </summary>
        private void VerifyFillKeyButtons()
        {
            try
            {
                if (!btnClipNormal.Checked && !btnClipKey.Checked && !btnClipFill.Checked)
                {
                    btnClipNormal.Checked = true;
                }

                if (btnClipNormal.Checked)
                {
                    btnClipNormal.ButtonColorFrom = Color.CornflowerBlue;
                    btnClipNormal.ButtonColorTo = Color.White;
                }
                else
                {
                    btnClipNormal.ButtonColorFrom = Color.White;
                    btnClipNormal.ButtonColorTo = Color.Gray;
                }

                if (btnClipFill.Checked)
                {
                    btnClipFill.ButtonColorFrom = Color.CornflowerBlue;
                    btnClipFill.ButtonColorTo = Color.White;
                }
                else
                {
                    btnClipFill.ButtonColorFrom = Color.White;
                    btnClipFill.ButtonColorTo = Color.Gray;
                }

                if (btnClipKey.Checked)
                {
                    btnClipKey.ButtonColorFrom = Color.CornflowerBlue;
                    btnClipKey.ButtonColorTo = Color.White;
                }
                else
                {
                    btnClipKey.ButtonColorFrom = Color.White;
                    btnClipKey.ButtonColorTo = Color.Gray;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ReorganizeKWTextBoxes()
        {
            try
            {
                Int32 widthToKeep = (Int32)( RenlaNix.CIPRemoteConstants.MaxKeyword );

                if (widthToKeep > RenlaNix.CIPRemoteConstants.MaxKeyword)
                    throw new ApplicationException("Cannot display " + RenlaNix.CIPRemoteConstants.MaxKeyword.ToString() + " keywords in form.");


                // Space from the first keyword box's X position to the form's right edge. A box
                // placed past that edge gives a negative value, which is thrown and logged.
                Int32 totalWidth = (Int32)(this.Size.Width - txtKeyword1.Location.X);

                if (totalWidth < 0) throw new ApplicationException("There is something rotten in the Kingdom of Denmark...");

           }
            catch ( Exception ex )
            {
                 CLog.Log.AddException(m_LogType, ex);
            }
            
        }

        /// <summary>
        /// Pushes AssignKWList to the keyword grid through the component manager: a reset, then the
        /// whole list as a string array in list order, then the editable flag.
        /// </summary>
        private void sendKWListToKWGrid()
        {
            try
            {
                // Updates the KeywordGrid with the current list of keywords assigned
                CComponentManager.componentManager.SendResetKeywords();
                // Entries are cast to string, so each element of AssignKWList must be a string.
                string[] sArray = new string[AssignKWList.Count];
                for (int i = 0; i < AssignKWList.Count; i++)
                {
                    sArray[i] = (string)AssignKWList[i];
                }
                CComponentManager.componentManager.SendSetKeywords( sArray);

                // Editing is allowed only while the count is below MaxKeyword. Once the list holds
                // MaxKeyword entries, SetEditable receives false until an entry is removed.
                CComponentManager.componentManager.SendSetEditable(AssignKWList.Count < (Int32)RenlaNix.CIPRemoteConstants.MaxKeyword);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Trims trailing characters found in m_aRejectedChar before storing, so the stored text
        /// matches what RemoveKeyword looks up. The list is then pushed to the grid and mirrored
        /// into the text boxes. This method does not itself compare the count with MaxKeyword.
        /// </summary>
        public void AddKeyword(CDictionaryItem _Keyword)
        {
            try
            {
                AssignKWList.Add(_Keyword.KeywordData.Value.TrimEnd(m_aRejectedChar));
                sendKWListToKWGrid();
                FillTextBoxes();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// String overload with the same trim, grid update and text box refresh.
        /// </summary>
        public void AddKeyword(string _Keyword)
        {
            try
            {
                AssignKWList.Add(_Keyword.TrimEnd(m_aRejectedChar));
                sendKWListToKWGrid();
                FillTextBoxes();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Resends the current list to the grid without changing it.
        /// </summary>
        public void ApplyKeywords()
        {
            try
            {
                sendKWListToKWGrid();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void ChangeChannel()
        {
           
            try
            {
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Answers a keyword controller that asks for the list. It sends the same array and
        /// editable flag as sendKWListToKWGrid, but to the caller instead of through the component
        /// manager, and without a reset first.
        /// </summary>
        public void GiveMeKeywords(IpdInterfaces.IKeywordControler _Sender)
        {
            try
            {
                // Updates the KeywordGrid with the current list of keywords assigned
                string[] sArray = new string[AssignKWList.Count];
                for (int i = 0; i < AssignKWList.Count; i++)
                {
                    sArray[i] = (string)AssignKWList[i];
                }
                _Sender.SetKeywords(sArray);

                _Sender.SetEditable(AssignKWList.Count < (Int32)RenlaNix.CIPRemoteConstants.MaxKeyword);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Trims the same way as AddKeyword so the value matches the stored one, then removes it
        /// and refreshes the grid and the boxes.
        /// </summary>
        public void RemoveKeyword(CDictionaryItem _Keyword)
        {
            try
            {
                AssignKWList.Remove(_Keyword.KeywordData.Value.TrimEnd(m_aRejectedChar));
                sendKWListToKWGrid();
                FillTextBoxes();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// String overload of the same trim, remove and refresh sequence.
        /// </summary>
        public void RemoveKeyword(string _Keyword)
        {
            try
            {
                AssignKWList.Remove(_Keyword.TrimEnd(m_aRejectedChar));
                sendKWListToKWGrid();
                FillTextBoxes();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads the five keyword boxes in order into an array sized MaxKeyword; any slots beyond
        /// the fifth stay null.
        /// </summary>
        public string[] GetKeywords()
        {
            string[] kwArray = new string[(Int32)RenlaNix.CIPRemoteConstants.MaxKeyword];
            try
            {
                kwArray[0] = txtKeyword1.Text;
                kwArray[1] = txtKeyword2.Text;
                kwArray[2] = txtKeyword3.Text;
                kwArray[3] = txtKeyword4.Text;
                kwArray[4] = txtKeyword5.Text;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return kwArray;
        }

        /// <summary>
        /// Writes up to five entries into the boxes in order. Null or empty input changes nothing,
        /// boxes past the array's length keep their text, and entries past the fifth are ignored.
        /// AssignKWList is not updated here.
        /// </summary>
        public void SetKeywords(string[] _keywordsArray)
        {   
            try
            {
                if (_keywordsArray != null)
                {
                    if (_keywordsArray.Length > 0)
                    {
                        txtKeyword1.Text = _keywordsArray[0];
                        if (_keywordsArray.Length > 1)
                        {
                            txtKeyword2.Text = _keywordsArray[1];
                        }
                        if (_keywordsArray.Length > 2)
                        {
                            txtKeyword3.Text = _keywordsArray[2];
                        }
                        if (_keywordsArray.Length > 3)
                        {
                            txtKeyword4.Text = _keywordsArray[3];
                        }
                        if (_keywordsArray.Length > 4)
                        {
                            txtKeyword5.Text = _keywordsArray[4];
                        }
                    }
                }
            }
            catch ( Exception ex )
            {
                CLog.Log.AddException(m_LogType, ex );
            }

        }

        /// <summary>
        /// Mirrors AssignKWList into the five boxes, using each box only when MaxKeyword reaches
        /// its position. Boxes past the list's end are cleared, so a list of two fills boxes 1 and
        /// 2 and empties boxes 3 to 5.
        /// </summary>
        private void FillTextBoxes()
        {
            try
            {
                if ((int)RenlaNix.CIPRemoteConstants.MaxKeyword >= 1)
                {
                    if (AssignKWList.Count > 0) txtKeyword1.Text = AssignKWList[0].ToString();
                    else txtKeyword1.Text = "";
                }
                if ((int)RenlaNix.CIPRemoteConstants.MaxKeyword >= 2)
                {
                    if (AssignKWList.Count > 1) txtKeyword2.Text = AssignKWList[1].ToString();
                    else txtKeyword2.Text = "";
                }
                if ((int)RenlaNix.CIPRemoteConstants.MaxKeyword >= 3)
                {
                    if (AssignKWList.Count > 2) txtKeyword3.Text = AssignKWList[2].ToString();
                    else txtKeyword3.Text = "";
                }
                if ((int)RenlaNix.CIPRemoteConstants.MaxKeyword >= 4)
                {
                    if (AssignKWList.Count > 3) txtKeyword4.Text = AssignKWList[3].ToString();
                    else txtKeyword4.Text = "";
                }
                if ((int)RenlaNix.CIPRemoteConstants.MaxKeyword >= 5)
                {
                    if (AssignKWList.Count > 4) txtKeyword5.Text = AssignKWList[4].ToString();
                    else txtKeyword5.Text = "";
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// On activation the form registers itself with the component manager as
        /// ActiveIKeywordListener and resends its list, so the grid shows this form's keywords.
        /// </summary>
        private void frmNewIngest_Activated(object sender, System.EventArgs e)
        {
            try
            {
                //Overload the IKW caling the IKW of the last clicked monitor
                CComponentManager.componentManager.ActiveIKeywordListener = (IKeywordListener)this;
                sendKWListToKWGrid();

                // A control queued in m_SetAsActiveControl is focused once and the field is then
                // cleared. Without one, the clip name is focused only if no other control has
                // focus.
                if (m_SetAsActiveControl != null)
                {
                    this.ActiveControl = m_SetAsActiveControl;
                    m_SetAsActiveControl = null;
                }
                else if (this.ActiveControl == null)
                {
                    ActiveControl = txtClipName;
                }

                // While recording, the compact layout is forced. SetViewMode stores its argument
                // in m_viewMode, so the mode chosen earlier is replaced by 1.
                if (m_IsRecording)
                {
                    SetViewMode(1);
                }
                else
                {
                    SetViewMode(m_viewMode);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Applies one of three layouts and records it in m_viewMode. Mode 1 keeps the original
        /// size and hides the metadata groups. Mode 2 adds the heights of gbSendTo, gbCategory and
        /// btnCancel to the original height and shows every group except gbMetadata. Mode 3 also
        /// widens the form by gbMetadata's width plus 5 and shows it. The view buttons up to the
        /// chosen mode turn orange, and any other value is stored but changes no layout.
        /// </summary>
        private void SetViewMode(int _viewMode)
        {
            try
            {
                m_viewMode = _viewMode;

                switch (_viewMode)
                {
                    case 1:
                        // Sizes are always computed from m_OriginalWidth and m_OriginalHeight and
                        // not from the current size, so switching modes repeatedly does not
                        // accumulate growth.
                        this.Width = m_OriginalWidth;
                        this.Height = m_OriginalHeight;
                        gbKeywords.Visible = false;
                        gbInterest.Visible = false;
                        gbClipType.Visible = false;
                        gbOwner.Visible = false;
                        gbSendTo.Visible = false;
                        gbCategory.Visible = false;
                        gbPublish.Visible = false;
                        gbNewCategory.Visible = false;
                        gbMetadata.Visible = false;
                        // The button panel is placed 20 pixels above the new bottom edge, so its
                        // position must be recomputed after each height change.
                        pnlBtn.Location = new Point(pnlBtn.Location.X, this.Height - pnlBtn.Height - 20);
                        pnlBtn.BackColor = Color.Transparent;
                        btnViewMode1.ButtonColorFrom = Color.Orange;
                        btnViewMode1.ButtonColorTo = Color.White;
                        btnViewMode2.ButtonColorFrom = Color.DimGray;
                        btnViewMode2.ButtonColorTo = Color.RoyalBlue;
                        btnViewMode3.ButtonColorFrom = Color.DimGray;
                        btnViewMode3.ButtonColorTo = Color.RoyalBlue;
                        break;

                    case 2:
                        this.Width = m_OriginalWidth;
                        // Modes 2 and 3 share this height, so switching between them changes only
                        // the width.
                        this.Height = m_OriginalHeight + gbSendTo.Height + gbCategory.Height + btnCancel.Height;
                        pnlBtn.Location = new Point(pnlBtn.Location.X, this.Height - pnlBtn.Height - 20);
                        pnlBtn.BackColor = Color.Transparent;
                        gbKeywords.Visible = true;
                        gbInterest.Visible = true;
                        gbClipType.Visible = true;
                        gbOwner.Visible = true;
                        gbSendTo.Visible = true;
                        gbCategory.Visible = true;
                        gbPublish.Visible = true;
                        gbNewCategory.Visible = true;
                        gbMetadata.Visible = false;
                        btnViewMode1.ButtonColorFrom = Color.Orange;
                        btnViewMode1.ButtonColorTo = Color.White;
                        btnViewMode2.ButtonColorFrom = Color.Orange;
                        btnViewMode2.ButtonColorTo = Color.White;
                        btnViewMode3.ButtonColorFrom = Color.DimGray;
                        btnViewMode3.ButtonColorTo = Color.RoyalBlue;
                        break;

                    case 3:
                        this.Width = m_OriginalWidth + gbMetadata.Width + 5;
                        this.Height = m_OriginalHeight + gbSendTo.Height + gbCategory.Height + btnCancel.Height;
                        pnlBtn.Location = new Point(pnlBtn.Location.X, this.Height - pnlBtn.Height - 20);
                        pnlBtn.BackColor = Color.Transparent;
                        gbKeywords.Visible = true;
                        gbInterest.Visible = true;
                        gbClipType.Visible = true;
                        gbOwner.Visible = true;
                        gbSendTo.Visible = true;
                        gbCategory.Visible = true;
                        gbPublish.Visible = true;
                        gbNewCategory.Visible = true;
                        gbMetadata.Visible = true;
                        btnViewMode1.ButtonColorFrom = Color.Orange;
                        btnViewMode1.ButtonColorTo = Color.White;
                        btnViewMode2.ButtonColorFrom = Color.Orange;
                        btnViewMode2.ButtonColorTo = Color.White;
                        btnViewMode3.ButtonColorFrom = Color.Orange;
                        btnViewMode3.ButtonColorTo = Color.White;
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

		/// <summary>
		/// The three view buttons call SetViewMode directly, without a try/catch; SetViewMode
		/// catches and logs its own errors.
		/// </summary>
		private void btnViewMode3_Click(object sender, System.EventArgs e)
		{
            SetViewMode(3);
		}

		private void btnViewMode1_Click(object sender, System.EventArgs e)
		{
            SetViewMode(1);
		}

		private void btnViewMode2_Click(object sender, System.EventArgs e)
		{
            SetViewMode(2);
        }

		/// <summary>
		/// Splits the send-to tree's selection into four ID lists by item type. The four sync types
		/// go to targets, and playlists, bins and near-line items go to their own lists; other
		/// types are dropped. The lists are created before the try, so callers get non-null lists,
		/// possibly empty or partial, even when reading the selection fails.
		/// </summary>
		public void GetSendTo( out List<int> _binIds, out List<int> _targetIds, out List<int> _playlistIds, out List<int> _nearlineIds )
		{
			_binIds = new List<int>();
			_targetIds = new List<int>();
			_playlistIds = new List<int>();
			_nearlineIds = new List<int>();
			try
			{
                IPClipManager.SendToList.TreeItem[] items = sendToList1.SelectedItems;
                for (int i = 0; i < items.Length; ++i)
                {
					switch (items[i].Type)
					{
						case IPClipManager.SendToList.TreeItemType.Sync:
						case IPClipManager.SendToList.TreeItemType.SyncAll:
                        case IPClipManager.SendToList.TreeItemType.SyncPkgItem:
						case IPClipManager.SendToList.TreeItemType.SyncPkgList:
							_targetIds.Add(items[i].ID);
                            break;
						case IPClipManager.SendToList.TreeItemType.Playlist:
							_playlistIds.Add(items[i].ID);
                            break;
                        case IPClipManager.SendToList.TreeItemType.Bin:
							_binIds.Add(items[i].ID);
                            break;
                        case IPClipManager.SendToList.TreeItemType.NearLine:
							_nearlineIds.Add(items[i].ID);
							break;
					}
                }
			}
			catch(Exception _e)
			{
				CLog.Log.AddException( m_LogType, _e );
			}
		}

		#region btnNewCategory
		/// <summary>
		/// Opens the add-category dialog modally, positioned relative to this form, with the matrix
		/// shortcuts deactivated while it is open. Only an OK result raises the category-changed
		/// notice and reloads the category list.
		/// </summary>
		private void btnNewCategory_Click(object sender, System.EventArgs e)
		{
			FrmAddCategory form = new FrmAddCategory();
			ScreenManager.ScreenManager.SetFormLocation(form, this);
			RenlaNix.StaticMatrixFunction.Function.FindIMatrix(this).DeactivateShortcut();

			if (form.ShowDialog() == DialogResult.OK)
			{
				RaiseCategoryListChanged();
				InitCategoryList();
			}
			// The shortcuts are reactivated whatever the dialog result. The form is then disposed,
			// since ShowDialog does not dispose it.
			RenlaNix.StaticMatrixFunction.Function.FindIMatrix(this).ActivateShortcut();
			form.Dispose();
		}
		#endregion btnNewCategory
		#endregion Events and event handlers

	}
}
