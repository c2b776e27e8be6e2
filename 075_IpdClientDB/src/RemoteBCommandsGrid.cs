/*
 * Maps remote-control browse and selection commands onto a ClientDB view, bringing the view
 * forward and switching its browse mode on when a command needs it. Each override reports back to
 * the RemoteBCommand caller with a bool. Exceptions are swallowed, so a failed command returns the
 * value computed so far. Calls that change the view go through StaticMatrixFunction helpers rather
 * than directly: the step methods use DoInvoke, while Browse_Pressed and the selection commands
 * use DoBeginInvoke.
 */
using System;
using RenlaNix;
using IpdDataGridControl;
using PlayerControler;

namespace IpdClientDB
{
    public class RemoteBCommandsGrid : RemoteBInterface.RemoteBCommand
    {
        private IpdGridView m_Grid;
        private ClientDB m_ClientDB;
        /// <summary>
        /// ClientDB is used without a null check in every override; a null reference there is
        /// caught, and the command returns its default value.
        /// </summary>
        public RemoteBCommandsGrid(PlayerControler.CPlayerControler _PlayerControler, IpdGridView _Grid, ClientDB _clientDB)
            : base(_PlayerControler)
        {
            m_Grid = _Grid;
            m_ClientDB = _clientDB;
        }

        public override bool Browse_Pressed(bool _CurrentBrowsingModeActif)
        {
            // Default when ActivateView or the state query throws: browsing is reported as off.
            bool l_Result = false;
            try
            {
                m_ClientDB.ActivateView();
                l_Result = m_ClientDB.SC_CLDB_IS_BROWSE_ACTIVATED();
                if (m_ClientDB.CurrentPluginIsTimeline())
                {
                    // On a timeline browse is only left (GotoNode false), never toggled on, and
                    // the toggle below is not reached.
                    if (_CurrentBrowsingModeActif)
                    {
                        if (l_Result)
                            StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDoWithBool(m_ClientDB.SC_CLDB_DE_ACTIVATE_BROWSE_GOTO_NODE), new object[1] { false });
                        return false;
                    }
                    else
                        return _CurrentBrowsingModeActif;
                }
                // When the view's browse state differs from the caller's, the returned value
                // becomes the caller's state and the toggle call is queued with true; for example,
                // caller true and view false returns true. When they already match, the view's
                // state is returned and nothing is queued.
                if (l_Result != _CurrentBrowsingModeActif)
                {
                    l_Result = !l_Result;
                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDoWithBool(m_ClientDB.SC_CLDB_DE_ACTIVATE_BROWSE_GOTO_NODE),
                        new object[1] { true });
                }
            }
            catch (Exception)
            {

            }
            return l_Result;
        }

        public override bool Browse_NextClip(int _step)
        {
            try
            {
                m_ClientDB.ActivateView();
                // Browse is switched on first, except on a timeline, so the step below acts in
                // browse mode; the step itself runs either way.
                if (!m_ClientDB.SC_CLDB_IS_BROWSE_ACTIVATED() && !m_ClientDB.CurrentPluginIsTimeline())
                {
                    StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDoWithBool(m_ClientDB.SC_CLDB_DE_ACTIVATE_BROWSE_GOTO_NODE),
                        new object[1] { true });
                }
                StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDoWithInt(m_ClientDB.BrowseNextElem), new object[1] { _step });
            }
            catch (Exception)
            {

            }
            // Reported as handled even if the step threw.
            return true;
        }
        public override bool Browse_PrevClip(int _step)
        {
            try
            {
                m_ClientDB.ActivateView();
                if (!m_ClientDB.SC_CLDB_IS_BROWSE_ACTIVATED() && !m_ClientDB.CurrentPluginIsTimeline())
                {
                    StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDoWithBool(m_ClientDB.SC_CLDB_DE_ACTIVATE_BROWSE_GOTO_NODE),
                        new object[1] { true });
                }
                StaticMatrixFunction.DoInvoke(new CCShowDelegate.DelegateDoWithInt(m_ClientDB.BrowsePrevElem), new object[1] { _step });
            }
            catch (Exception)
            {

            }
            return true;
        }
        public override bool SelectNextCtrl()
        {
            try
            {
                // Selection moves only while browse is active; otherwise false tells the caller
                // the command was not handled.
                if (m_ClientDB.SC_CLDB_IS_BROWSE_ACTIVATED())
                {
                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_ClientDB.SelectNextCtrl), new object[0]);
                    return true;
                }
            }
            catch (Exception)
            {

            }
            return false;
        }
        public override bool SelectPrevCtrl()
        {
            try
            {
                if (m_ClientDB.SC_CLDB_IS_BROWSE_ACTIVATED())
                {
                    StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDo(m_ClientDB.SelectPrevCtrl), new object[0]);
                    return true;
                }
            }
            catch (Exception)
            {

            }
            return false;
        }
        public override bool SelectCurrentItem_Pressed(bool _IsClearActif)
        {
            try
            {
                if (m_ClientDB.SC_CLDB_IS_BROWSE_ACTIVATED())
                {
                    // Applying is allowed in tree or filter selection mode, or whenever the clear
                    // flag is set; the flag is passed on to AppplySelection.
                    if (m_ClientDB.IsSelectionModeTreeOrFilter() || (_IsClearActif))
                    {

                        StaticMatrixFunction.DoBeginInvoke(new CCShowDelegate.DelegateDoWithBool(m_ClientDB.AppplySelection), new object[1] { _IsClearActif });
                        return true;
                    }
                }
            }
            catch (Exception)
            {

            }
            return false;
        }
    }
}
