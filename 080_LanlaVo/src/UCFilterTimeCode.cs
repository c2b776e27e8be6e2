using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Log.CLog;
using CLog = Log.CLog;
using static RenlaNix.TorvoLinSystemColors;
using JallaDex;
using IpdDataObject;
using static RenlaNix.CUtilities;
using System.Threading;
using RenlaNix;
using LorviDor.TimeCodeEdit;
using static RenlaNix.CIPRemoteConstants;
using StatusPollingII;
using LoggingManager;

namespace LanlaVo {
    /// <summary>
    /// Filter for TimeCodes
    /// </summary>
    public partial class UCFilterTimeCode : UserControl, IUserControlFilterBase {
        
        #region m_LogType

        private int m_LogType = 121;
        #endregion


        #region Private Attributs

        private bool m_IsLoggingColumn = false;

        /// <summary>
        /// Gets or sets IsLoggingColumn
        /// </summary>
        public bool IsLoggingColumn
        {
            get { return m_IsLoggingColumn; }
            set { m_IsLoggingColumn = value; }
        }


        /// <summary>
        /// Filter Data which containt the details of tokens
        /// </summary>
        private FilterData m_FilterData;

        /// <summary>
        /// List of ChoiceValue object in order to know the object correspending to text in the ListView
        /// </summary>
        private List<ChoiceValue> m_ChoiceValues;

        /// <summary>
        /// Tells if the TimeCode has been added in the Token or we are waiting for insertion
        /// </summary>
        private bool m_WaitTcInsertedInToken = false;

        /// <summary>
        /// Last selected operator which is stored so as to be selected automatically when control is created again (next time you open them)
        /// </summary>
        public static LogicalOperators.LogicalOperator m_lastSelectedOperator;

        /// <summary>
        /// Track the number of enter pressed so as to call btnOK.PerformClick when enter is pressed again after a TC has been validated (validating a TC raises also a keypress event with value ENTER)
        /// </summary>
        private int m_nbEnterPressed = 0;

        /// <summary>
        /// Track the last time code added so as to add only new one after the enter is pressed two times
        /// </summary>
        private TimeCodeGlobalInfo m_lastTc = new TimeCodeGlobalInfo();

        #endregion


        #region Constructor

        /// <summary>
        /// Constructor of UCFilterTimeCode
        /// </summary>
        public UCFilterTimeCode() {
            try {
                InitializeComponent();

                // Only OR and FROMTO are offered; the remembered operator becomes the default, or
                // OR the first time.
                if (m_lastSelectedOperator != null) lsbOperator.DefaultOperator = m_lastSelectedOperator;
                else lsbOperator.DefaultOperator = LogicalOperators.OR;
                lsbOperator.DisplayedOperators = new LogicalOperators.LogicalOperator[2]{LogicalOperators.OR, LogicalOperators.FROMTO};

                // The editor starts empty in the current video format so typed time codes use the
                // frame rate of the station.
                TimeCode vTc = new TimeCode(StatusPollingClient.GetSDTIDate().VideoFormat);
                tcChoice.SetValue(vTc);
                // Overrides the designer value so the typed value is validated when the editor
                // loses focus.
                tcChoice.ShouldValidateValueOnExit = true;
                tcChoice.EscapePressed += new LorviDor.TimeCodeEdit.IpdTimeCode.EscapePressedHandler(tcChoice_EscapePressed);
                tcChoice.EnterPressed += new LorviDor.TimeCodeEdit.IpdTimeCode.EnterPressedHandler(tcChoice_EnterPressed);

                ChangeColors();
                ChangeLanguage();
            } catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Change the colors of this control
        /// </summary>
        public void ChangeColors() {
            try {
                TorvoLinSystemColor.InitializeColor(this);
            } catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Change the language of this control
        /// </summary>
        public void ChangeLanguage() {
            try {
                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_CONDITION_CONDITION");
                this.btnClear.Text = JallaDex.JallaDex.RsxMgr.GetString("CLEAR");
                this.btnAdd.Text = JallaDex.JallaDex.RsxMgr.GetString("ADD");
                this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            } catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called when form is disposed
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            try {
                // The selected operator is kept in a static field so the next instance opens with
                // it as the default.
                m_lastSelectedOperator = (LogicalOperators.LogicalOperator)lsbOperator.SelectedItem;
            } catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Filter Data which contain all the details of the token
        /// </summary>
        public FilterData FilterData {
            get { return m_FilterData; }
            set { m_FilterData = value; }
        }

        /// <summary>
        /// List of ChoiceValue object in order to know the object correspending to text in the ListView
        /// </summary>
        public List<ChoiceValue> ChoiceValues {
            get { return m_ChoiceValues; }
            set { m_ChoiceValues = value; }
        }

        #endregion

        #region Form events

        #region Load events

        /// <summary>
        /// Called when this filter is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCFilterSendTo_Load(object sender, EventArgs e) {
            try {
                DisplayChoiceValues();
                tcChoice.Select();
                tcChoice.Focus();
                tcChoice.EnterInEditMode();

                // The range panel and its value are only shown for logging columns; other columns
                // never use txtRange.
                pnlRange.Visible = m_IsLoggingColumn;

                if (m_IsLoggingColumn) {
                    txtRange.Text = LoggingManager.LoggingManager.RangeForSearch.ToString();
                    lblRangeStart.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SEARCH_LOGGING_RANGE");
                    lblRangeEnd.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SEARCH_LOGGING_RANGE2");
                }
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }




        /// <summary>
        /// Displays the current state (the display of choices validate) in the condition text box
        /// </summary>
        private void DisplayChoiceValues() {
            try {
                txtCondition.Text = m_FilterData.FilterDisplayString;
                // The caret is placed at the end of the text so the latest part of a long
                // condition stays in view.
                if (txtCondition.Text.Length > 0) txtCondition.Select(txtCondition.Text.Length, 0);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region other events

        /// <summary>
        /// Called when the Clear button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e) {
            try {
                // Clearing the sons also drops any open From range, which is why OK and the
                // operator list are enabled again.
                m_FilterData.FilterToken.Sons.Clear();
                btnOK.Enabled = true;
                lsbOperator.Enabled = true;
                txtCondition.Text = m_FilterData.FilterDisplayString;
                if (txtCondition.Text.Length > 0) txtCondition.Select(txtCondition.Text.Length, 0);
                // As in AddTimeCode, focus is returned to the editor after the current events have
                // been processed.
                new Thread(new ThreadStart(thSelectTcChoice), 1024).Start();
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the OK button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e) {
            try {
                this.ParentForm.DialogResult = DialogResult.OK;
                this.ParentForm.Close();
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the Cancel button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e) {
            try {
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Adds the time code currently in the TC editor to the condition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e) {
            try {
                AddTimeCode(tcChoice.Value);
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Add a tc to the timecode token of the interface
        /// </summary>
        private void AddTimeCode(TimeCodeGlobalInfo _tc) {
            bool vNot = false;
            bool vOr = false;
            bool vAnd = false;
            bool vFrom = false;
            bool vTo = false;

            // The value is cloned so that clearing the date or shifting the window below does not
            // alter the editor's own time code.
            TimeCode vTimeCode = (TimeCode)((TimeCode)_tc.PrimaryTc.Value).Clone();

            // The date is cleared unless the editor shows a day or a date, so a plain time code is
            // matched regardless of date and is displayed without one.
            if ((((byte)tcChoice.DisplayMode) & (byte)IpdTimeCode.TimeCodeDisplayMode.DAY) != (byte)IpdTimeCode.TimeCodeDisplayMode.DAY && (((byte)tcChoice.DisplayMode) & (byte)IpdTimeCode.TimeCodeDisplayMode.DATE) != (byte)IpdTimeCode.TimeCodeDisplayMode.DATE)
                vTimeCode.SetDateToNull();

            TimeCode vTimeCodeNull = TimeCode.Empty;
            string vValue;
            List<Token> vTokenList = new List<Token>();

            try {
                if (vTimeCode.IsDateNull())
                    vValue = vTimeCode.ToString(true);
                else
                    vValue = CUtil.DateTimeToDateAndTimeString(vTimeCode.ToDateTime());


                foreach (object item in lsbOperator.SelectedItems) {
                    if (item is LogicalOperators.LogicalOperator) {
                        if (((LogicalOperators.LogicalOperator)item).ID == TokenOperator.Or)
                            vOr = true;
                        else if (((LogicalOperators.LogicalOperator)item).ID == TokenOperator.And)
                            vAnd = true;
                        else if (((LogicalOperators.LogicalOperator)item).ID == TokenOperator.Not)
                            vNot = true;
                        else if (((LogicalOperators.LogicalOperator)item).ID == TokenOperator.From)
                            vFrom = true;
                    }
                }

                if (m_IsLoggingColumn) {
                    
                    // Convert.ToInt32 throws on an empty or partly filled mask, and the catch
                    // below then logs it and adds nothing; the "999" mask limits the value to
                    // 0..999 seconds.
                    int vRange = Convert.ToInt32(txtRange.Text);
                    // The range is stored globally before it is used, so the next logging filter
                    // opens with the same value in UCFilterSendTo_Load.
                    LoggingManager.LoggingManager.RangeForSearch = vRange;

                    // The window only applies when the range is positive; with 0 the plain time
                    // code token is added below, because the token list stays empty.
                    if (vRange > 0) {
                        string vValueStart = "";
                        TimeCode vTimeCodeStart = (TimeCode)vTimeCode.Clone();
                        // The day is added before subtracting so that a time code near midnight
                        // does not go below zero; for example 00:00:03 minus 5 seconds becomes day
                        // 1 at 23:59:58 instead of failing.
                        vTimeCodeStart.AddDay(1);
                        var vDayAdded = vTimeCodeStart.Day;
                        vTimeCodeStart.SubSecond(Convert.ToUInt32(vRange));
                        // If the subtraction did not cross midnight the start is still on the added
                        // day, so the extra day is taken back; a start that did cross stays on the
                        // entered day, the previous day.
                        if (vTimeCodeStart.Day == vDayAdded) vTimeCodeStart.SubDay(1);

                        string vValueEnd = "";
                        TimeCode vTimeCodeEnd = (TimeCode)vTimeCode.Clone();
                        vTimeCodeEnd.AddSecond(Convert.ToUInt32(vRange));
                        
                        if (vTimeCode.IsDateNull()) {
                            vValueStart = vTimeCodeStart.ToString(true);
                            vValueEnd = vTimeCodeEnd.ToString(true);
                        } else {
                            vValueStart = CUtil.DateTimeToDateAndTimeString(vTimeCodeStart.ToDateTime());
                            vValueEnd = CUtil.DateTimeToDateAndTimeString(vTimeCodeEnd.ToDateTime());
                        }

                        // The window is built as From start To end, so a logged event is matched
                        // anywhere within plus or minus the range seconds of the entered time
                        // code.
                        vTokenList.Add(new Token(DetectFormatType.Operator, "From", TokenOperator.From, m_FilterData.FilterToken));
                        vTokenList.Add(new Token(DetectFormatType.Timecode, vValueStart, vTimeCodeStart, m_FilterData.FilterToken));
                        vTokenList.Add(new Token(DetectFormatType.Operator, "To", TokenOperator.To, m_FilterData.FilterToken));
                        vTokenList.Add(new Token(DetectFormatType.Timecode, vValueEnd, vTimeCodeEnd, m_FilterData.FilterToken));
                    }
                }



                // OR wins over AND, and AND over FROM, when several operators are selected; NOT is
                // only added on top of one of them.
                if (vOr) {
                    // No leading operator is added for the first son, so the condition never
                    // starts with OR or AND.
                    if (m_FilterData.FilterToken.Sons.Count != 0)
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "OR", TokenOperator.Or, m_FilterData.FilterToken));

                    if (vNot) {
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "NOT", TokenOperator.Not, m_FilterData.FilterToken));
                    }

                    // With a logging window the From/To tokens replace the single time code token.
                    if (m_IsLoggingColumn && vTokenList.Count > 0) m_FilterData.FilterToken.Sons.AddRange(vTokenList);
                    else m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Timecode, vValue, vTimeCode, m_FilterData.FilterToken));
                } else if (vAnd) {
                    if (m_FilterData.FilterToken.Sons.Count != 0)
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "AND", TokenOperator.And, m_FilterData.FilterToken));
                    if (vNot)
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "NOT", TokenOperator.Not, m_FilterData.FilterToken));

                    if (m_IsLoggingColumn && vTokenList.Count > 0) m_FilterData.FilterToken.Sons.AddRange(vTokenList);
                    else m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Timecode, vValue, vTimeCode, m_FilterData.FilterToken));
                } else if (vFrom) {
                    // A From range is completed in two steps: if the last son is the To operator
                    // this time code closes the range, otherwise a new From x To sequence is
                    // opened.
                    if (m_FilterData.FilterToken.Sons.Count != 0 && m_FilterData.FilterToken.Sons[m_FilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.Operator && (TokenOperator)m_FilterData.FilterToken.Sons[m_FilterData.FilterToken.Sons.Count - 1].Value == TokenOperator.To) {
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Timecode, vValue, vTimeCode, m_FilterData.FilterToken));
                        lsbOperator.Enabled = true;
                        btnCancel.Enabled = true;
                        btnOK.Enabled = true;
                        btnClear.Enabled = true;
                        // vTo marks that the range was just closed, so focus goes to OK instead of
                        // back to the time code editor.
                        vTo = true;

                    } else {
                        if (m_FilterData.FilterToken.Sons.Count != 0)
                            m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "OR", TokenOperator.Or, m_FilterData.FilterToken));
                        if (vNot)
                            m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "NOT", TokenOperator.Not, m_FilterData.FilterToken));

                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "From", TokenOperator.From, m_FilterData.FilterToken));
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Timecode, vValue, vTimeCode, m_FilterData.FilterToken));
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "To", TokenOperator.To, m_FilterData.FilterToken));
                        // While a range is open the operator list and OK are disabled so the
                        // condition cannot be accepted or changed with a dangling To operator.
                        lsbOperator.Enabled = false;
                        btnOK.Enabled = false;
                    }
                }


                // Clears the guard set in tcChoice_GotoTC so the next validated time code can be
                // inserted.
                m_WaitTcInsertedInToken = false;

                txtCondition.Text = m_FilterData.FilterDisplayString;
                if (txtCondition.Text.Length > 0) txtCondition.Select(txtCondition.Text.Length, 0);

                // Focus is moved from a separate thread through DoBeginInvoke so that it runs
                // after the current key and validation events have finished, instead of being
                // taken back by the editor.
                if (!vTo) new Thread(new ThreadStart(thSelectTcChoice), 1024).Start();
                else new Thread(new ThreadStart(thSelectbtnOK), 1024).Start();
            } catch (Exception ex) {
                m_WaitTcInsertedInToken = false;
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        /// <summary>
        /// Thread that selecte the TimeCode display
        /// </summary>
        private void thSelectTcChoice() {
            try {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectTcChoice));
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Selects the current object and give the focus to the current control
        /// </summary>
        public void I_SelectTcChoice() {
            try {
                tcChoice.Select();
                tcChoice.Focus();
                tcChoice.EnterInEditMode();
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Thread that selecte the OK button
        /// </summary>
        private void thSelectbtnOK() {
            try {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectBtnOK));
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Selects the btnOK and give the focus to the current control
        /// </summary>
        public void I_SelectBtnOK() {
            try {
                btnOK.Focus();
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Called when the user changed an index in operator list view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsbOperator_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                tcChoice.Focus();
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #endregion

        #region My events

        /// <summary>
        /// Called when a tc is validated in the TC editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcChoice_GotoTC(object sender, IpdTimeCode.GotoTCEventArgs e) {
            bool vFound = false;

            try {
                // GotoTC is only acted on when it was caused by Enter; validations from losing
                // focus, with no Enter counted, are ignored.
                if (m_nbEnterPressed == 0) return;
                else if (m_nbEnterPressed > 0) m_nbEnterPressed--;
                // Prevents a second insertion while AddTimeCode for the previous validation is
                // still running.
                if (m_WaitTcInsertedInToken) return;

                // A new time code is always added; the same one again is only added if no time
                // code son with that text exists yet, so pressing Enter twice does not duplicate
                // it.
                if (e.TimeCodeGlobalInfo != m_lastTc) {
                    m_WaitTcInsertedInToken = true;
                    m_lastTc = e.TimeCodeGlobalInfo;
                    AddTimeCode(e.TimeCodeGlobalInfo);
                } else {
                    foreach (Token item in m_FilterData.FilterToken.Sons) {
                        if (item.Type == DetectFormatType.Timecode && item.Value.ToString() == e.TimeCodeGlobalInfo.PrimaryTc.Value.ToString()) {
                            vFound = true;
                            break;
                        }
                    }
                    if (!vFound) {
                        m_WaitTcInsertedInToken = true;
                        m_lastTc = e.TimeCodeGlobalInfo;
                        AddTimeCode(e.TimeCodeGlobalInfo);
                    }
                }

            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
		
        /// <summary>
        /// Called when the escape is pressed
        /// </summary>
        private void tcChoice_EscapePressed() {
            try {
                btnOK.Focus();
            } catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called when enter is pressed
        /// </summary>
        private void tcChoice_EnterPressed() {
            try {
                // The first Enter validates the time code; a second Enter without other keys in
                // between closes the dialog through OK.
                m_nbEnterPressed++;
                if (m_nbEnterPressed > 1) btnOK.PerformClick();
            } catch (Exception e) {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Called when a key is pressed in the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcChoice_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Any other key lowers the count again, so a later Enter is taken as a new
                // validation and not as a confirmation.
                if (e.KeyChar != 13)
                    if (m_nbEnterPressed > 0)
                        m_nbEnterPressed--;
                    else
                        m_nbEnterPressed = 0;
            } catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
        } 
        #endregion



        #region Delegates
        /// <summary>
        /// The delegate
        /// </summary>
        delegate void DelegateVoidVoid();
        #endregion
    }
}
