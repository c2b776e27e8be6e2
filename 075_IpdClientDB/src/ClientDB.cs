/*
 * A control that pairs a database tree with a clip grid. Its constructor gives the tree's
 * controller the grid and the grid's quick search, then subscribes to the tree's OnSelected event,
 * which loads the chosen plugin, data and node type into the grid. Two flags drive the
 * remote-panel browse mode. m_BrowseActivated toggles the mode on and off, and m_BrowseInTree
 * decides whether next, previous and apply act on the tree or on the grid. The IChildForm members
 * mostly forward to the grid, and some forward to the tree as well.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections;
using System.Windows.Forms;

using RenlaNix;
using IpdDataObject;
using IpdDataGridControl;
using IpdInterfaces;
using LanlaVo;
using PlayerControler;

namespace IpdClientDB
{
    /// <summary>
    /// Database explorer window: the database tree on the left and the clip grid on the right; a
    /// node chosen in the tree filters the grid. Embedded in the timeline screen, where the grid
    /// can follow the timeline or player time code. The remote-panel browse mode moves the
    /// selection in the tree or in the grid.
    /// </summary>
    public class ClientDB : UserControl, IChildForm
    {
        /// <summary>
        /// Log type passed with each exception this control logs.
        /// </summary>
        private int m_LogType = 62;
        private ClientDBType m_ClientDBType;
        private IpdGridTreeView m_Tree;
        private IpdGridView m_Grid;
        private SplitContainer m_Split;
        private TleDataClasses.ITimeLineController m_TimeLineController;
        private bool m_IsActivated;
        private bool m_BrowseActivated;
        private bool m_BrowseInTree = true;

        public ClientDB(ClientDBType _ClientDBType)
        {
            m_ClientDBType = _ClientDBType;
            // With Panel1 fixed, the tree keeps its width when the control is resized, and the
            // grid takes up the change.
            m_Split = new SplitContainer { Width = 1000, SplitterDistance = 200, FixedPanel = FixedPanel.Panel1, Dock = DockStyle.Fill };
            m_Tree = new IpdGridTreeView(_ClientDBType, new System.ComponentModel.Container()) { Dock = DockStyle.Fill };
            m_Grid = new IpdGridView { Dock = DockStyle.Fill, ClientDBType = _ClientDBType };
            // The controller is wired to the grid before any selection event can reach it.
            m_Tree.Controller.GridView = m_Grid;
            m_Tree.Controller.QuickSearch = m_Grid.QuickSearch;
            m_Tree.InitColor();
            m_Split.Panel1.Controls.Add(m_Tree);
            m_Split.Panel2.Controls.Add(m_Grid);
            Controls.Add(m_Split);
            m_Tree.OnSelected += new IpdGridTreeView.IpdGridTreeViewSelectedEventHandler(m_Tree_OnSelected);
        }

        private void m_Tree_OnSelected(CIPRemoteConstants.PluginGridType _Plugin, Hashtable _Data, CIPRemoteConstants.ClientDBTreeNodeType _NodeType)
        {
            // A failure while loading the selection is logged and not rethrown, so the exception
            // does not reach the tree's event.
            try
            {
                m_Grid.SelectPlugin(_Plugin, _Data, _NodeType);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handlers are attached directly to the inner grid's data grid; this control only passes
        /// add and remove through.
        /// </summary>
        public event IpdDataGridViewRowClickEventHandler RowDoubleClick
        {
            add { m_Grid.IpdGrid.RowDoubleClick += value; }
            remove { m_Grid.IpdGrid.RowDoubleClick -= value; }
        }

        /// <summary>Which time code (timeline or player) the grid follows, if any.</summary>
        public ClientDBTimelineMode CurrentTimelineMode { get; set; }

        /// <summary>Filters the grid on the elements that hold this time code.</summary>
        public void FilterInTimeCode(TimeCode _TC)
        {
            // The time code is given to both the grid and its quick search.
            m_Grid.CurrentTimeCodeFilter = _TC;
            m_Grid.QuickSearch.CurrentFilterTC = _TC;
        }

        public void SetITimeLineController(TleDataClasses.ITimeLineController _Controller)
        {
            m_TimeLineController = _Controller;
        }

        public void LinkToExistingPlayerControler(CPlayerControler _PlayerControler)
        {
            m_Grid.LinkToExistingPlayerControler(_PlayerControler);
        }

        public bool CurrentPluginIsTimeline()
        {
            return m_Grid.CurrentRealPlugin == CIPRemoteConstants.PluginGridType.TIMELINE;
        }

        #region remote panel browse
        public void ActivateView()
        {
            m_Grid.ActivateViewPlayer();
        }

        public bool SC_CLDB_IS_BROWSE_ACTIVATED()
        {
            return m_BrowseActivated;
        }

        /// <summary>Switches browse mode; when it starts with _GotoNode the tree gets the focus.</summary>
        public void SC_CLDB_DE_ACTIVATE_BROWSE_GOTO_NODE(bool _GotoNode)
        {
            // The same call switches browse mode on and off. _GotoNode matters only when switching
            // on, and switching off leaves m_BrowseInTree as it was.
            m_BrowseActivated = !m_BrowseActivated;
            if (m_BrowseActivated && _GotoNode)
            {
                m_BrowseInTree = true;
                m_Tree.Focus();
            }
        }

        public bool IsSelectionModeTreeOrFilter()
        {
            return m_BrowseInTree;
        }

        public void BrowseNextElem(int _Step)
        {
            // The step is passed as it is, to the tree or to the grid as BrowseToClip's count.
            if (m_BrowseInTree) m_Tree.SelectNextItems(_Step);
            else m_Grid.BrowseToClip(true, _Step);
        }

        public void BrowsePrevElem(int _Step)
        {
            if (m_BrowseInTree) m_Tree.SelectPrevItems(_Step);
            else m_Grid.BrowseToClip(false, _Step);
        }

        public void SelectNextCtrl()
        {
            // There are only two targets, so stepping to the next one is also stepping back, which
            // is why SelectPrevCtrl calls this method.
            m_BrowseInTree = !m_BrowseInTree;
            if (m_BrowseInTree) m_Tree.Focus(); else m_Grid.PutFocusOnGrid();
        }

        public void SelectPrevCtrl()
        {
            SelectNextCtrl();
        }

        public void AppplySelection(bool _IsClearActif)
        {
            // Clearing takes precedence. In grid mode without clearing, nothing is applied.
            if (_IsClearActif) m_Grid.ClearAllFilters();
            else if (m_BrowseInTree) m_Tree.AppplySelection();
        }
        #endregion

        #region IChildForm
        public CPlayerControler PlayerControler { get { return m_Grid.PlayerControler; } }
        public bool IsActivated { get { return m_IsActivated; } }
        public void AutoConnect() { m_Grid.AutoConnect(); }
        /// <summary>
        /// The flag is set before the grid is activated, and it is reset before the grid is
        /// deactivated.
        /// </summary>
        public void Activate() { m_IsActivated = true; m_Grid.Activate(); }
        public void DeActivate() { m_IsActivated = false; m_Grid.DeActivate(); }
        public void Leave(Control _newFocus) { m_Grid.Leave(_newFocus); }
        /// <summary>
        /// Only the grid is closed and only the tree is disposed; the control itself is not
        /// disposed here.
        /// </summary>
        public void Close() { m_Grid.Close(); m_Tree.Dispose(); }
        public void DoShortcut(Shortcut.CShortcutList.CONST _ShortcutListCommand) { m_Grid.DoShortcut(_ShortcutListCommand); }
        public void ChangeColors() { m_Tree.InitColor(); m_Grid.ChangeColors(); }
        public void ChangeLanguage() { m_Tree.ChangeLanguage(); m_Grid.ChangeLanguage(); }
        public void Sleep() { m_Tree.Sleep(); m_Grid.Sleep(); }
        /// <summary>
        /// The tree wakes up with false, while the grid's WakeUp takes no argument.
        /// </summary>
        public void WakeUp() { m_Tree.Wakeup(false); m_Grid.WakeUp(); }
        public void InitLayout(LayOutForm _layOutForm) { m_Grid.InitLayout(_layOutForm); }
        public LayOutForm GetLayout() { return m_Grid.GetLayout(); }
        public void SettingsUpdated() { m_Tree.SettingsUpdated(); m_Grid.SettingsUpdated(); }
        #endregion
    }
}
