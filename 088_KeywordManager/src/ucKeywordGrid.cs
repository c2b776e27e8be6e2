/*
 * Hosts a tab control of keyword grid pages and keeps their selection state in a single
 * KeywordGrid model. LinkToKeywordGrid stores any pending tokens and queues DoOpenKeywordGrid,
 * which resets the model and loads it by ID. DoOpenKeywordGridCallBack then posts
 * I_DoOpenKeywordGridCallBack through DoBeginInvoke to rebuild the tabs. The rebuild puts one
 * KeywordGridPanel on each page, applies pending keyword tokens as selections, sets
 * IsKeywordGridLoaded and calls PerformListLoaded. After that, AddKeyword, RemoveKeyword and Clear
 * change IsSelected on matching cells across all tabs and repaint the selected page; the panels
 * read this state back through KeywordGrid and tabControlKG.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace KeywordManager
{
    public class ucKeywordGrid : KeywordDataBase
    {
        private int m_LogType = 121;

        /// <summary>
        /// A single model instance is reused for every load, and Reset clears it in place, so the
        /// panels, which reach it through this control, always see the current data.
        /// </summary>
        private IpdDataObject.KeywordGrid m_KeywordGrid = new IpdDataObject.KeywordGrid();
        /// <summary>
        /// Its Interupt flag is raised first in Dispose.
        /// </summary>
        private IpdDataObject.DataObjectBase.AbortObject m_AbortObject = new IpdDataObject.DataObjectBase.AbortObject();
        /// <summary>
        /// Read by the panels before painting; it is false from the start of a reload until the
        /// pages are rebuilt.
        /// </summary>
        private bool m_IsKeywordGridLoaded = false;
        /// <summary>
        /// Volatile because the queued load writes it and the posted callback reads it.
        /// </summary>
        private volatile bool m_LoadFailed = false;

        /// <summary>
        /// Tokens passed to LinkToKeywordGrid, kept until the load callback turns them into
        /// selections and clears them; a second link before that callback replaces them.
        /// </summary>
        private List<LanlaVo.Token> m_TemporaryToken;

        #region Constructors
        public ucKeywordGrid()
        {
            try
            {
                InitializeComponent();
                // Applies the shared system colors to the child controls, so it must run after
                // InitializeComponent has created them.
                RenlaNix.TorvoLinSystemColors.TorvoLinSystemColor.ControlsInit(this.Controls);
            }

            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Destructor & Disose
        protected override void Dispose(bool disposing)
        {
            // D'abord arrêter l'éventuel thread de tirage.
            m_AbortObject.Interupt = true;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties
        public bool IsKeywordGridLoaded
        {
            get { return m_IsKeywordGridLoaded; }
        }


        public IpdDataObject.KeywordGrid KeywordGrid
        {
            get { return m_KeywordGrid; }
        }


        /// <summary>
        /// Returns the same instance as KeywordGrid.
        /// </summary>
        public IpdDataObject.KeywordGrid CurrentKeywordGrid
        {
            get { return m_KeywordGrid; }
        }
        #endregion

        #region Public methods (from KeywordDataBase)
        public void LinkToKeywordGrid(int _ID)
        {
            // Passes no tokens, so nothing is selected by this control after the load.
            LinkToKeywordGrid(_ID, null);
        }


        public void LinkToKeywordGrid(int _ID, List<LanlaVo.Token> _Tokens)
        {
            try
            {
                // Stored before queuing so the callback finds the tokens; the ID itself is
                // captured by the lambda.
                m_TemporaryToken = _Tokens;
                CommandQueuing.CommandQueue.GlobalInstance.Enqueue(new CommandQueuing.Command("LinkToKeywordGrid", m_LogType,
                                                                                               new CommandQueuing.Command.VoidDelegate(() => DoOpenKeywordGrid(_ID)),
                                                                                              new CommandQueuing.Command.CallbackDelegate(DoOpenKeywordGridCallBack)));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoOpenKeywordGrid(int _ID)
        {
            try
            {
                // Both flags are cleared before the model is reset, so the panels stop painting
                // grid data while it changes.
                m_IsKeywordGridLoaded = false;
                m_LoadFailed = false;
                m_KeywordGrid.Reset(true);
                m_KeywordGrid.ID.Value = _ID;
                // LoadFromDBEx returning false marks the load as failed; an exception does the
                // same in the catch block.
                m_LoadFailed = !m_KeywordGrid.LoadFromDBEx(true);
            }
            catch (Exception ex)
            {
                m_LoadFailed = true;
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoOpenKeywordGridCallBack(CommandQueuing.Command _Command)
        {
            try
            {
                // The callback only posts the work on the controls; the empty array means the
                // delegate takes no arguments.
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(I_DoOpenKeywordGridCallBack), new object[0]);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void I_DoOpenKeywordGridCallBack()
        {
            try
            {
                // On a failed load the old pages are kept, but the loaded flag is already false,
                // so their panels paint only the background; pending tokens are also kept.
                if (m_LoadFailed)
                    return;
                // Pages are copied out before Clear so that, once removed, they can still be
                // disposed together with their panels.
                List<TabPage> oldTabs = new List<TabPage>();
                foreach (TabPage oldTab in tabControlKG.TabPages)
                    oldTabs.Add(oldTab);
                tabControlKG.TabPages.Clear();
                foreach (TabPage oldTab in oldTabs)
                    oldTab.Dispose();
                // NumberOfTabs sets the page count. A page without a matching KeywordGridTabs
                // entry is captioned with the localized page text plus a 1-based number; for
                // example, the third page of a grid with two named tabs gets that text and 3.
                for (int curIdx = 0; curIdx < m_KeywordGrid.NumberOfTabs; curIdx++)
                {
                    string tabText = "";
                    if( curIdx < ( m_KeywordGrid.KeywordGridTabs as List<IpdDataObject.KeywordGridTab> ).Count )
                        tabText = ( m_KeywordGrid.KeywordGridTabs as List<IpdDataObject.KeywordGridTab> )[ curIdx ].Name.Value;
                    else
                        tabText = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWGRID_PAGE") + " " + (curIdx + 1);

                    TabPage newTab = new TabPage(tabText);
                    KeywordGridPanel kwgPanel = new KeywordGridPanel(this);
                    newTab.Controls.Add(kwgPanel);
                    tabControlKG.TabPages.Add(newTab);
                }
                if (m_TemporaryToken != null)
                {
                    for (int i = 0; i < m_TemporaryToken.Count; i++)
                    {
                        // Only keyword tokens are applied: each Value is cast to a keyword ID and
                        // selected through AddKeyword, which raises no notifications.
                        if (m_TemporaryToken[i].Type == LanlaVo.DetectFormatType.Keyword)
                        {
                            AddKeyword((int)m_TemporaryToken[i].Value);
                        }
                    }
                    // Cleared so the tokens are applied only once.
                    m_TemporaryToken = null;
                }
                // Set only after every page and panel exists, and before the loaded notification
                // goes out to listeners.
                m_IsKeywordGridLoaded = true;
                PerformListLoaded();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Selects every cell on every tab whose KWID equals the ID, so a keyword placed in several
        /// cells is selected in each of them. Unlike a click on the panel, this raises no added
        /// notification.
        /// </summary>
        public override void AddKeyword(int _KeywordID)
        {
            try
            {
                for (int tabIdx = 0; tabIdx < (m_KeywordGrid.KeywordGridTabs as List<IpdDataObject.KeywordGridTab>).Count; tabIdx++)
                {
                    IpdDataObject.KeywordGridElem[,] kwGridElems = (m_KeywordGrid.KeywordGridTabs as List<IpdDataObject.KeywordGridTab>)[tabIdx].Grid;

                    // GetUpperBound gives the last index, not a count, which is why the loops are
                    // inclusive; a 4×3 grid yields 3 and 2.
                    int numRows = kwGridElems.GetUpperBound(0);
                    int numCols = kwGridElems.GetUpperBound(1);
                    for (int rowIdx = kwGridElems.GetLowerBound(0); rowIdx <= numRows; rowIdx++)
                    {
                        for (int colIdx = kwGridElems.GetLowerBound(1); colIdx <= numCols; colIdx++)
                        {
                            IpdDataObject.KeywordGridElem keywordGridElem = kwGridElems[rowIdx, colIdx];
                            if (keywordGridElem.KWID.Value == _KeywordID)
                            {
                                if (!keywordGridElem.IsSelected.Value)
                                {
                                    keywordGridElem.IsSelected.Value = true;
                                }
                            }
                        }
                    }
                }
                // Invalidate(true) repaints the selected page together with its child panel.
                tabControlKG.SelectedTab.Invalidate(true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Mirror of AddKeyword: deselects every matching cell on all tabs, again without
        /// notifications.
        /// </summary>
        public override void RemoveKeyword(int _KeywordID)
        {
            try
            {
                for (int tabIdx = 0; tabIdx < (m_KeywordGrid.KeywordGridTabs as List<IpdDataObject.KeywordGridTab>).Count; tabIdx++)
                {
                    IpdDataObject.KeywordGridElem[,] kwGridElems = (m_KeywordGrid.KeywordGridTabs as List<IpdDataObject.KeywordGridTab>)[tabIdx].Grid;

                    int numRows = kwGridElems.GetUpperBound(0);
                    int numCols = kwGridElems.GetUpperBound(1);
                    for (int rowIdx = kwGridElems.GetLowerBound(0); rowIdx <= numRows; rowIdx++)
                    {
                        for (int colIdx = kwGridElems.GetLowerBound(1); colIdx <= numCols; colIdx++)
                        {
                            IpdDataObject.KeywordGridElem keywordGridElem = kwGridElems[rowIdx, colIdx];
                            if (keywordGridElem.KWID.Value == _KeywordID)
                            {
                                if (keywordGridElem.IsSelected.Value)
                                {
                                    keywordGridElem.IsSelected.Value = false;
                                }
                            }
                        }
                    }
                }
                tabControlKG.SelectedTab.Invalidate(true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Tree-based input has no effect on this grid; this override and the two below do nothing.
        /// </summary>
        public override void AddKeyword(IpdDataObject.KeywordTreeElem _TreeNode)
        {
        }

        public override void AddKeywordTreeNode(int _TreeNodeID)
        {
        }

        public override void RemoveKeywordTreeNode(int _TreeNodeID)
        {
        }

        /// <summary>
        /// Deselects every selected cell on all tabs and raises PerformKeywordRemoved for each one,
        /// so a keyword selected in two cells is reported twice.
        /// </summary>
        public override void Clear()
        {
            try
            {
                for (int tabIdx = 0; tabIdx < (m_KeywordGrid.KeywordGridTabs as List<IpdDataObject.KeywordGridTab>).Count; tabIdx++)
                {
                    IpdDataObject.KeywordGridElem[,] kwGridElems = (m_KeywordGrid.KeywordGridTabs as List<IpdDataObject.KeywordGridTab>)[tabIdx].Grid;

                    int numRows = kwGridElems.GetUpperBound(0);
                    int numCols = kwGridElems.GetUpperBound(1);
                    for (int rowIdx = kwGridElems.GetLowerBound(0); rowIdx <= numRows; rowIdx++)
                    {
                        for (int colIdx = kwGridElems.GetLowerBound(1); colIdx <= numCols; colIdx++)
                        {
                            IpdDataObject.KeywordGridElem keywordGridElem = kwGridElems[rowIdx, colIdx];
                            if (keywordGridElem.IsSelected.Value)
                            {
                                keywordGridElem.IsSelected.Value = false;
                                PerformKeywordRemoved(keywordGridElem.Keyword.Value);                                
                            }
                        }
                    }
                }
                tabControlKG.SelectedTab.Invalidate(true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Internal so KeywordGridPanel can read the selected page and index when painting and
        /// hit-testing.
        /// </summary>
        internal System.Windows.Forms.TabControl tabControlKG;

        /// <summary>
        /// Designer layout: a single tab control docked to fill this control; pages are added only
        /// when a grid finishes loading.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlKG = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabControlKG
            // 
            this.tabControlKG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlKG.Location = new System.Drawing.Point(0, 0);
            this.tabControlKG.Name = "tabControlKG";
            this.tabControlKG.SelectedIndex = 0;
            this.tabControlKG.Size = new System.Drawing.Size(334, 253);
            this.tabControlKG.TabIndex = 0;
            // 
            // ucKeywordGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlKG);
            this.Name = "ucKeywordGrid";
            this.Size = new System.Drawing.Size(334, 253);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
