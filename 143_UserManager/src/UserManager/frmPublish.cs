/*
 * Shows a modal checklist of visibility groups, with one item per group in the order
 * GetGroupsOfVisibility returns them. m_Groups keeps that same order, so a list index maps
 * straight to a group. The constructor lays out the list and buttons, fills both collections, and
 * for a single element checks its published groups through the GroupIDs setter. GroupIDs then
 * reads and writes the checks by index through m_Groups. An exception during construction is
 * logged, and the form stays as far as it got.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UserManager
{
    /// <summary>
    /// The publish dialog of CUserManager.PublishWithSave/PublishWithoutSave: the groups of
    /// visibility of the user, checked for those the element is published to. OK closes it with
    /// GroupIDs holding the checked groups.
    /// </summary>
    public class frmPublish : LorviDor.IpdForm
    {
        private readonly CheckedListBox lbGroups = new CheckedListBox();
        /// <summary>
        /// Parallel to lbGroups.Items: item i of the list is m_Groups[i]. Changing only one of them
        /// breaks the index mapping GroupIDs relies on.
        /// </summary>
        private readonly List<CGroupOfVisibility> m_Groups = new List<CGroupOfVisibility>();
        private int m_LogType = 32;

        /// <summary>
        /// Wraps the one ID in a one-element array, so this form always goes through the
        /// published-groups lookup.
        /// </summary>
        public frmPublish(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Elements _Element, int _ElementID)
            : this(_IpRemoteDb, _Element, new int[] { _ElementID })
        {
        }

        /// <summary>With one element the groups it is published to come checked; with several, none.</summary>
        public frmPublish(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, Elements _Element, int[] _ElementsIDs)
        {
            try
            {
                Text = _Element.ToString();
                ClientSize = new Size(300, 320);
                StartPosition = FormStartPosition.CenterParent;
                ShowInTaskbar = false;
                lbGroups.SetBounds(10, 10, 275, 240);
                lbGroups.CheckOnClick = true;
                // Each button's DialogResult closes the modal dialog with that result without a
                // click handler. AcceptButton and CancelButton below bind Enter and Escape to
                // them.
                Button bOk = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString("USERMANAGER_BTNOK"), Location = new Point(110, 260), Size = new Size(85, 24), DialogResult = DialogResult.OK };
                Button bCancel = new Button { Text = JallaDex.JallaDex.RsxMgr.GetString("USERMANAGER_BTNCANCEL"), Location = new Point(200, 260), Size = new Size(85, 24), DialogResult = DialogResult.Cancel };
                pnlControls.Controls.AddRange(new Control[] { lbGroups, bOk, bCancel });
                AcceptButton = bOk;
                CancelButton = bCancel;
                m_Groups.AddRange(CUserManager.UserManager.GetGroupsOfVisibility());
                foreach (CGroupOfVisibility group in m_Groups)
                    lbGroups.Items.Add(group.Name);
                // A null array or several IDs skip the lookup, leaving every group unchecked.
                if (_ElementsIDs != null && _ElementsIDs.Length == 1)
                    GroupIDs = CUserManager.UserManager.GetPublishedGroupIDs(_Element, _ElementsIDs[0]);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>The checked groups; setting it checks those groups.</summary>
        public int[] GroupIDs
        {
            get
            {
                List<int> ids = new List<int>();
                // CheckedIndices come in ascending index order, so IDs follow the group list, not
                // the order of checking. Example: groups A(7), B(3), C(9) with C then B checked
                // gives {3, 9}.
                foreach (int index in lbGroups.CheckedIndices)
                    ids.Add(m_Groups[index].ID);
                return ids.ToArray();
            }
            set
            {
                // Checks each group whose ID is in value and unchecks every other one. A null
                // value unchecks all, and IDs that match no group are ignored.
                for (int i = 0; i < m_Groups.Count; i++)
                    lbGroups.SetItemChecked(i, value != null && Array.IndexOf(value, m_Groups[i].ID) >= 0);
            }
        }
    }
}
