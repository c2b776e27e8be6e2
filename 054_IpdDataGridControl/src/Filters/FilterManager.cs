using System;
using System.Windows.Forms;
using LanlaVo;
using RenlaNix;
using CLog = Log.CLog;

namespace IpdDataGridControl.Filters
{
    partial class FilterManager
    {
        private static int m_LogType = 129;
        private IpdDataGridView m_ParentGrid;

        internal FilterManager(IpdDataGridView _ParentGrid)
        {
            m_ParentGrid = _ParentGrid;
        }

        // Retire le champ d'édition du filtre qui vient de perdre le focus (si cela n'a pas déjà été fait).
        // Lorsqu'on perd le focus, on veut obtenir un filtre sans éditbox
        public void OnFilterHeaderLostFocus()
        {
            try
            {
                // Does nothing when no filter has focus, so repeated focus-loss notifications are
                // harmless.
                if (m_ParentGrid.FocusedFilter != null)
                {
                    FilterHeader _SelectedFilter = m_ParentGrid.FocusedFilter;
                    // Leaves edit mode before focus is cleared, so the caret timer stops while the
                    // header is still the focused one.
                    _SelectedFilter.LeaveEditMode();

                    m_ParentGrid.SetFocusedFilter(null);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
