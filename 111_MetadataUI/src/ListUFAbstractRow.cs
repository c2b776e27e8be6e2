/*
 * Holds the editable user-field rows of a profile and relays their events to one owner. Fill
 * disposes any existing rows, builds one row per ProfileUFs through UFUIFactory and subscribes to
 * each row's four events. The private handlers forward each event, without its sender, through the
 * matching public event. Callers take the rows as controls with GetArray, push values with
 * DisplayValue, switch modes on every row and refresh combo values by field and profile. Clear and
 * Dispose unsubscribe and dispose each row, and every method logs and swallows exceptions instead
 * of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IpdDataObject;
using RenlaNix;
using MetadataII;
using CLog = Log.CLog;

namespace MetadataUI
{
    using MetadataManager = MetadataII.MetadataManager; // the class, not the older namespace MetadataManager (110)
    class ListUFAbstractRow : IDisposable
    {
        #region Declarations
        /// <summary>
        /// Handlers receive no arguments: the row that raised the event is not passed on, so a
        /// subscriber only learns that some row changed.
        /// </summary>
        public delegate void UFListEventHandler();
        private event UFListEventHandler privateValueChanging;
        /// <summary>
        /// The explicit add and remove accessors let outside code subscribe while only this class
        /// raises the private backing event.
        /// </summary>
        public event UFListEventHandler ValueChanging
        {
            add
            {
                privateValueChanging += value;
            }
            remove
            {
                privateValueChanging -= value;
            }
        }
        /// <summary>
        /// The null check is needed because an event with no subscribers is null. An exception from
        /// one handler is logged and stops the remaining handlers in the invocation list.
        /// </summary>
        protected void PerformValueChanging()
        {
            try
            {
                if (privateValueChanging != null)
                    privateValueChanging();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event UFListEventHandler privateValueChanged;
        public event UFListEventHandler ValueChanged
        {
            add
            {
                privateValueChanged += value;
            }
            remove
            {
                privateValueChanged -= value;
            }
        }
        protected void PerformValueChanged()
        {
            try
            {
                if (privateValueChanged != null)
                    privateValueChanged();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event UFListEventHandler privateValueValidated;
        public event UFListEventHandler ValueValidated
        {
            add
            {
                privateValueValidated += value;
            }
            remove
            {
                privateValueValidated -= value;
            }
        }
        protected void PerformValueValidated()
        {
            try
            {
                if (privateValueValidated != null)
                    privateValueValidated();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private event UFListEventHandler privateValuesChangedFromUserOperation;
        public event UFListEventHandler ValuesChangedFromUserOperation
        {
            add
            {
                privateValuesChangedFromUserOperation += value;
            }
            remove
            {
                privateValuesChangedFromUserOperation -= value;
            }
        }
        /// <summary>
        /// Unlike the other raisers, this one is public, so code outside the class can raise
        /// ValuesChangedFromUserOperation directly.
        /// </summary>
        public void PerformValuesUserOperationChanged()
        {
            try
            {
                if (privateValuesChangedFromUserOperation != null)
                    privateValuesChangedFromUserOperation();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Each row is a control built for one ProfileUFs; the list owns the rows and disposes them
        /// in Clear.
        /// </summary>
        private List<UFAbstractRow> m_ListUFAbstractRow;

        // propiétés
        public int Count
        {
            get { return m_ListUFAbstractRow.Count; }
        }

        /// <summary>
        /// Category passed to the logger with every caught exception.
        /// </summary>
        private int m_LogType = 101;

        // constructeurs
        public ListUFAbstractRow()
        {
            try
            {
                m_ListUFAbstractRow = new List<UFAbstractRow>();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Empties the list from the front. Each row's handlers are detached before the row is
        /// disposed, so events it raises afterwards no longer reach this list. Null entries are
        /// simply removed.
        /// </summary>
        public void Clear()
        {
            try
            {
                if (m_ListUFAbstractRow != null)
                {
                    while (m_ListUFAbstractRow.Count > 0)
                    {
                        if (m_ListUFAbstractRow[0] != null)
                        {
                            // Removing with a newly created delegate works because delegates
                            // compare equal when they wrap the same method on the same target.
                            m_ListUFAbstractRow[0].ValueChanged -= new UFAbstractRow.UFEventHandler(ListUFAbstractRow_ValueChanged);
                            m_ListUFAbstractRow[0].ValueChanging -= new UFAbstractRow.UFEventHandler(ListUFAbstractRow_ValueChanging);
                            m_ListUFAbstractRow[0].ValueValidated -= new UFAbstractRow.UFEventHandler(ListUFAbstractRow_ValueValidated);
                            m_ListUFAbstractRow[0].ValuesChangedFromUserOperation -= new UFAbstractRow.UFEventHandler(ListUFAbstractRow_ValuesChangedFromUserOperation);
                            m_ListUFAbstractRow[0].Dispose();
                        }
                        m_ListUFAbstractRow.RemoveAt(0);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void Fill(List<ProfileUFs> _ListProfileUFs)
        {
            try
            {
                // Refilling discards the previous rows through Clear, so handlers and controls
                // from an earlier Fill do not pile up.
                if (m_ListUFAbstractRow != null)
                    this.Clear();
                else
                    m_ListUFAbstractRow = new List<UFAbstractRow>();

                // A null or empty list leaves the collection empty.
                if ((_ListProfileUFs != null) && (_ListProfileUFs.Count > 0))
                {
                    for (int j = 0; j < _ListProfileUFs.Count; j++)
                    {
                        // The list was just cleared and the row is added before its events are
                        // wired, so index j always addresses the row just created, in the same
                        // order as the ProfileUFs.
                        m_ListUFAbstractRow.Add(UFUIFactory.NewUFUIRow(_ListProfileUFs[j]));
                        
                        // events
                        m_ListUFAbstractRow[j].ValueChanged += new UFAbstractRow.UFEventHandler(ListUFAbstractRow_ValueChanged);
                        m_ListUFAbstractRow[j].ValueChanging += new UFAbstractRow.UFEventHandler(ListUFAbstractRow_ValueChanging);
                        m_ListUFAbstractRow[j].ValueValidated += new UFAbstractRow.UFEventHandler(ListUFAbstractRow_ValueValidated);
                        m_ListUFAbstractRow[j].ValuesChangedFromUserOperation += new UFAbstractRow.UFEventHandler(ListUFAbstractRow_ValuesChangedFromUserOperation);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Relies on each row being a Control, so the row array serves as the Control array. Null
        /// is returned if copying fails.
        /// </summary>
        public Control[] GetArray()
        {
            Control[] retour = null;
            try
            {
                retour = m_ListUFAbstractRow.ToArray();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return retour;
        }

        /// <summary>
        /// Collects the rows' value controls in list order, skipping null rows and rows without a
        /// value control. Returns an empty array, not null, when the list is missing or an error
        /// occurs.
        /// </summary>
        public Control[] GetValueControls()
        {
            try
            {
                if (m_ListUFAbstractRow != null)
                {
                    return m_ListUFAbstractRow.Where(r => r != null).Select(r => r.ValueControl).Where(c => c != null).ToArray();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return new Control[] { };
        }

        /// <summary>
        /// Asks every row to show its current value. An exception in one row is logged and the
        /// remaining rows are skipped.
        /// </summary>
        public void DisplayValue()
        {
            try
            {
                if ((m_ListUFAbstractRow != null) && (m_ListUFAbstractRow.Count > 0))
                {
                    for (int i = 0; i < m_ListUFAbstractRow.Count; i++)
                    {
                        m_ListUFAbstractRow[i].DisplayValue();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Refreshes the possible values of combo rows for field _UFID. A profile ID of zero or
        /// less targets rows that do not use specific field values; a positive ID targets only that
        /// profile's rows that do. For example, RefreshCombo(5, 0) updates every combo row for
        /// field 5 without specific values, while RefreshCombo(5, 12) updates only a profile 12 row
        /// for field 5 that uses specific values.
        /// </summary>
        public void RefreshCombo(int _UFID, int _ProfileID)
        {
            int count = -1;
            ProfileUFs profUF = null;
            try
            {
                if ((m_ListUFAbstractRow != null) && (m_ListUFAbstractRow.Count > 0))
                {
                    count = m_ListUFAbstractRow.Count;
                    for (int i = 0; i < count; i++)
                    {
                        profUF = m_ListUFAbstractRow[i].ProfileUFs;
                        if (profUF.UFProfileDefinition.FieldType.Value == CIPRemoteConstants.UFType.COMBO)
                        {
                            if ((_ProfileID <= 0) && (profUF.UFProfileDefinitionID.Value == _UFID) && (!profUF.UseSpecificFieldValues.Value))
                            {
                                (m_ListUFAbstractRow[i] as UFComboRow).ReloadValues();
                                // After the row reloads, the ProfileUFs value list is replaced
                                // with the values fetched for this profile and field.
                                profUF.UFComboFieldValueList = MetadataManager.GetAllPossibleValuesDO(_ProfileID, _UFID);
                            }
                            if ((_ProfileID > 0) && (profUF.UFProfileDefinitionID.Value == _UFID) && (profUF.UseSpecificFieldValues.Value) && (profUF.ProfileID.Value == _ProfileID))
                            {
                                (m_ListUFAbstractRow[i] as UFComboRow).ReloadValues();
                                profUF.UFComboFieldValueList = MetadataManager.GetAllPossibleValuesDO(_ProfileID, _UFID);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only the rows present now are changed. Rows built by a later Fill are new objects, so
        /// this must be called again after refilling.
        /// </summary>
        public void SetModeIPLogger(bool _IsModeIPLogger)
        {
            int count = 0;
            try
            {                
                count = m_ListUFAbstractRow.Count;
                for (int i = 0; i < count; i++)
                {
                    m_ListUFAbstractRow[i].IsModeIPLogger = _IsModeIPLogger;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same rule as SetModeIPLogger: it applies to the current rows only and must follow Fill.
        /// </summary>
        public void SetMultiEditMode(bool _IsMultiEdit)
        {
            int count = 0;
            try
            {
                count = m_ListUFAbstractRow.Count;
                for (int i = 0; i < count; i++)
                {
                    m_ListUFAbstractRow[i].IsMultiEdit = _IsMultiEdit;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Events list
        /// <summary>
        /// The four handlers below drop the sender and re-raise the row event through this list's
        /// matching public event.
        /// </summary>
        private void ListUFAbstractRow_ValueValidated(UFAbstractRow _Sender)
        {
            try
            {
                PerformValueValidated();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ListUFAbstractRow_ValueChanged(UFAbstractRow _Sender)
        {
            try
            {
                PerformValueChanged();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ListUFAbstractRow_ValueChanging(UFAbstractRow _Sender)
        {
            try
            {
                PerformValueChanging();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void ListUFAbstractRow_ValuesChangedFromUserOperation(UFAbstractRow _Sender)
        {
            try
            {
                PerformValuesUserOperationChanged();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region IDisposable Membres

        /// <summary>
        /// Disposing the list disposes every row it holds through Clear. The list itself stays
        /// usable and can be refilled by Fill.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Clear();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
    }
}
