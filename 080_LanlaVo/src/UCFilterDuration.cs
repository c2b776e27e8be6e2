/*
 * A user control that builds a duration filter condition. Each timecode entered in tcChoice is
 * appended, with the operators picked in lsbOperator, as tokens under m_FilterData.FilterToken,
 * and txtCondition is refilled from FilterDisplayString after every change. A caller must set
 * FilterData before the control loads, since Load and every edit read m_FilterData. Values reach
 * AddTimeCode from the Add button or from the GotoTC event of tcChoice, which filters out repeats,
 * and after each addition a short-lived thread requests focus back on tcChoice. Enter presses are
 * counted so that a second Enter with no other key in between clicks OK, and OK and Cancel close
 * the parent form with the matching DialogResult.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JallaDex;
using RenlaNix;
using IpdDataObject;

namespace LanlaVo
{
    public partial class UCFilterDuration : UserControl, IUserControlFilterBase
    {
        /// <summary>
        /// Filter being edited, received through the FilterData property; its token list is changed
        /// in place rather than copied.
        /// </summary>
        FilterData m_FilterData;
        private List<ChoiceValue> m_ChoiceValues;
        /// <summary>
        /// Set by tcChoice_GotoTC just before it calls AddTimeCode and cleared at the end of
        /// AddTimeCode; while it is true, GotoTC events add nothing. If AddTimeCode throws before
        /// clearing it, it stays true.
        /// </summary>
        private bool m_WaitTcInsertedInToken = false;
        /// <summary>
        /// Shared by all instances: written in Dispose from the list selection and read by the
        /// constructor as the list's default operator, with null falling back to OR.
        /// </summary>
        public static LogicalOperators.LogicalOperator m_lastDurationSelectedOperator = null;
        /// <summary>
        /// Last timecode info handled by GotoTC, compared with each new event to tell a repeated
        /// value from a new one; it starts as a fresh instance rather than null.
        /// </summary>
        TimeCodeGlobalInfo m_lastTc = new TimeCodeGlobalInfo();
        /// <summary>
        /// Enter counter for tcChoice: raised by EnterPressed, lowered by any other key and by
        /// GotoTC with a different value; reaching 2 clicks OK.
        /// </summary>
        int m_nbEnterPressed = 0;
		/// <summary>
		/// Log category passed as the first argument of every AddException call in this class.
		/// </summary>
		int m_LogType = 121;
    
        /// <summary>
        /// Constructeur
        /// </summary>
        public UCFilterDuration()
        {
			try
			{
                InitializeComponent();

                tcChoice.GotoTC += new LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventHandler(tcChoice_GotoTC);
                // Overrides the false value that InitializeComponent gave this property.
                tcChoice.ShouldValidateValueOnExit = true;
                // Escape in tcChoice only moves focus to the OK button; see
                // tcChoice_EscapePressed.
                tcChoice.EscapePressed += new LorviDor.TimeCodeEdit.IpdTimeCode.EscapePressedHandler(tcChoice_EscapePressed);

                if (m_lastDurationSelectedOperator != null)
                    lsbOperator.DefaultOperator = m_lastDurationSelectedOperator;
                else
                    lsbOperator.DefaultOperator = LogicalOperators.OR;

                // Only these six operators are offered: AND and OR choose how a new value joins
                // the previous ones, and the four comparisons choose the prefix placed before it
                // (see AddTimeCode).
                lsbOperator.DisplayedOperators = new LogicalOperators.LogicalOperator[]{ LogicalOperators.AND,
                                                                        LogicalOperators.OR,
                                                                        LogicalOperators.SMALLER,
                                                                        LogicalOperators.SMALLEREQUAL,
                                                                        LogicalOperators.LARGEST,
                                                                        LogicalOperators.LARGESTEQUAL };
                tcChoice.EnterPressed += new LorviDor.TimeCodeEdit.IpdTimeCode.EnterPressedHandler(tcChoice_EnterPressed);
                ChangeColors();
                ChangeLanguage();
			}
			catch(Exception Ex)
			{
				Log.CLog.Log.AddException(m_LogType, Ex);
			}
        }
        /// <summary>
        /// Public so the host can reapply the color settings; any failure is logged rather than
        /// thrown.
        /// </summary>
        public void ChangeColors()
        {
            try
            {
                // Change colors according to the settings
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        /// <summary>
        /// Replaces the designer's fixed texts with resource strings; if one lookup throws, the
        /// later lines are skipped and those controls keep their designer text.
        /// </summary>
        public void ChangeLanguage()
        {
            try
            {
                this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_CONDITION_CONDITION");
                this.btnClear.Text = JallaDex.JallaDex.RsxMgr.GetString("CLEAR");
                this.btnAdd.Text = JallaDex.JallaDex.RsxMgr.GetString("ADD");
                this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Stores the current list selection in the static field before disposing; with nothing
        /// selected SelectedItem is null and the next instance falls back to OR.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // If the selected item is not a LogicalOperator the cast throws; the error is
                // logged and disposal still goes on.
                m_lastDurationSelectedOperator = (LogicalOperators.LogicalOperator)lsbOperator.SelectedItem;
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 

        #region Properties
        /// <summary>
        /// Description du filtre
        /// </summary>
        public FilterData FilterData
        {
            // No null check here: Load, Clear and AddTimeCode all dereference this field, so it
            // must be set before the control is shown.
            get { return m_FilterData; }
            set { m_FilterData = value; }
        }
        /// <summary>
        /// Liste des choix
        /// </summary>
        public List<ChoiceValue> ChoiceValues
        {
            // Only stored and returned; nothing in this class reads it.
            get { return m_ChoiceValues; }
            set { m_ChoiceValues = value; }
        }  
        #endregion

        #region Private functions
        /// <summary>
        /// Initialisation du contrôle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCFilterSendTo_Load(object sender, EventArgs e)
        {
			try
			{
                // Affichage des choix disponibles
                DisplayChoiceValues();
                // After the current condition is shown, tcChoice is selected, focused and put in
                // edit mode so typing starts there.
                this.tcChoice.Select();
                this.tcChoice.Focus();
                this.tcChoice.EnterInEditMode();
			}
			catch(Exception Ex)
			{
				Log.CLog.Log.AddException(m_LogType, Ex);
			}

        }
        /// <summary>
        /// Affiche les valeurs disponible
        /// </summary>
        private void DisplayChoiceValues()
        {
			try
			{
                // FilterDisplayString is rebuilt from the token tree, so the text box always
                // reflects the sons after each change. The select call puts the caret at the end of the
                // text.
                txtCondition.Text = m_FilterData.FilterDisplayString;
                if (txtCondition.Text.Length > 0)
                    txtCondition.Select(txtCondition.Text.Length, 0);
			}
			catch(Exception Ex)
			{
				Log.CLog.Log.AddException(m_LogType, Ex);
			}
        }
        #endregion

        /// <summary>
        /// Click sur le bouton d'effacement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
			// Only the child tokens are removed; FilterToken itself stays, so AddTimeCode treats
			// the next value as the first one and adds no AND or OR before it.
			try
			{
                // Effacement
                m_FilterData.FilterToken.Sons.Clear();
                txtCondition.Text = m_FilterData.FilterDisplayString;
                if (txtCondition.Text.Length > 0)
                    txtCondition.Select(txtCondition.Text.Length, 0);

                // Refocusing is handed to a separate thread that only passes I_SelectTcChoice to
                // StaticMatrixFunction.DoBeginInvoke, instead of calling it inside this click
                // handler.
                Thread thread = new Thread(thSelectTcChoice, 1024);

                thread.Start();
			}
			catch(Exception Ex)
			{
				Log.CLog.Log.AddException(m_LogType, Ex);
			}
        }
        /// <summary>
        /// Bouton OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
			try
			{
                // On clos la fenêtre en validant
                this.ParentForm.DialogResult = DialogResult.OK;
                // ParentForm is null when the control is not hosted in a form; the resulting
                // exception is only logged.
                this.ParentForm.Close();
			}
			catch(Exception Ex)
			{
				Log.CLog.Log.AddException(m_LogType, Ex);
			}
        }
        /// <summary>
        /// Bouton Annulation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
			try
			{
                this.ParentForm.DialogResult = DialogResult.Cancel;
                this.ParentForm.Close();
			}
			catch(Exception Ex)
			{
				Log.CLog.Log.AddException(m_LogType, Ex);
			}
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
			try
			{
                // Adds whatever value tcChoice currently holds, without the repeat checks of
                // tcChoice_GotoTC and without updating m_lastTc.
                AddTimeCode(tcChoice.Value.PrimaryTc.Value);
			}
			catch(Exception Ex)
			{
				Log.CLog.Log.AddException(m_LogType, Ex);
			}
        }
        /// <summary>
        /// Ajoute la durée
        /// </summary>
        /// <param name="_Duration"></param>
        void AddTimeCode(TimeCode _Duration)
        {
            // Appends up to three tokens: an AND or OR joiner only when the list is not empty,
            // then a comparison, then the timecode. Example: with an empty list, OR and > selected
            // and a duration D1, it adds " > " and D1; a second call with OR, < and D2 adds "OR",
            // " < " and D2.
            string strDuration;
            // Both stay None when nothing of that kind is selected, and then no joiner or no
            // comparison token is added.
            TokenOperator currentTokenOperatorCompare = TokenOperator.None;
            TokenOperator currentTokenOperatorGroup = TokenOperator.None;
            try
            {
                strDuration = _Duration.ToString();

                // Several items can be selected at once; within each kind the last one in
                // SelectedItems wins, so selecting both AND and OR keeps whichever comes later.
                foreach(object o in lsbOperator.SelectedItems)
                {
                    if (o is LogicalOperators.LogicalOperator)
                    {
                        if (((LogicalOperators.LogicalOperator)o).ID == TokenOperator.Or)
                            currentTokenOperatorGroup = TokenOperator.Or;
                        else if (((LogicalOperators.LogicalOperator)o).ID == TokenOperator.And)
                            currentTokenOperatorGroup = TokenOperator.And;
                        else
                            currentTokenOperatorCompare = ((LogicalOperators.LogicalOperator)o).ID;
                    }
                }

                // Si de base, on a un token OU, et qu'on doit créer un nouveau blcok OU, on se prépare le OU
                if (currentTokenOperatorGroup == TokenOperator.Or)
                {
                    // Si cette token est vide, on n'ajoute pas l'opérateur
                    if (m_FilterData.FilterToken.Sons.Count != 0)
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "OR", TokenOperator.Or, m_FilterData.FilterToken));
                }
                else if (currentTokenOperatorGroup == TokenOperator.And)
                    if (m_FilterData.FilterToken.Sons.Count != 0)
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "AND", TokenOperator.And, m_FilterData.FilterToken));


                // Only the four comparison IDs produce a token; any other value, None included,
                // adds nothing here.
                switch (currentTokenOperatorCompare)
                {
                    case TokenOperator.Largest:
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, " > ", currentTokenOperatorCompare, m_FilterData.FilterToken));
                        break;
                    case TokenOperator.LargestEqual:
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, " >= ", currentTokenOperatorCompare, m_FilterData.FilterToken));
                        break;
                    case TokenOperator.Smaller:
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, " < ", currentTokenOperatorCompare, m_FilterData.FilterToken));
                        break;
                    case TokenOperator.SmallerEqual:
                        m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, " <= ", currentTokenOperatorCompare, m_FilterData.FilterToken));
                        break;
                }

                // The operand token keeps both the display string and the TimeCode;
                // tcChoice_GotoTC later compares this token's value as a string with new entries.
                m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Timecode, strDuration, _Duration, m_FilterData.FilterToken));

                lsbOperator.Enabled = true;
                btnCancel.Enabled = true;
                btnOK.Enabled = true;
                btnClear.Enabled = true;
                // Cleared here so the next GotoTC event can add a value again.
                m_WaitTcInsertedInToken = false;
                txtCondition.Text = m_FilterData.FilterDisplayString;
                if (txtCondition.Text.Length > 0)
                    txtCondition.Select(txtCondition.Text.Length, 0);

                // Same deferred refocus as in btnClear_Click, so editing resumes in tcChoice after
                // each addition.
                Thread thread = new Thread(thSelectTcChoice, 1024);

                thread.Start();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no control itself.
        /// </summary>
        void thSelectTcChoice()
        {
            try
            {
                StaticMatrixFunction.DoBeginInvoke(new DelegateVoidVoid(I_SelectTcChoice));
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        private delegate void DelegateVoidVoid();

        /// <summary>
        /// Repeats the three steps of Load: select, focus, then edit mode on tcChoice.
        /// </summary>
        public void I_SelectTcChoice()
        {
            try
            {
                tcChoice.Select();
                tcChoice.Focus();
                tcChoice.EnterInEditMode();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
        /// <summary>
        /// Reacts to tcChoice committing a value. Nothing happens until Enter has been pressed at
        /// least once; a value equal to the last one counts toward the double-Enter OK, and a
        /// different one takes one Enter back off the count.
        /// </summary>
        private void tcChoice_GotoTC(object sender, LorviDor.TimeCodeEdit.IpdTimeCode.GotoTCEventArgs e)
        {
            bool bFound = false;
            try
            {
                if (m_nbEnterPressed == 0)
                    return;
                // Compared on PrimaryTc.Value; with the count at 2 or more, the same value again
                // confirms the dialog.
                if (e.TimeCodeGlobalInfo.PrimaryTc.Value == m_lastTc.PrimaryTc.Value)
                {
                    if (m_nbEnterPressed > 1)
                        btnOK.PerformClick();
                }
                else
                {
                    if (m_nbEnterPressed > 0)
                        m_nbEnterPressed--;
                }

                // Skips while an earlier addition from this handler has not finished.
                if (m_WaitTcInsertedInToken)
                    return;

                // A new info object is recorded and added. Otherwise the value is added only if no
                // Timecode token with the same string is in the list, which lets a value be
                // entered again after Clear has emptied it.
                if (e.TimeCodeGlobalInfo != m_lastTc)
                {
                    m_WaitTcInsertedInToken = true;
                    m_lastTc = e.TimeCodeGlobalInfo;
                    AddTimeCode(e.TimeCodeGlobalInfo.PrimaryTc.Value);
                }
                else
                {
                    foreach (Token tToken in m_FilterData.FilterToken.Sons)
                    {
                        if (tToken.Type == DetectFormatType.Timecode && tToken.Value.ToString() == e.TimeCodeGlobalInfo.PrimaryTc.Value.ToString())
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (bFound == false)
                    {
                        m_lastTc = e.TimeCodeGlobalInfo;
                        AddTimeCode(e.TimeCodeGlobalInfo.PrimaryTc.Value);
                    }
                }
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Escape leaves editing by moving focus to the OK button; nothing is added or closed.
        /// </summary>
        private void tcChoice_EscapePressed()
        {
            try
            {
                btnOK.Focus();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Any change of operator selection sends focus back to tcChoice so the next duration can
        /// be typed directly.
        /// </summary>
        private void lsbOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                tcChoice.Focus();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        private void tcChoice_EnterPressed()
        {
            try
            {
                // Example: with no other key in between, the first Enter sets 1 and the second
                // sets 2, which clicks OK.
                m_nbEnterPressed++;
                if (m_nbEnterPressed > 1)
                    btnOK.PerformClick();
            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }

        }

        /// <summary>
        /// Any key other than carriage return lowers the Enter count by one, never below zero, so
        /// typing between two Enters keeps the second one from confirming.
        /// </summary>
        private void tcChoice_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar != '\r')
                {
                    if (m_nbEnterPressed > 0)
                        m_nbEnterPressed--;
                    else
                        m_nbEnterPressed = 0;
                }

            }
            catch (Exception Ex)
            {
                Log.CLog.Log.AddException(m_LogType, Ex);
            }

        }
    }
}
