/*
 * Lists "Default", the targets and, unless _targetsOnly, the nearline directories read from the
 * database, and preselects the entry matching the source item's current TargetID or NearlineID. OK
 * publishes the chosen ID and type through SelectedId and SelectedType. When saving as default, it
 * also updates the SourceItem row and copies the new values onto the in-memory source item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;
using static RenlaNix.CIPRemoteConstants;
using CLog = Log.CLog;

namespace IngestController
{
    /// <summary>
    /// Picks where the stream of a recorder channel goes: a target, a nearline directory, or
    /// "Default" (SelectedId -1). With _saveAsDefault the choice is also written on the source
    /// item in the database as its default stream target.
    /// </summary>
    public class FrmStreamTarget : IpdForm
    {
        /// <summary>
        /// One list entry; ToString returns Name so the ListBox displays it, and ID with Type tells
        /// a target from a directory that share a number.
        /// </summary>
        private class Choice
        {
            public int ID;
            public DefaultTargetType Type;
            public string Name;
            public override string ToString() { return Name; }
        }

        private int m_LogType = 17;
        private readonly bool m_SaveAsDefault;
        private readonly SourceCtrlSourceItem m_SourceItem;
        private ListBox lstTargets = new ListBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();
        /// <summary>
        /// Stays -1 with type Target when the dialog is cancelled or OK never takes effect, so
        /// callers read such a result as "Default".
        /// </summary>
        private int m_SelectedId = -1;
        private DefaultTargetType m_SelectedType = DefaultTargetType.Target;

        /// <param name="_saveAsDefault">write the choice on the source item in the database</param>
        /// <param name="_targetsOnly">offer the targets only, no nearline directory</param>
        /// <param name="_sourceItem">the recorder channel; its current target is preselected</param>
        public FrmStreamTarget(bool _saveAsDefault, bool _targetsOnly, SourceCtrlSourceItem _sourceItem)
        {
            m_SaveAsDefault = _saveAsDefault;
            m_SourceItem = _sourceItem;
            Text = "Stream target";
            ClientSize = new Size(320, 300);
            lstTargets.SetBounds(12, 12, 296, 236);
            btnOK.Text = "OK";
            btnOK.SetBounds(138, 260, 80, 26);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(228, 260, 80, 26);
            pnlControls.Controls.AddRange(new Control[] { lstTargets, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            try
            {
                // "Default" is always index 0 with ID -1, and SaveDefault turns -1 into NULL for
                // both columns.
                lstTargets.Items.Add(new Choice { ID = -1, Type = DefaultTargetType.Target, Name = "Default" });
                foreach (Target target in new Target().SelectFromDB<Target>())
                    lstTargets.Items.Add(new Choice { ID = target.ID.Value, Type = DefaultTargetType.Target, Name = target.Name.Value });
                if (!_targetsOnly)
                    foreach (IpdDataObject.Directory directory in new IpdDataObject.Directory().SelectFromDB<IpdDataObject.Directory>())
                        lstTargets.Items.Add(new Choice { ID = directory.ID.Value, Type = DefaultTargetType.Nearline, Name = directory.Name.Value });
                // Index 0 is selected first so "Default" remains when nothing matches. The loop
                // starts at 1 to skip it, and if several entries match, the last one wins.
                lstTargets.SelectedIndex = 0;
                for (int i = 1; _sourceItem != null && i < lstTargets.Items.Count; i++)
                {
                    Choice choice = (Choice)lstTargets.Items[i];
                    if ((choice.Type == DefaultTargetType.Target && !_sourceItem.TargetID.IsNull && _sourceItem.TargetID.Value == choice.ID)
                        || (choice.Type == DefaultTargetType.Nearline && !_sourceItem.NearlineID.IsNull && _sourceItem.NearlineID.Value == choice.ID))
                        lstTargets.SelectedIndex = i;
                }
            }
            catch (Exception e)
            {
                // A database failure is only logged. The entries added before it stay in the list
                // and the dialog still opens.
                CLog.Log.AddException(m_LogType, e);
            }
        }

        public int SelectedId { get { return m_SelectedId; } }

        public DefaultTargetType SelectedType { get { return m_SelectedType; } }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Choice choice = lstTargets.SelectedItem as Choice;
            // With no selection, OK does nothing and the dialog stays open.
            if (choice == null)
                return;
            m_SelectedId = choice.ID;
            m_SelectedType = choice.Type;
            if (m_SaveAsDefault && m_SourceItem != null)
                SaveDefault();
            // Set after SaveDefault, so a failed save (logged there) still closes the dialog with
            // OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>Writes the choice on the source item: a target clears the nearline and the other way round.</summary>
        private void SaveDefault()
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            try
            {
                // Example: nearline directory 5 gives targetID DBNull and directoryID 5, and
                // "Default" gives DBNull for both, so at most one column is non-null.
                object targetID = (m_SelectedId != -1 && m_SelectedType == DefaultTargetType.Target) ? (object)m_SelectedId : DBNull.Value;
                object directoryID = (m_SelectedId != -1 && m_SelectedType == DefaultTargetType.Nearline) ? (object)m_SelectedId : DBNull.Value;
                db = new CIpRemoteDb.CIpRemoteDb("FrmStreamTarget", m_LogType);
                int count;
                db.Update(out count, "UPDATE SourceItem SET TargetID = @1, DirectoryID = @2 WHERE ID = @3", targetID, directoryID, m_SourceItem.ID.Value);
                // A column is an int only when it holds the boxed m_SelectedId. The in-memory item
                // changes only after Update returned without throwing, so the next preselection
                // agrees with the row.
                if (targetID is int) m_SourceItem.TargetID.Value = m_SelectedId; else m_SourceItem.TargetID.SetToNull();
                if (directoryID is int) m_SourceItem.NearlineID.Value = m_SelectedId; else m_SourceItem.NearlineID.SetToNull();
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                // Runs in finally so the database object is released on failure as well.
                if (db != null)
                    db.Destroy();
            }
        }
    }
}
