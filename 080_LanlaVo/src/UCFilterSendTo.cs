/*
 * Lets the user build a send-to status condition as a flat token list in FilterData. ChoiceValues
 * fills the target list, and Add turns the ticked statuses into one flag value that AddStatus
 * applies to every selected target. Clear empties the list. These edits change the Sons of
 * FilterData's FilterToken in place, and the text box is refreshed from
 * FilterData.FilterDisplayString after each one. FilterData has to be set before the control
 * loads, because Load already reads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RenlaNix;

namespace LanlaVo
{
    /// <summary>
    /// Filter condition editor of the send-to Status column (StatusColumn; FilterDisplayer hands it
    /// the column's targets as ChoiceValues, Archive with ID 0 first). The user picks targets and
    /// the statuses searched; each target becomes one SendToStatus token (the statuses as flags),
    /// joined by OR, which Token2SQL turns into the TargetHistoryJob / XFileStatus sub-queries.
    /// </summary>
    public class UCFilterSendTo : UserControl, IUserControlFilterBase
    {
        /// <summary>
        /// Shared with the caller: AddStatus and Clear change the Sons of its FilterToken directly,
        /// so edits need no separate commit step.
        /// </summary>
        private FilterData m_FilterData;
        private List<ChoiceValue> m_ChoiceValues;
        /// <summary>
        /// Log type under which the constructor and AddStatus record the exceptions they catch.
        /// </summary>
        private int m_LogType = 121;

        private readonly Label label1 = new Label();
        private readonly TextBox txtCondition = new TextBox();
        private readonly ListBox lstTargets = new ListBox();
        /// <summary>
        /// Parallel to s_Status: box i is ticked to search status s_Status[i], so both arrays must
        /// keep the same length and order.
        /// </summary>
        private readonly CheckBox[] chkStatus = new CheckBox[4];
        private static readonly eSendToStatus[] s_Status = { eSendToStatus.Not_Sent, eSendToStatus.In_Progress, eSendToStatus.Failled, eSendToStatus.Succeed };
        private readonly Button btnAdd = new Button();
        private readonly Button btnClear = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public UCFilterSendTo()
        {
            try
            {
                Size = new Size(640, 400);
                label1.SetBounds(3, 6, 51, 13);
                txtCondition.SetBounds(60, 3, 520, 20);
                txtCondition.ReadOnly = true;
                btnClear.SetBounds(586, 3, 50, 20);
                lstTargets.SetBounds(3, 30, 400, 330);
                // Several targets can be selected, so one Add applies the same statuses to each of
                // them.
                lstTargets.SelectionMode = SelectionMode.MultiExtended;
                lstTargets.DisplayMember = "DisplayValue";
                Controls.AddRange(new Control[] { label1, txtCondition, btnClear, lstTargets, btnAdd, btnOK, btnCancel });
                for (int i = 0; i < s_Status.Length; i++)
                {
                    chkStatus[i] = new CheckBox();
                    // Boxes sit 25 pixels apart from y 30, so the fourth is at y 105, above the
                    // Add button at 140.
                    chkStatus[i].SetBounds(415, 30 + i * 25, 200, 20);
                    // The caption is the enum name with underscores shown as spaces, so Not_Sent
                    // reads "Not Sent".
                    chkStatus[i].Text = s_Status[i].ToString().Replace('_', ' ');
                    Controls.Add(chkStatus[i]);
                }
                btnAdd.SetBounds(415, 140, 60, 20);
                btnOK.SetBounds(520, 370, 55, 20);
                btnCancel.SetBounds(580, 370, 55, 20);

                Load += new EventHandler(UCFilterSendTo_Load);
                btnAdd.Click += new EventHandler(btnAdd_Click);
                btnClear.Click += new EventHandler(btnClear_Click);
                btnOK.Click += new EventHandler(btnOK_Click);
                btnCancel.Click += new EventHandler(btnCancel_Click);

                label1.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_CONDITION_CONDITION");
                btnClear.Text = JallaDex.JallaDex.RsxMgr.GetString("CLEAR");
                btnAdd.Text = JallaDex.JallaDex.RsxMgr.GetString("ADD");
                btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
                btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public FilterData FilterData
        {
            get { return m_FilterData; }
            set { m_FilterData = value; }
        }

        /// <summary>The targets offered; setting them refills the list.</summary>
        public List<ChoiceValue> ChoiceValues
        {
            get { return m_ChoiceValues; }
            set
            {
                // A new list replaces all previous entries; setting null leaves the list empty.
                m_ChoiceValues = value;
                lstTargets.Items.Clear();
                if (m_ChoiceValues != null)
                    lstTargets.Items.AddRange(m_ChoiceValues.ToArray());
            }
        }

        private void UCFilterSendTo_Load(object sender, EventArgs e)
        {
            DisplayCondition();
        }

        private void DisplayCondition()
        {
            txtCondition.Text = m_FilterData.FilterDisplayString;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Starts from None and ORs in each ticked flag. Ticking Not Sent and Failled gives
            // Not_Sent | Failled, while no tick leaves None, which AddStatus ignores.
            eSendToStatus status = eSendToStatus.None;
            for (int i = 0; i < s_Status.Length; i++)
                if (chkStatus[i].Checked)
                    status |= s_Status[i];
            // Every selected target receives the same flag value; with nothing selected the
            // condition is unchanged.
            foreach (ChoiceValue target in lstTargets.SelectedItems)
                AddStatus(target, status);
            DisplayCondition();
        }

        /// <summary>
        /// Adds the statuses searched on one target. A target already in the condition gets the
        /// statuses added to its token; a new one is joined to the others by OR. No status adds
        /// nothing.
        /// </summary>
        public void AddStatus(ChoiceValue _Target, eSendToStatus _Status)
        {
            try
            {
                if (_Status == eSendToStatus.None)
                    return;
                Token root = m_FilterData.FilterToken;
                foreach (Token son in root.Sons)
                {
                    SendToStatus existing = son.Value as SendToStatus;
                    // Matching by TargetId keeps one token per target, so adding a target twice
                    // merges its statuses instead of duplicating it.
                    if (existing != null && existing.TargetId == _Target.Id)
                    {
                        existing.ESendToStatus |= _Status;
                        // The display text is rebuilt from the merged flags: a token holding
                        // Not_Sent that gets Succeed now reads the target name, " : " and the enum
                        // text of Not_Sent | Succeed.
                        son.OriginalValue = _Target.DisplayValue + " : " + existing.ESendToStatus;
                        return;
                    }
                }
                // An OR operator goes only between tokens, so adding targets A then B gives A, OR,
                // B with no leading operator.
                if (root.Sons.Count != 0)
                    root.Sons.Add(new Token(DetectFormatType.Operator, "OR", TokenOperator.Or, root));
                root.Sons.Add(new Token(DetectFormatType.SendToStatus, _Target.DisplayValue + " : " + _Status,
                    new SendToStatus(_Target.Id, _Status), root));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Removes every token and operator at once; the target list and the ticked boxes stay
            // as they are.
            m_FilterData.FilterToken.Sons.Clear();
            DisplayCondition();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing with Cancel does not undo tokens already added or cleared in FilterData.
            ParentForm.DialogResult = DialogResult.Cancel;
            ParentForm.Close();
        }
    }
}
