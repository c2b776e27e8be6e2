using System;
using System.Collections.Generic;
using IpdDataObject;
using RenlaNix;

namespace Remote_Installer
{
    /// <summary>
    /// Edit state of a configuration object shown in the editor: what must be written back to the
    /// database when the configuration is saved.
    /// </summary>
    public abstract class ObjectStatusInfo
    {
        public enum ObjectStatus
        {
            Unmodified,
            Inserted,
            Modified,
            Deleted,
            Unchanged = Unmodified,
            Original = Unmodified
        }

        protected ObjectStatus m_Status = ObjectStatus.Unmodified;

        public ObjectStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
    }

    /// <summary>A group of VarIDs (table GroupVarID): its row ID and its name.</summary>
    public class GroupVarID
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public GroupVarID() : this(-1, string.Empty) { }

        public GroupVarID(int _id, string _name)
        {
            ID = _id;
            Name = _name;
        }
    }

    /// <summary>
    /// A CydaRia server being configured: its storage row and the source items (ports) it offers.
    /// </summary>
    public class CydaRiaElement
    {
        public Storage OCStorage { get; set; }
        public List<SourceItem> SourceItemList { get; set; }

        public CydaRiaElement()
        {
            OCStorage = new Storage();
            OCStorage.Type.Value = CIPRemoteConstants.StorageType.CydaRia;
            SourceItemList = new List<SourceItem>();
        }

        public CydaRiaElement(int _id, string _name, string _ipAddress, string _devType) : this()
        {
            OCStorage.ID.Value = _id;
            OCStorage.Name.Value = _name;
            OCStorage.IpAddress.Value = _ipAddress;
        }
    }
}

namespace Remote_Installer
{
    /// <summary>
    /// Editor of the hi-res / lo-res association of the recorders' source items: moving a source
    /// item into or out of an association raises SourceItemAdded / SourceItemRemoved.
    /// </summary>
    public class HiLoAssociation : System.Windows.Forms.UserControl
    {
        public class SourceItemEventArg : EventArgs
        {
            public SourceItemEventArg(object _sourceItem) { SourceItem = _sourceItem; }
            public object SourceItem { get; private set; }
        }

        public delegate void SourceItemEventHandler(object sender, SourceItemEventArg e);

        public event SourceItemEventHandler SourceItemAdded;
        public event SourceItemEventHandler SourceItemRemoved;

        private System.Windows.Forms.ListBox lstSources = new System.Windows.Forms.ListBox();

        public HiLoAssociation()
        {
            lstSources.Dock = System.Windows.Forms.DockStyle.Fill;
            Controls.Add(lstSources);
        }

        public bool ReadOnly { get; set; }
        public System.Collections.IList Sources { get; set; }

        /// <summary>Shows the source items again.</summary>
        public void RefreshList()
        {
            lstSources.Items.Clear();
            if (Sources != null)
                foreach (object source in Sources)
                    lstSources.Items.Add(source);
        }

        protected void OnSourceItemAdded(object _sourceItem)
        {
            if (SourceItemAdded != null) SourceItemAdded(this, new SourceItemEventArg(_sourceItem));
        }

        protected void OnSourceItemRemoved(object _sourceItem)
        {
            if (SourceItemRemoved != null) SourceItemRemoved(this, new SourceItemEventArg(_sourceItem));
        }
    }
}
