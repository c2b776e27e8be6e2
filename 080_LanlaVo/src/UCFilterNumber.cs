/*
 * Edits a number filter in a fixed-size layout built in code. The user types a whole number, picks
 * operators in the list and adds it; each addition appends tokens directly to the root Token of
 * the given FilterData and then refreshes the read-only condition text. Clear empties that root,
 * while OK and Cancel only set the hosting form's DialogResult and close it. FilterData must be
 * set before the control loads, because loading displays it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RenlaNix;

namespace LanlaVo
{
    /// <summary>
    /// Filter condition editor of a Number column (ColumnFactory gives it to every column of type
    /// Number; FilterDisplayer shows it in a dialog). Each added value becomes a Number token,
    /// joined to the previous ones by AND or OR and preceded by its comparison (NOT, &lt;, &lt;=,
    /// &gt;, &gt;=) when one is picked; Token2SQL turns them into the WHERE clause.
    /// </summary>
    public class UCFilterNumber : UserControl, IUserControlFilterBase
    {
        private FilterData m_FilterData;
        private List<ChoiceValue> m_ChoiceValues;
        /// <summary>
        /// Category number passed with every exception this control logs.
        /// </summary>
        private int m_LogType = 121;

        private readonly Label label1 = new Label();
        private readonly TextBox txtCondition = new TextBox();
        private readonly TextBox txtValue = new TextBox();
        private readonly LogicalOperatorListView lsbOperator = new LogicalOperatorListView();
        private readonly Button btnAdd = new Button();
        private readonly Button btnClear = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public UCFilterNumber()
        {
            // Any exception while building the layout or loading texts is logged, which leaves the
            // control partly built instead of failing its creator.
            try
            {
                Size = new Size(450, 215);
                label1.SetBounds(3, 6, 51, 13);
                txtCondition.SetBounds(60, 3, 338, 20);
                txtCondition.ReadOnly = true;
                btnClear.SetBounds(404, 3, 42, 20);
                lsbOperator.SetBounds(3, 30, 120, 150);
                // Several items can be selected, so a join (AND/OR) and a comparison can be picked
                // together for one value.
                lsbOperator.SelectionMode = SelectionMode.MultiExtended;
                txtValue.SetBounds(140, 40, 150, 20);
                btnAdd.SetBounds(300, 40, 52, 20);
                btnOK.SetBounds(336, 190, 52, 20);
                btnCancel.SetBounds(394, 190, 52, 20);
                Controls.AddRange(new Control[] { label1, txtCondition, btnClear, lsbOperator, txtValue, btnAdd, btnOK, btnCancel });

                lsbOperator.DefaultOperator = LogicalOperators.OR;
                lsbOperator.DisplayedOperators = new LogicalOperators.LogicalOperator[] { LogicalOperators.AND, LogicalOperators.OR,
                    LogicalOperators.NOT, LogicalOperators.SMALLER, LogicalOperators.SMALLEREQUAL, LogicalOperators.LARGEST, LogicalOperators.LARGESTEQUAL };

                Load += new EventHandler(UCFilterNumber_Load);
                btnAdd.Click += new EventHandler(btnAdd_Click);
                btnClear.Click += new EventHandler(btnClear_Click);
                btnOK.Click += new EventHandler(btnOK_Click);
                btnCancel.Click += new EventHandler(btnCancel_Click);
                txtValue.KeyPress += new KeyPressEventHandler(txtValue_KeyPress);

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

        public List<ChoiceValue> ChoiceValues
        {
            get { return m_ChoiceValues; }
            set { m_ChoiceValues = value; }
        }

        private void UCFilterNumber_Load(object sender, EventArgs e)
        {
            DisplayCondition();
            txtValue.Focus();
        }

        private void DisplayCondition()
        {
            // Shows the FilterData's FilterDisplayString, which joins the OriginalValue texts of
            // the sons with spaces.
            txtCondition.Text = m_FilterData.FilterDisplayString;
        }

        /// <summary>Only digits (and a leading minus) are typed; Enter adds the value.</summary>
        private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter adds the typed value, and marking the key handled keeps the box from
                // processing it.
                AddNumber(txtValue.Text);
                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !(e.KeyChar == '-' && txtValue.SelectionStart == 0))
            {
                // Everything is blocked except digits, control keys such as Backspace, and a minus
                // at the start; text that reaches the box another way is still checked by
                // int.TryParse in AddNumber.
                e.Handled = true;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddNumber(txtValue.Text);
        }

        /// <summary>
        /// Adds the value with the operators picked: the last AND/OR picked joins it to the sons
        /// already there (none before the first), the last other operator picked compares it. A
        /// text that is no whole number adds nothing.
        /// </summary>
        public void AddNumber(string _Text)
        {
            int value;
            TokenOperator compare = TokenOperator.None;
            TokenOperator group = TokenOperator.None;
            try
            {
                // Text that is empty, not a whole number, or outside the int range returns here
                // with nothing added and the box left as typed.
                if (!int.TryParse(_Text.Trim(), out value))
                    return;
                // SelectedItems is read in its own order, so when two joins or two comparisons are
                // picked, the last one read is used.
                foreach (object o in lsbOperator.SelectedItems)
                {
                    LogicalOperators.LogicalOperator op = o as LogicalOperators.LogicalOperator;
                    if (op == null)
                        continue;
                    if (op.ID == TokenOperator.Or || op.ID == TokenOperator.And)
                        group = op.ID;
                    else
                        compare = op.ID;
                }
                Token root = m_FilterData.FilterToken;
                if (root.Sons.Count != 0)
                {
                    // No join goes before the first value; after that OR is used unless AND is
                    // picked, so picking nothing still joins with OR.
                    if (group == TokenOperator.And)
                        root.Sons.Add(new Token(DetectFormatType.Operator, "AND", TokenOperator.And, root));
                    else
                        root.Sons.Add(new Token(DetectFormatType.Operator, "OR", TokenOperator.Or, root));
                }
                // The comparison token's text is the operator's ToString with a space added on
                // each side.
                if (compare != TokenOperator.None)
                    root.Sons.Add(new Token(DetectFormatType.Operator, " " + LogicalOperators.GetLogicalOperator(compare).ToString() + " ", compare, root));
                // After adding 5 with > picked, then 10 with AND and < picked, the sons are >, 5,
                // AND, <, 10.
                root.Sons.Add(new Token(DetectFormatType.Number, value.ToString(), value, root));
                // The value box is cleared only after a successful add.
                txtValue.Clear();
                DisplayCondition();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the sons of the existing root in place, so the FilterData keeps the same
            // Token object; SQLRequest is left as it was.
            m_FilterData.FilterToken.Sons.Clear();
            DisplayCondition();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Needs a parent form; the caller reads DialogResult to tell OK from Cancel, and
            // tokens added before Cancel stay in FilterData.
            ParentForm.DialogResult = DialogResult.OK;
            ParentForm.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ParentForm.DialogResult = DialogResult.Cancel;
            ParentForm.Close();
        }
    }
}
