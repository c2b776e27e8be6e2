/*
 * Small modal dialogs for the server window: pick a database from a list, clean a database through
 * the restore dialog, enter a workgroup name, and trim the hosts file entries of a workgroup. Each
 * dialog docks its content and then adds the shared panel from OkCancel.Panel, whose buttons set
 * the dialog result. The choice is read back through each form's property: SelectedIndex,
 * WorkGroupName or HostFileEntries.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using RemoteProtocol;

namespace Remote_Installer
{
    /// <summary>The workgroup's machines use several databases: the user picks the one to configure.</summary>
    public class frmChooseDatabase : Form
    {
        private readonly ListBox lstDataBases = new ListBox { Dock = DockStyle.Fill };

        public frmChooseDatabase(ArrayList _DataBases)
        {
            Text = "Choose the database";
            Size = new Size(360, 240);
            // Items are added in the order given, so a list index equals the index in _DataBases.
            // Any element that is not a DataBase makes the cast throw.
            foreach (DataBase oDataBase in _DataBases)
                lstDataBases.Items.Add(oDataBase.Server + " - " + oDataBase.DataBaseName);
            // With an empty list nothing is selected and SelectedIndex stays -1.
            if (lstDataBases.Items.Count > 0)
                lstDataBases.SelectedIndex = 0;
            // Setting DialogResult on a modal form closes it, so a double-click acts like OK.
            lstDataBases.DoubleClick += delegate { DialogResult = DialogResult.OK; };
            Controls.Add(lstDataBases);
            // The Fill list is added before the bottom panel, so the panel docks first and the
            // list takes the space left.
            Controls.Add(OkCancel.Panel(this));
        }

        /// <summary>Index, in the list given, of the database chosen.</summary>
        public int SelectedIndex { get { return lstDataBases.SelectedIndex; } }
    }

    /// <summary>Cleans the workgroup's database by restoring a clean backup of it over it (frmRestoreDB).</summary>
    public class frmCleanDB : frmRestoreDB
    {
        public frmCleanDB()
        {
            Text = "Clean database";
        }
    }

    /// <summary>Asks the new name of a workgroup.</summary>
    public class frmChooseWorkGroupName : Form
    {
        private readonly TextBox txtWorkGroupName = new TextBox { Dock = DockStyle.Top };

        public frmChooseWorkGroupName()
        {
            Text = "Workgroup name";
            Size = new Size(300, 110);
            StartPosition = FormStartPosition.Manual;
            Controls.Add(txtWorkGroupName);
            Controls.Add(OkCancel.Panel(this));
        }

        public string WorkGroupName
        {
            // Surrounding spaces are dropped, e.g. "  Studio " gives "Studio", and blanks only
            // give an empty string.
            get { return txtWorkGroupName.Text.Trim(); }
            set { txtWorkGroupName.Text = value; }
        }
    }

    /// <summary>Shows the hosts file entries that will be written on the machines of a workgroup; the user may remove some.</summary>
    public class frmConfigureHostFile : Form
    {
        private readonly ListBox lstEntries = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
        private readonly HostFileEntryList m_HostFileEntries;

        public frmConfigureHostFile(frmServer _Server, string _WorkGroup, DataBase _DataBase, HostFileEntryList _HostFileEntries)
        {
            // The list is kept by reference, so removals change the very list passed in, whatever
            // button closes the dialog.
            m_HostFileEntries = _HostFileEntries;
            Text = "Hosts file of workgroup " + _WorkGroup;
            Size = new Size(400, 320);
            foreach (HostFileEntry oEntry in _HostFileEntries)
                lstEntries.Items.Add(oEntry);
            Button bRemove = new Button { Text = "Remove", Dock = DockStyle.Bottom };
            bRemove.Click += delegate
            {
                // The selection is copied first because removing items changes SelectedItems while
                // it would be enumerated.
                foreach (HostFileEntry oEntry in new ArrayList(lstEntries.SelectedItems))
                {
                    lstEntries.Items.Remove(oEntry);
                    m_HostFileEntries.Remove(oEntry);
                }
            };
            Controls.Add(lstEntries);
            Controls.Add(bRemove);
            Controls.Add(OkCancel.Panel(this));
        }

        public HostFileEntryList HostFileEntries { get { return m_HostFileEntries; } }
    }

    /// <summary>The OK and Cancel buttons of the dialogs above.</summary>
    internal static class OkCancel
    {
        public static Panel Panel(Form _Form)
        {
            Panel pButtons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            Button bOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button bCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            pButtons.Controls.Add(bOk);
            pButtons.Controls.Add(bCancel);
            // Enter then presses OK and Escape presses Cancel.
            _Form.AcceptButton = bOk;
            _Form.CancelButton = bCancel;
            return pButtons;
        }
    }
}
