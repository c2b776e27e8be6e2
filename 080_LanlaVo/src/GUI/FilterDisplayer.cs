/*
 * Opens a filter editor for a grid column and hands the edited FilterData to a caller-supplied
 * callback when the user confirms with OK. One shared instance keeps the open combobox or
 * condition form and the callback in fields, so ShowFilterGUI does nothing while that form is
 * still open. Combobox columns get a borderless modeless SmallWindow placed near a screen point.
 * Number, date, duration, timecode, status and asset item columns get a modal IpdForm. Keyword and
 * participant columns get a modal keyword form. Each closing handler finds the filter control,
 * invokes the callback with its data, then unsubscribes from the form and disposes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using Log.CLog;

using LorviDor;

using LanlaVo.GUI;
using JallaDex;

namespace LanlaVo.GUI
{ 
    public class FilterDisplayer
    { 
        #region private members
        /// <summary>
        /// Non-null while a combobox or condition form is open. The closing handler or the
        /// exception path disposes it and sets it back to null, which lets ShowFilterGUI open a new
        /// form.
        /// </summary>
        private Form m_CurrentFilterForm = null;
        /// <summary>
        /// Set only when no form is open, so a call that ShowFilterGUI ignores cannot replace the
        /// callback of the form that is already showing.
        /// </summary>
        private FilterUpdatedHandler m_CallBack = null;
        /// <summary>
        /// Log category for every exception logged here. It is overwritten on each ShowFilterGUI
        /// call, so the closing handlers use the most recent caller's value.
        /// </summary>
        private int m_LogType;
        #endregion
        
        #region public members
        #region FilterUpdatedHandler delegate
        /// <summary>
        /// the delegate used to for the callback
        /// </summary>
        public delegate void FilterUpdatedHandler(params FilterData[] _NewFilterData);
        /// <summary>
        /// Created when the type is initialized; every caller shares it, and with it the open-form
        /// state.
        /// </summary>
        private static FilterDisplayer s_FilterDisplayer = new FilterDisplayer();
        #endregion

        public static FilterDisplayer FilterDisplayerInstance
        {
            get { return s_FilterDisplayer; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// _rightMargin is the largest X the combobox window's right edge may reach; _rightPosition
        /// is the X its right edge snaps to otherwise. _MinWidth is stored as the filter's
        /// ColumnSize, and _ParentForm.Owner must be non-null for the combobox path.
        /// </summary>
        public void ShowFilterGUI(System.Windows.Forms.Form _ParentForm, Column _Column, Point _Location, int _rightMargin, int _rightPosition, int _MinWidth, FilterUpdatedHandler _CallBack, int _LogType)
        {
            // Assigned before the try block so the catch logs under this call's category.
            m_LogType = _LogType;
            try{
                // While a form is open the whole call is a no-op, including the keyword path.
                if (m_CurrentFilterForm == null)
                { 
                    m_CallBack = _CallBack;
                    // Keyword and participant columns take their own branch even when UCFilterType
                    // is set.
                    if ((_Column.UCFilterType != null) && (_Column.ColumnType != ColumnType.Keywork) && (_Column.ColumnType != ColumnType.Participant))
                    {
                        // Needs a public parameterless constructor; without one GetConstructor
                        // returns null and Invoke throws, which the catch below logs.
                        ConstructorInfo myUCFilterTypeCtr = _Column.UCFilterType.GetConstructor(new Type[0]);
                        IUserControlFilterBase myUCFilterTypeInstance = (IUserControlFilterBase)myUCFilterTypeCtr.Invoke(new object[] { });
                        // Creates empty filter data on first use so the Clone calls below have an
                        // object to copy.
                        if (_Column.FilterData == null)
                        {
                            _Column.FilterData = new FilterData();
                        }
                        _Column.FilterData.ColumnSize = _MinWidth;
                        myUCFilterTypeInstance.ChoiceValues = _Column.FilterChoiceValues;
                        // The control edits a copy; the column's FilterData changes only through
                        // whatever the callback does with the returned data.
                        myUCFilterTypeInstance.FilterData = ((FilterData)_Column.FilterData.Clone());
                        if (_Column.ColumnType == ColumnType.Combobox)
                        {
                            m_CurrentFilterForm = new SmallWindow();

                            m_CurrentFilterForm.StartPosition = FormStartPosition.Manual;
                            // Subscribed before Show, so closing the window always runs the
                            // handler that disposes it and clears m_CurrentFilterForm.
                            m_CurrentFilterForm.FormClosing += new FormClosingEventHandler(m_CurrentFilterForm_FormClosing);
                            m_CurrentFilterForm.FormBorderStyle = FormBorderStyle.None;
                            m_CurrentFilterForm.ControlBox = false;
                            m_CurrentFilterForm.MaximizeBox = false;
                            m_CurrentFilterForm.MinimizeBox = false;
                            m_CurrentFilterForm.ShowIcon = false;
                            m_CurrentFilterForm.ShowInTaskbar = false;
                            m_CurrentFilterForm.Text = "";

                            // The filter type must also be a UserControl, or this cast throws into
                            // the catch below.
                            UserControl myUCFilterControl = (UserControl)myUCFilterTypeInstance;
                            int TmpHeight = myUCFilterControl.Size.Height;
                            // Limits the height to the room below the location. Example: owner
                            // height 600 and Y 450 cut a 300-pixel control down to 150.
                            if (TmpHeight > (_ParentForm.Owner.Size.Height - _Location.Y))
                            {
                                TmpHeight = _ParentForm.Owner.Size.Height - _Location.Y;
                            }
							// SmallWindow.Size hides Form.Size, so the cast on the next line makes
							// SmallWindow record the size that its OnLoad reapplies.
							myUCFilterControl.Size = new Size(myUCFilterControl.Size.Width,TmpHeight);
							((SmallWindow)m_CurrentFilterForm).Size = myUCFilterControl.Size;
                            m_CurrentFilterForm.Controls.Add((Control)myUCFilterTypeInstance);

                            // Example: X 900 with width 200 gives a right edge of 1100. With a
                            // margin of 1000 the window moves to X = _rightPosition - 200 and
                            // keeps the same Y.
                            if ((_Location.X + m_CurrentFilterForm.Width) <= _rightMargin)
                            {
                                m_CurrentFilterForm.Location = _Location;
                            }
                            else
                            {
                                m_CurrentFilterForm.Location = new Point(_rightPosition - m_CurrentFilterForm.Width, _Location.Y);					
                            }
                            // Modeless, so ShowFilterGUI returns at once and the form stays in
                            // m_CurrentFilterForm until the user closes it.
                            m_CurrentFilterForm.Show();
                        }
                        else if ((_Column.ColumnType == ColumnType.Number) || (_Column.ColumnType == ColumnType.Date)
                            || (_Column.ColumnType == ColumnType.Duration) || (_Column.ColumnType == ColumnType.Timecode)
                            || (_Column.ColumnType == ColumnType.Status) || (_Column.ColumnType == ColumnType.TimecodeDate)
                            || (_Column.ColumnType == ColumnType.AssetItem))
                        {
                            m_CurrentFilterForm = new IpdForm();
                            m_CurrentFilterForm.Name = "SelectFiltersCondition";
                            // The title is the generic condition text followed by the column type
                            // in parentheses, added by the switch below.
                            m_CurrentFilterForm.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_CONDITION");
                            switch (_Column.ColumnType)
                            {
                                case ColumnType.Number:
                                    m_CurrentFilterForm.Text += " (" + JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_NUMBER") + ")"; break;
                                case ColumnType.Date:
                                case ColumnType.TimecodeDate:
                                    m_CurrentFilterForm.Text += " (" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_DATE") + ")"; break;
                                case ColumnType.Timecode:
                                    m_CurrentFilterForm.Text += " (" + JallaDex.JallaDex.RsxMgr.GetString("LORVIDOR_TIMECODE") + ")";
                                    // Only timecode columns whose name starts with "Log" and whose
                                    // control is a UCFilterTimeCode are marked as logging columns.
                                    if (_Column.Name.StartsWith("Log") && myUCFilterTypeInstance is UCFilterTimeCode)
                                    {
                                        ((UCFilterTimeCode)myUCFilterTypeInstance).IsLoggingColumn = true;
                                    }
                                    break;
                                case ColumnType.Duration:
                                    m_CurrentFilterForm.Text += " (" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_DURATION") + ")"; break;
                                case ColumnType.Status:
                                    m_CurrentFilterForm.Text += " (" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_STATUS") + ")"; break;
                                case ColumnType.AssetItem:
                                    m_CurrentFilterForm.Text += " (" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_ASSETITEM") + ")"; break;
                            }
                            m_CurrentFilterForm.Controls.Add((Control)myUCFilterTypeInstance);
                            m_CurrentFilterForm.FormClosing += new FormClosingEventHandler(m_CurrentFilterForm_FormClosing);

                            // Status columns get a larger dialog; the casts require a
                            // UCFilterSendTo control and a StatusColumn, otherwise the catch below
                            // takes over.
                            if (_Column.ColumnType == ColumnType.Status)
                            {
                                m_CurrentFilterForm.Size = new System.Drawing.Size(650, 435);
                                ((UCFilterSendTo)myUCFilterTypeInstance).ChoiceValues = ((StatusColumn)_Column).FilterChoiceValues;
                            }
                            else
                            {
                                m_CurrentFilterForm.Size = new System.Drawing.Size(455, 245);
                            }
                            m_CurrentFilterForm.StartPosition = FormStartPosition.CenterParent;
                            // Blocks until the dialog closes; by then the closing handler has
                            // already disposed the form and cleared the field.
                            m_CurrentFilterForm.ShowDialog(_ParentForm);
                        }
                    }
                    else if ((_Column.ColumnType == ColumnType.Keywork) || (_Column.ColumnType == ColumnType.Participant))
                    {
                        // Kept in a local variable rather than m_CurrentFilterForm, so it never
                        // blocks later calls; its closing handler gets it from sender.
                        IpdForm keywordForm = new IpdForm();

                        KeywordManager.ucKeywordFilter myGui;
                        // When a sister column exists the keyword data is always passed first and
                        // the participant data second, whichever of the two columns was clicked.
                        if (_Column.ColumnType == ColumnType.Keywork)
                        {
                            if (_Column.SisterColumn != null)
                            {
                                myGui = new KeywordManager.ucKeywordFilter(((FilterData)_Column.FilterData.Clone()),
                                    ((FilterData)_Column.SisterColumn.FilterData.Clone()));
                            }
                            else
                            {
                                myGui = new KeywordManager.ucKeywordFilter(((FilterData)_Column.FilterData.Clone()));
                            }
                        }
                        else
                        {
                            if (_Column.SisterColumn != null)
                            {
                                myGui = new KeywordManager.ucKeywordFilter(((FilterData)_Column.SisterColumn.FilterData.Clone()),
                                    ((FilterData)_Column.FilterData.Clone()));
                            }
                            else
                            {
                                // Without a sister column, the participant filter receives the
                                // column's FilterData object itself, not a clone.
                                myGui = new KeywordManager.ucKeywordFilter(_Column.FilterData);
                            }
                        }
                        keywordForm.Text = JallaDex.JallaDex.RsxMgr.GetString("DBCLIENT_SELECT_FILTER_CONDITION")
                            + " (" + JallaDex.JallaDex.RsxMgr.GetString("GRIDCTRL_COLUMN_KW") + ")";
                        keywordForm.Controls.Add(myGui);
                        keywordForm.FormClosing += new FormClosingEventHandler(this.keywordForm_FormClosing);
                        keywordForm.Size = new System.Drawing.Size(970, 640);
                        keywordForm.StartPosition = FormStartPosition.CenterParent;
                        // Modal without an owner argument.
                        keywordForm.ShowDialog();
                    }
                }
            }
            catch (Exception e)			
            {				
                // Logs the failure and disposes any half-built form; otherwise the guard above
                // would ignore every later call.
                Log.CLog.Log.AddException(m_LogType,e);
                try
                {
                    if (m_CurrentFilterForm != null)
                    {
                        m_CurrentFilterForm.Dispose();
                        m_CurrentFilterForm = null;
                    }
                }
                catch (Exception exex)			
                {				
                    Log.CLog.Log.AddException(m_LogType,exex);
                }
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Runs for both the combobox window and the condition dialog, and reads the form from the
        /// field, not from sender.
        /// </summary>
        private void m_CurrentFilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            IUserControlFilterBase TheUserControl = null;
            try
            {
                // Gives focus back to the owner window when the filter form closes.
                if (m_CurrentFilterForm.Owner != null)
                {
                    m_CurrentFilterForm.Owner.Activate();
                }
                // Other results, such as Cancel or closing the window, skip the callback but still
                // run the cleanup below.
                if ((m_CurrentFilterForm.DialogResult == DialogResult.OK) && (m_CallBack != null))
                {
                    // Checks direct children first and then one level into each Panel, stopping at
                    // the first control that implements the filter interface.
                    for (int i = 0; i < m_CurrentFilterForm.Controls.Count && TheUserControl == null; ++i)
                    {
                        if (m_CurrentFilterForm.Controls[i] is IUserControlFilterBase)
                        {
                            TheUserControl = (IUserControlFilterBase)m_CurrentFilterForm.Controls[i];
                        }
                        else if (m_CurrentFilterForm.Controls[i] is Panel)
                        {
                            for (int j = 0; j < m_CurrentFilterForm.Controls[i].Controls.Count && TheUserControl == null; ++j)
                            {
                                if (m_CurrentFilterForm.Controls[i].Controls[j] is IUserControlFilterBase)
                                {
                                    TheUserControl = (IUserControlFilterBase)m_CurrentFilterForm.Controls[i].Controls[j];
                                }
                            }
                        }
                    }
                    if (TheUserControl != null)
                    {
                        m_CallBack(TheUserControl.FilterData);
                    }
                }
                // Only a keyword filter placed as the first child is destroyed here.
                if ((m_CurrentFilterForm.Controls.Count > 0) && (m_CurrentFilterForm.Controls[0] is KeywordManager.ucKeywordFilter))
                {
                    ((KeywordManager.ucKeywordFilter)m_CurrentFilterForm.Controls[0]).Destroy();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Runs even if the callback threw. Clearing the field re-enables ShowFilterGUI,
                // and unsubscribing keeps the handler from running twice.
                try
                {
                    m_CurrentFilterForm.FormClosing -= new FormClosingEventHandler(m_CurrentFilterForm_FormClosing);
                    m_CurrentFilterForm.Dispose();
                    m_CurrentFilterForm = null;
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Closing handler for the keyword and participant dialog.
        /// </summary>
        private void keywordForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            IpdForm keywordForm = null;
            try
            {
                keywordForm = (IpdForm)sender;
                // The callback runs only when the dialog holds exactly one IpdControls entry and
                // that entry is a filter control.
                if ((keywordForm.DialogResult == DialogResult.OK) && (m_CallBack != null)
                    && keywordForm.IpdControls.Count == 1 && keywordForm.IpdControls[0] is IUserControlFilterBase)
                {
                    // A control that also carries sister data reports both values, in the order
                    // FilterData then FilterDataSister.
                    if (keywordForm.IpdControls[0] is IUserControlFilterWithSisterBase)
                    {
                        m_CallBack(((IUserControlFilterBase)keywordForm.IpdControls[0]).FilterData, ((IUserControlFilterWithSisterBase)keywordForm.IpdControls[0]).FilterDataSister);
                    }
                    else
                    {
                        m_CallBack(((IUserControlFilterBase)keywordForm.IpdControls[0]).FilterData);
                    }
                }
                if ((keywordForm.IpdControls.Count > 0) && (keywordForm.IpdControls[0] is KeywordManager.ucKeywordFilter))
                {
                    ((KeywordManager.ucKeywordFilter)keywordForm.IpdControls[0]).Destroy();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Skips cleanup if the sender was not an IpdForm and the cast failed.
                try
                {
                    if (keywordForm != null)
                    {
                        keywordForm.FormClosing -= new FormClosingEventHandler(this.keywordForm_FormClosing);
                        keywordForm.Dispose();
                        keywordForm = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion
    }
}
