/*
 * Builds a date filter condition as a flat list of tokens in FilterData.FilterToken.Sons, taking
 * dates from the calendar and relative presets from the value list, joined by OR or by From-To
 * ranges. After each change it shows FilterData.FilterDisplayString in the read-only condition
 * box. The caller must assign FilterData before Load, since Load reads it. OK and Cancel only
 * close the parent form with a dialog result, and the caller then reads the edited FilterData.
 * While a From-To range is waiting for its end value, the operator list and all three buttons stay
 * disabled. Every handler catches its exceptions and logs them with m_LogType instead of
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CLog = Log.CLog;
using static RenlaNix.CUtilities;
using static RenlaNix.TorvoLinSystemColors;

namespace LanlaVo
{
	public partial class UCFilterDate : UserControl, IUserControlFilterBase
    {
		#region Constructor

		public UCFilterDate()
		{
			InitializeComponent();

			// OR is the default and only OR and FROMTO are offered, so the handlers below test for
			// just TokenOperator.Or and TokenOperator.From.
			lsbOperator.DefaultOperator = LogicalOperators.OR;
			lsbOperator.DisplayedOperators = new LogicalOperators.LogicalOperator[] { LogicalOperators.OR,LogicalOperators.FROMTO };
			ChangeColors();
			ChangeLanguage();
		}

		

		/// <summary>
		/// A failure while applying colors is logged and swallowed, so construction still finishes.
		/// </summary>
		public void ChangeColors()
		{
			try
			{
				TorvoLinSystemColor.InitializeColor(this);
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void ChangeLanguage()
		{
			try
			{
				// The texts are fetched by resource key. The Cancel button uses the "NOT_OK" key.
				this.label1.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_CONDITION_CONDITION");
				this.btnClear.Text = JallaDex.JallaDex.RsxMgr.GetString("CLEAR");
				this.btnOK.Text = JallaDex.JallaDex.RsxMgr.GetString("OK");
				this.btnCancel.Text = JallaDex.JallaDex.RsxMgr.GetString("NOT_OK");
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType,ex);
			}
		}

		protected override void Dispose(bool disposing)
		{			
			// The components container also owns the condition text box and the value list box,
			// which were created with it in InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);		
		}
		
		#endregion

		#region Properties

		public FilterData FilterData
		{
			get {return m_FilterData;}
			set {m_FilterData = value;}
		}

		public List<ChoiceValue> ChoiceValues
		{
			get {return m_ChoiceValues;}
			set {m_ChoiceValues = value;}
		}


		#endregion

		#region Events

		
		private void UCFilterSendTo_Load(object sender, EventArgs e)
		{
			try
			{
				DisplayChoiceValues();
				// Both the highlighted "today" and the initial selection come from the bin
				// manager's relevant date rather than the system clock.
				this.mtcChoice.TodayDate = BinManager.BinManager.Instance.GetBinRulesRelevantDate();
				this.mtcChoice.SetDate(BinManager.BinManager.Instance.GetBinRulesRelevantDate());
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}


		#endregion

		#region Private methods

		/// <summary>
		/// Adds the thirteen preset items each time it is called, so it must run only once, from
		/// Load. It then shows the existing filter, which throws and is logged if FilterData is
		/// still null.
		/// </summary>
		private void DisplayChoiceValues()
		{
			try
			{
				//Add chioce values
				this.lsbValue.Items.Add(DateConstantObject.LastHour);
				this.lsbValue.Items.Add(DateConstantObject.Last2Hours);
				this.lsbValue.Items.Add(DateConstantObject.Last6Hours);
				this.lsbValue.Items.Add(DateConstantObject.Last12Hours);
				this.lsbValue.Items.Add(DateConstantObject.Last24Hours);
				this.lsbValue.Items.Add(DateConstantObject.Today);
				this.lsbValue.Items.Add(DateConstantObject.Yesterday);
				this.lsbValue.Items.Add(DateConstantObject.Last2Days);
				this.lsbValue.Items.Add(DateConstantObject.Last3Days);
				this.lsbValue.Items.Add(DateConstantObject.Last4Days);
				this.lsbValue.Items.Add(DateConstantObject.Last5Days);
				this.lsbValue.Items.Add(DateConstantObject.Last6Days);
				this.lsbValue.Items.Add(DateConstantObject.Last7Days);
				//Fill condition text box with existing filter
				this.txtCondition.Text = m_FilterData.FilterDisplayString;
				//Set focus at the end of conditio
				if (this.txtCondition.Text.Length > 0)
				{
					// The caret goes after the last character of the condition.
					this.txtCondition.Select(this.txtCondition.Text.Length, 0);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		#endregion

		/// <summary>
		/// Removes every token, which empties the whole condition. The button states are left alone
		/// because Clear can only be clicked when no range is pending.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			try
			{
				//Clear filter token
				m_FilterData.FilterToken.Sons.Clear();
				//Fill condition text box
				this.txtCondition.Text = m_FilterData.FilterDisplayString;
				//Set focus at the end of conditio
				if (this.txtCondition.Text.Length > 0)
				{
					this.txtCondition.Select(this.txtCondition.Text.Length, 0);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// If the control is not hosted on a form, ParentForm is null and the resulting
				// exception is only logged.
				this.ParentForm.DialogResult = DialogResult.OK;
				this.ParentForm.Close();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.ParentForm.DialogResult = DialogResult.Cancel;
				this.ParentForm.Close();
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		public void QTS_SetDate(DateTime _dtDate)
		{
			// Sends a one-day range through the calendar handler, so a date set from code follows
			// the same token rules as a click.
			this.mtcChoice_DateSelected(this.mtcChoice, new DateRangeEventArgs(_dtDate, _dtDate));
		}

		private void mtcChoice_DateSelected(object sender, DateRangeEventArgs e)
		{
			try
			{
				// Throws if no operator is selected (SelectedIndex -1); the exception is caught
				// and logged below.
				if (((LogicalOperators.LogicalOperator)this.lsbOperator.Items[this.lsbOperator.SelectedIndex]).ID == TokenOperator.Or)
				{
					//Add OPERATOR (if necessary) and VALUE tokens in filter token
					if (this.m_FilterData.FilterToken.Sons.Count != 0)
					{
						// A separator is added only when tokens already exist, so the list never
						// begins with an operator.
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "OR",TokenOperator.Or, this.m_FilterData.FilterToken));
					}
					this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Date, CUtil.DateTimeToDateString((DateTime)e.Start),e.Start, this.m_FilterData.FilterToken));
				}
				else if (((LogicalOperators.LogicalOperator)this.lsbOperator.Items[this.lsbOperator.SelectedIndex]).ID == TokenOperator.From)
				{
					//Add a new date in filter token if filter ended by From-To
					if ((this.m_FilterData.FilterToken.Sons.Count != 0) &&
					(this.m_FilterData.FilterToken.Sons[this.m_FilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.Operator)  &&
					((TokenOperator)this.m_FilterData.FilterToken.Sons[this.m_FilterData.FilterToken.Sons.Count - 1].Value == TokenOperator.To))
					{
						//End of day
						DateTime dateEndDay = e.Start.AddDays(1).AddTicks(-1);
						// This closes a pending range. A start at midnight gives 23:59:59.9999999
						// of the same day, so the whole end day is included.
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Date, CUtil.DateTimeToDateString(dateEndDay), dateEndDay, this.m_FilterData.FilterToken));
						//Ungrey and positionner les controles des boutons
						this.lsbOperator.Enabled = true;
						this.btnCancel.Enabled = true;
						this.btnOK.Enabled = true;
						this.btnClear.Enabled = true;
					}
					else
					{
						//Add OPERATOR (if necessary), FROM-TO and VALUES tokens in filter token
						if (this.m_FilterData.FilterToken.Sons.Count != 0)
						{
							this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "OR",TokenOperator.Or, this.m_FilterData.FilterToken));
						}
						// Opens a range. For example, from an empty list, picking date A in From
						// mode gives [From, A, To], and then picking date B gives [From, A, To,
						// end of B]. The start keeps e.Start unchanged.
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "From",TokenOperator.From, this.m_FilterData.FilterToken));
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Date, CUtil.DateTimeToDateString((DateTime)e.Start), e.Start,this.m_FilterData.FilterToken));
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "To",TokenOperator.To, this.m_FilterData.FilterToken));
						//Grey and positionner les controles des boutons
						this.lsbOperator.Enabled = false;
						this.btnCancel.Enabled = false;
						this.btnOK.Enabled = false;
						this.btnClear.Enabled = false;
					}
				}
				//Fill condition text box
				this.txtCondition.Text = this.m_FilterData.FilterDisplayString;
				//Set focus at the end of condition
				if (this.txtCondition.Text.Length > 0)
				{
					this.txtCondition.Select(this.txtCondition.Text.Length, 0);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void lsbValue_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				//Search if there is a last x token in token tree
				int index = this.m_FilterData.FilterToken.Sons.FindIndex(delegate(Token t)
				{
					if (t.Value is DateConstant)
					{
						return ((DateConstantObject.GetAllLastX().Exists(delegate(DateConstantObject lx) { return lx.ID == (DateConstant)t.Value; })));
					}
					else
					{
						return false;
					}
				});
				//Get selected date constant
				DateConstantObject changedDateConstant = ((DateConstantObject)this.lsbValue.SelectedItem);

				//Replace existing LAST X token with the selected one
				if ((index != -1) && (DateConstantObject.GetAllLastX().Exists(delegate(DateConstantObject lx) { return lx.ID == changedDateConstant.ID; })))
				{
					// The "last X" token is replaced in place instead of being appended, so
					// selecting another "last X" preset swaps the earlier one. For example, [Last
					// 2 hours] becomes [Last 6 hours] and not [Last 2 hours, OR, Last 6 hours].
					this.m_FilterData.FilterToken.Sons[index] = new Token(DetectFormatType.Date, changedDateConstant.Value, changedDateConstant.ID,this.m_FilterData.FilterToken);
				}
				else if (((LogicalOperators.LogicalOperator)this.lsbOperator.Items[this.lsbOperator.SelectedIndex]).ID == TokenOperator.Or)
				{
					//Add OPERATOR (if necessary) and VALUE tokens in filter token
					if (this.m_FilterData.FilterToken.Sons.Count != 0)
					{
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "OR", TokenOperator.Or,this.m_FilterData.FilterToken));
					}
					this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Date, ((DateConstantObject)this.lsbValue.Items[this.lsbValue.SelectedIndex]).Value, ((DateConstantObject)this.lsbValue.Items[this.lsbValue.SelectedIndex]).ID, this.m_FilterData.FilterToken));
				}
				else if (((LogicalOperators.LogicalOperator)this.lsbOperator.Items[this.lsbOperator.SelectedIndex]).ID == TokenOperator.From)
				{
					//Add a new LAST X in filter token if filter ended by From-To
					if ((this.m_FilterData.FilterToken.Sons.Count != 0) &&
					(this.m_FilterData.FilterToken.Sons[this.m_FilterData.FilterToken.Sons.Count - 1].Type == DetectFormatType.Operator) &&
					((TokenOperator)this.m_FilterData.FilterToken.Sons[this.m_FilterData.FilterToken.Sons.Count - 1].Value == TokenOperator.To))
					{
						// Unlike the calendar path, the preset's own value and ID are stored here
						// with no end-of-day adjustment.
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Date, ((DateConstantObject)this.lsbValue.Items[this.lsbValue.SelectedIndex]).Value,
						((DateConstantObject)this.lsbValue.Items[this.lsbValue.SelectedIndex]).ID,this.m_FilterData.FilterToken));
						//Ungrey and positionner les controles des boutons
						this.lsbOperator.Enabled = true;
						this.btnCancel.Enabled = true;
						this.btnOK.Enabled = true;
						this.btnClear.Enabled = true;
					}
					else
					{
						//Add OPERATOR (if necessary), FROM-TO and VALUES tokens in filter token
						if (this.m_FilterData.FilterToken.Sons.Count != 0)
						{
							this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "OR",TokenOperator.Or,this.m_FilterData.FilterToken));
						}
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "From", TokenOperator.From,this.m_FilterData.FilterToken));
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Date, ((DateConstantObject)this.lsbValue.Items[this.lsbValue.SelectedIndex]).Value, ((DateConstantObject)this.lsbValue.Items[this.lsbValue.SelectedIndex]).ID,this.m_FilterData.FilterToken));
						this.m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, "To",TokenOperator.To,this.m_FilterData.FilterToken));
						//Grey and positionner les controles des boutons
						this.lsbOperator.Enabled = false;
						this.btnCancel.Enabled = false;
						this.btnOK.Enabled = false;
						this.btnClear.Enabled = false;
					}
				}
				//Fill condition text box
				this.txtCondition.Text = this.m_FilterData.FilterDisplayString;
				//Set focus at the end of condition
				if (this.txtCondition.Text.Length > 0)
				{
					this.txtCondition.Select(this.txtCondition.Text.Length, 0);
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}

		private void lsbOperator_LinkedElemChanged(LogicalOperators.LogicalOperator _LogicalOperator)
		{
			try
			{
				// Presets can only be chosen in OR mode. In From-To mode, range dates come from
				// the calendar alone.
				if (_LogicalOperator.ID == TokenOperator.Or)
				{
					lsbValue.Enabled = true;
				}
				else
				{
					lsbValue.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				CLog.Log.AddException(m_LogType, ex);
			}
		}



		#region Variables

		/// <summary>
		/// Passed with every exception this control logs.
		/// </summary>
		private int m_LogType = 121;
		private FilterData m_FilterData;
		private System.Collections.Generic.List<ChoiceValue> m_ChoiceValues;

		#endregion
	}
}
