/*
 * Holds one bin's rules: a path, a validity window, filter strings for clips, playlists and
 * timelines, the chosen send-to targets and nearline directories, and protect and default-archive
 * flags. Property setters raise PropertyChanged only on a real change, and each filter setter also
 * raises its derived Is… flag. SetPostProcessAsset and SetPostProcessPlaylist parse an XML string
 * whose SendTo items carry "Type#ID" tags. They resolve each ID against the XFile target list or
 * the network client's directories and append the matches to the collections. GetPostProcessAsset
 * and GetPostProcessPlaylist write the same shape back, using ConvertFromXFileBackupType to build
 * each tag prefix. The parse, build and conversion methods log exceptions and return instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

#region MAIN REGION
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class BinRulesInfo : LogicActionBase, ICtrlBinRulesInfo
    {

        #region Prorperties

        private string m_BinRulesPath;
        /// <summary>
        /// Like the other notifying setters in this class, this one assigns and raises
        /// PropertyChanged only when the new value differs, so assigning the same value again
        /// notifies nothing.
        /// </summary>
        public string BinRulesPath
        {
            get
            {
                return m_BinRulesPath;
            }
            set
            {
                if (m_BinRulesPath != value)
                {
                    m_BinRulesPath = value;
                    OnPropertyChanged("BinRulesPath");
                }
            }
        }

        private DateTime m_ValidityTo;
        /// <summary>
        /// Initialize gives both validity bounds the same starting date; no setter checks that
        /// ValidityFrom stays before ValidityTo.
        /// </summary>
        public DateTime ValidityTo
        {
            get
            {
                return m_ValidityTo;
            }
            set
            {
                if (m_ValidityTo != value)
                {
                    m_ValidityTo = value;
                    OnPropertyChanged("ValidityTo");
                }
            }
        }

        private DateTime m_ValidityFrom;
        public DateTime ValidityFrom
        {
            get
            {
                return m_ValidityFrom;
            }
            set
            {
                if (m_ValidityFrom != value)
                {
                    m_ValidityFrom = value;
                    OnPropertyChanged("ValidityFrom");
                }
            }
        }

        private string m_FilterRulesClips;
        /// <summary>
        /// This is the clip filter; the playlist and timeline filters below follow the same
        /// pattern.
        /// </summary>
        public string FilterRulesClips
        {
            get
            {
                return m_FilterRulesClips;
            }
            set
            {
                if (m_FilterRulesClips != value)
                {
                    m_FilterRulesClips = value;
                    OnPropertyChanged("FilterRulesClips");
                    // IsFilterRulesClips has no setter and no field of its own, so this second
                    // notification is the only way listeners learn that it may have changed.
                    OnPropertyChanged("IsFilterRulesClips");
                }
            }
        }

        public Boolean IsFilterRulesClips
        {
            get
            {
                // Null and empty both mean no filter; a string of spaces counts as a filter.
                return !String.IsNullOrEmpty(FilterRulesClips);
            }
        }



        private ICtrlObservableCollection<ICtrlTarget> m_SelectedTargetsClips;
        /// <summary>
        /// Setting a new collection notifies, but SetPostProcessAsset only calls Add on the
        /// existing instance, so this class raises no SelectedTargetsClips notification for those
        /// additions.
        /// </summary>
        public ICtrlObservableCollection<ICtrlTarget> SelectedTargetsClips
        {
            get
            {
                return m_SelectedTargetsClips;
            }
            set
            {
                if (m_SelectedTargetsClips != value)
                {
                    m_SelectedTargetsClips = value;
                    OnPropertyChanged("SelectedTargetsClips");
                }
            }
        }
        /// <summary>
        /// Filled from Directory-tagged items in SetPostProcessAsset and written back with the
        /// Directory prefix in GetPostProcessAsset.
        /// </summary>
        private ICtrlObservableCollection<ICtrlDirectory> m_SelectedNearlines;
        public ICtrlObservableCollection<ICtrlDirectory> SelectedNearlines
        {
            get
            {
                return m_SelectedNearlines;
            }
            set
            {
                if (m_SelectedNearlines != value)
                {
                    m_SelectedNearlines = value;
                    OnPropertyChanged("SelectedNearlines");
                }
            }
        }
        private Boolean m_ProtectClipWhenInsertedInBin;
        /// <summary>
        /// Read from and written to the root's Protect attribute. When true, GetPostProcessAsset
        /// emits the root element even if there are no SendTo items.
        /// </summary>
        public Boolean ProtectClipWhenInsertedInBin
        {
            get
            {
                return m_ProtectClipWhenInsertedInBin;
            }
            set
            {
                if (m_ProtectClipWhenInsertedInBin != value)
                {
                    m_ProtectClipWhenInsertedInBin = value;
                    OnPropertyChanged("ProtectClipWhenInsertedInBin");
                }
            }
        }
        private Boolean m_SelectedDefaultArchive;
        /// <summary>
        /// SetPostProcessAsset only ever sets this to true, when it finds an Archive item; it never
        /// clears it. GetPostProcessAsset writes it as Archive#-1.
        /// </summary>
        public Boolean SelectedDefaultArchive
        {
            get
            {
                return m_SelectedDefaultArchive;
            }
            set
            {
                if (m_SelectedDefaultArchive != value)
                {
                    m_SelectedDefaultArchive = value;
                    OnPropertyChanged("SelectedDefaultArchive");
                }
            }
        }
        private string m_FilterRulesPlaylist;
        public string FilterRulesPlaylist
        {
            get
            {
                return m_FilterRulesPlaylist;
            }
            set
            {
                if (m_FilterRulesPlaylist != value)
                {
                    m_FilterRulesPlaylist = value;
                    OnPropertyChanged("FilterRulesPlaylist");
                    // Keeps IsFilterRulesPlaylist in step, for the same reason as the clip filter.
                    OnPropertyChanged("IsFilterRulesPlaylist");
                }
            }
        }
        public Boolean IsFilterRulesPlaylist
        {
            get
            {
                return !String.IsNullOrEmpty(FilterRulesPlaylist);
            }
        }
        private ICtrlObservableCollection<ICtrlTarget> m_SelectedTargetsPlaylist;
        /// <summary>
        /// Filled only by SetPostProcessPlaylist and read only by GetPostProcessPlaylist.
        /// </summary>
        public ICtrlObservableCollection<ICtrlTarget> SelectedTargetsPlaylist
        {
            get
            {
                return m_SelectedTargetsPlaylist;
            }
            set
            {
                if (m_SelectedTargetsPlaylist != value)
                {
                    m_SelectedTargetsPlaylist = value;
                    OnPropertyChanged("SelectedTargetsPlaylist");
                }
            }
        }


        /// <summary>
        /// A plain auto-property with no change notification, so bindings are not told when it is
        /// replaced.
        /// </summary>
        public ICtrlBin CurrentBin { get; set; }


        private string m_FilterRulesTimeline;
        /// <summary>
        /// No XML method in this class reads or writes the timeline rules; only the filter string
        /// and its flag are kept here.
        /// </summary>
        public string FilterRulesTimeline
        {
            get { return m_FilterRulesTimeline; }
            set
            {
                if (m_FilterRulesTimeline != value)
                {
                    m_FilterRulesTimeline = value;
                    OnPropertyChanged("FilterRulesTimeline");
                    OnPropertyChanged("IsFilterRulesTimeline");
                }
            }
        }

        public Boolean IsFilterRulesTimeline
        {
            get
            {
                return !String.IsNullOrEmpty(FilterRulesTimeline);
            }
        }

        /// <summary>
        /// These three flags are auto-properties with no notification, and no method in this class
        /// reads them.
        /// </summary>
        public Boolean ApplyFilterRulesToExistingClips { get; set; }
        public Boolean ApplyFilterRulesToExistingPlaylist { get; set; }
        public Boolean ApplyFilterRulesToExistingTimeline { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The new modifier hides a base-class field of the same name. Code in the base class still
        /// sees its own value, while every log call in this class uses "CtrlData".
        /// </summary>
        protected new string m_LogType = "CtrlData";
        /// <summary>
        /// base() runs before Initialize, so the collections exist before the constructor returns
        /// unless the factory throws. In that case Initialize logs the error and leaves those
        /// fields null.
        /// </summary>
        public BinRulesInfo()
            : base()
        {
            Initialize();
        }

        /// <summary>
        /// Writes the backing fields directly so no PropertyChanged fires during construction. Both
        /// validity bounds start at the same value read from the status polling client. Any
        /// exception is logged and swallowed, leaving later fields at their defaults; the
        /// collections are created before the validity bounds are read.
        /// </summary>
        void Initialize()
        {
            try
            {
                m_BinRulesPath = String.Empty;
                m_FilterRulesClips = String.Empty;
                m_SelectedTargetsClips = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlTarget, ICtrlTargetInternal, ILogicTarget>(m_LogType);
                m_SelectedNearlines = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlDirectory, ICtrlInternalDirectory, ILogicDirectory>(m_LogType);
                m_ProtectClipWhenInsertedInBin = false;
                m_SelectedDefaultArchive = false;
                m_FilterRulesPlaylist = String.Empty;
                m_SelectedTargetsPlaylist = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlTarget, ICtrlTargetInternal, ILogicTarget>(m_LogType);
                m_FilterRulesTimeline = String.Empty;
                CurrentBin = null;
                m_ValidityTo = LogicStatic.Instance.StatusPollingClient.GetSDTIDate().ToDateTime();
                m_ValidityFrom = LogicStatic.Instance.StatusPollingClient.GetSDTIDate().ToDateTime();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
        #endregion

        #region Destructor

        /// <summary>
        /// Releases nothing and does not call the base Dispose.
        /// </summary>
        protected override void Dispose(Boolean _explicit)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Expects a document whose first node is the root element. The root has an optional
        /// Protect attribute and SendTo children, and each SendTo child has a "Type#ID" first
        /// attribute. Example: Protect="True" with items Library#12, Directory#5 and Archive#-1
        /// sets protect to true, adds XFile target 12 to SelectedTargetsClips if it exists, adds
        /// directory 5 to SelectedNearlines if the network client knows it, and sets
        /// SelectedDefaultArchive. Null or empty input changes nothing. Collections are appended
        /// to, never cleared.
        /// </summary>
        public void SetPostProcessAsset(String _value)
        {
            XmlNode root = null;
            XmlNode sendTo = null;
            XmlDocument xml = null;
            ICtrlTargetInternal l_Target = null;
            ICtrlInternalDirectory l_Directory = null;
            ILogicList<ILogicTarget> l_XFileTargets = null;
            List<int> ln = new List<int>();
            CIPRemoteConstants.TreeItemType type = CIPRemoteConstants.TreeItemType.Library;
            int l_TargetID = -1;
            try
            {
                if (!String.IsNullOrEmpty(_value))
                {
                    xml = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities.
                    xml.XmlResolver = null;
                    xml.LoadXml(_value);
                    if (xml.ChildNodes.Count > 0)
                    {
                        // The root is taken by position, not by name, so the string must begin
                        // with the element itself.
                        root = xml.ChildNodes[0];
                        for (int i = 0; i < root.Attributes.Count; i++)
                        {
                            String attributeName = root.Attributes[i].Name;
                            switch (attributeName)
                            {
                                case "Protect":
                                    // The comparison is case-sensitive against "True", the form
                                    // Boolean.ToString writes in GetPostProcessAsset. "true"
                                    // therefore gives false, and a missing attribute leaves the
                                    // flag unchanged.
                                    ProtectClipWhenInsertedInBin = (root.Attributes[i].Value == Boolean.TrueString);
                                    break;
                            }
                        }
                        for (int i = 0; i < root.ChildNodes.Count; i++)
                        {
                            if (root.ChildNodes[i].Name == "SendTo")
                            {
                                sendTo = root.ChildNodes[i];
                                string[] tabTag = new string[2];
                                // The XFile target list is fetched once for each SendTo element
                                // and shared by all of its items.
                                l_XFileTargets = LogicStatic.Instance.XFile.GetTargets();
                                for (Int32 j = 0; j < sendTo.ChildNodes.Count; j++)
                                {
                                    XmlNode child = sendTo.ChildNodes[j];
                                    // The tag is read from the first attribute whatever its name.
                                    // An item with no attributes, or a tag without '#', throws
                                    // here; the outer catch then skips every later item.
                                    tabTag = sendTo.ChildNodes[j].Attributes[0].Value.Split('#');
                                    // The parse result is ignored: a non-numeric ID leaves
                                    // l_TargetID at 0, and "Archive#-1" gives -1.
                                    Int32.TryParse(tabTag[1], out l_TargetID);
                                    // Enum.TryParse here is case-sensitive and also accepts
                                    // numeric strings. A name that does not parse, or a value
                                    // matching no case below, skips the item.
                                    if (Enum.TryParse(tabTag[0], out type))
                                    {
                                        switch (type)
                                        {
                                            // For all seven types the ID is looked up in the same
                                            // XFile list; the prefix only selects this branch and
                                            // is not compared with the type of the target found.
                                            case CIPRemoteConstants.TreeItemType.Library:
                                            case CIPRemoteConstants.TreeItemType.Family:
                                            case CIPRemoteConstants.TreeItemType.Channel:
                                            case CIPRemoteConstants.TreeItemType.DirectoryNearline:
                                            case CIPRemoteConstants.TreeItemType.Specific:
                                            case CIPRemoteConstants.TreeItemType.HighResSet:
                                            case CIPRemoteConstants.TreeItemType.Ftp:
                                                // A target is created for every item of these types,
                                                // even when the lookup finds nothing and the target
                                                // is dropped.
                                                l_Target = CtrlFactory.Instance.CreateICtrlTarget("BinRulesInfo") as ICtrlTargetInternal;
                                                // An item whose ID matches no target is skipped; more
                                                // than one target with this ID throws, and the outer
                                                // catch then stops processing every later item.
                                                var l_FoundClip = l_XFileTargets.SingleOrDefault(n => ((ILogicSendTo)n).ID == l_TargetID);
                                                if (l_FoundClip != null)
                                                {
                                                    l_Target.From(l_FoundClip);
                                                    SelectedTargetsClips.Add(l_Target);
                                                }
                                                break;
                                            case CIPRemoteConstants.TreeItemType.Directory:
                                                // Directory IDs are checked with the network client,
                                                // and an unknown ID is skipped. The directory is
                                                // fetched a second time for From.
                                                if (LogicStatic.Instance.NetworkClient.GetDirectory(l_TargetID) != null)
                                                {
                                                    l_Directory = CtrlFactory.Instance.CreateICtrlDirectory("BinRulesInfo") as ICtrlInternalDirectory;
                                                    l_Directory.From(LogicStatic.Instance.NetworkClient.GetDirectory(l_TargetID));
                                                    SelectedNearlines.Add(l_Directory);
                                                }
                                                break;
                                            case CIPRemoteConstants.TreeItemType.Archive:
                                                // The ID in an Archive tag is not used; only the
                                                // flag is set.
                                                SelectedDefaultArchive = true;
                                                break;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Items are written in a fixed order: clip targets, then nearline directories, then the
        /// archive. Example: Protect false, one XFile Library target with ID 12, nothing else,
        /// gives a PostProcessAsset root with Protect="False" and one Item whose Tag is
        /// "Library#12". With no items and Protect false, the result is an empty string.
        /// </summary>
        public String GetPostProcessAsset()
        {
            XmlElement RootXmlElement = null;
            XmlElement SendToXmlElement = null;
            XmlElement SubSendToXmlElement = null;
            XmlDocument xValue = null;
            try
            {
                xValue = new XmlDocument();
                RootXmlElement = xValue.CreateElement("PostProcessAsset");
                RootXmlElement.SetAttribute("Protect", ProtectClipWhenInsertedInBin.ToString());

                SendToXmlElement = xValue.CreateElement("SendTo");
                for (int ibase = 0; ibase < SelectedTargetsClips.Count; ibase++)
                {
                    SubSendToXmlElement = xValue.CreateElement("Item");
                    // Each target's XFile type is mapped to a tree item name, so
                    // SetPostProcessAsset can parse it back with Enum.TryParse into its
                    // XFile-lookup branch. The ID is read through ICtrlSendTo.
                    SubSendToXmlElement.SetAttribute("Tag", ConvertFromXFileBackupType(SelectedTargetsClips[ibase].Type).ToString() + "#" + ((ICtrlSendTo)SelectedTargetsClips[ibase]).ID.ToString());
                    SendToXmlElement.AppendChild(SubSendToXmlElement);
                }
                for (int ibase = 0; ibase < SelectedNearlines.Count; ibase++)
                {
                    SubSendToXmlElement = xValue.CreateElement("Item");
                    // Directories always get the Directory prefix, which SetPostProcessAsset
                    // routes to SelectedNearlines.
                    SubSendToXmlElement.SetAttribute("Tag", CIPRemoteConstants.TreeItemType.Directory.ToString() + "#" + ((ICtrlSendTo)SelectedNearlines[ibase]).ID.ToString());
                    SendToXmlElement.AppendChild(SubSendToXmlElement);
                }
                if (SelectedDefaultArchive)
                {
                    SubSendToXmlElement = xValue.CreateElement("Item");
                    // A fixed ID of -1 is written because the reader ignores the archive ID.
                    SubSendToXmlElement.SetAttribute("Tag", CIPRemoteConstants.TreeItemType.Archive.ToString()+"#-1");
                    SendToXmlElement.AppendChild(SubSendToXmlElement);
                }

                //Add NearLine + XFile Services
                //Si pas vide
                if (SendToXmlElement.ChildNodes.Count > 0)
                {
                    RootXmlElement.AppendChild(SendToXmlElement);
                }

                //Add Root si pas vide ou protected
                if (RootXmlElement.ChildNodes.Count > 0 || ProtectClipWhenInsertedInBin)
                {
                    xValue.AppendChild(RootXmlElement);
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            // The root is attached to the document last, so an exception at any earlier step
            // returns an empty string.
            return xValue.InnerXml;
        }

        /// <summary>
        /// Parses the same shape as SetPostProcessAsset but ignores the Protect attribute. It adds
        /// only items of the seven XFile target types, resolved by ID, to SelectedTargetsPlaylist;
        /// Directory and Archive items are skipped. It appends without clearing.
        /// </summary>
        public void SetPostProcessPlaylist(String _value)
        {
            XmlNode root = null;
            XmlNode sendTo = null;
            XmlDocument xml = null;
            ICtrlTargetInternal l_Target = null;
            ILogicList<ILogicTarget> l_XFileTargets = null;
            List<int> ln = new List<int>();
            CIPRemoteConstants.TreeItemType type = CIPRemoteConstants.TreeItemType.Library;
            int l_TargetID = -1;
            try
            {
                if (!String.IsNullOrEmpty(_value))
                {
                    xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.LoadXml(_value);
                    if (xml.ChildNodes.Count > 0)
                    {
                        root = xml.ChildNodes[0];

                        for (int i = 0; i < root.ChildNodes.Count; i++)
                        {
                            if (root.ChildNodes[i].Name == "SendTo")
                            {
                                sendTo = root.ChildNodes[i];
                                string[] tabTag = new string[2];
                                l_XFileTargets = LogicStatic.Instance.XFile.GetTargets();
                                for (Int32 j = 0; j < sendTo.ChildNodes.Count; j++)
                                {
                                    XmlNode child = sendTo.ChildNodes[j];
                                    tabTag = sendTo.ChildNodes[j].Attributes[0].Value.Split('#');
                                    Int32.TryParse(tabTag[1], out l_TargetID);
                                    if (Enum.TryParse(tabTag[0], out type))
                                    {
                                        switch (type)
                                        {
                                            case CIPRemoteConstants.TreeItemType.Library:
                                            case CIPRemoteConstants.TreeItemType.Family:
                                            case CIPRemoteConstants.TreeItemType.Channel:
                                            case CIPRemoteConstants.TreeItemType.DirectoryNearline:
                                            case CIPRemoteConstants.TreeItemType.Specific:
                                            case CIPRemoteConstants.TreeItemType.HighResSet:
                                            case CIPRemoteConstants.TreeItemType.Ftp:
                                                l_Target = CtrlFactory.Instance.CreateICtrlTarget("BinRulesInfo") as ICtrlTargetInternal;
                                                var l_FoundPlaylist = l_XFileTargets.SingleOrDefault(n => ((ILogicSendTo)n).ID == l_TargetID);
                                                if (l_FoundPlaylist != null)
                                                {
                                                    l_Target.From(l_FoundPlaylist);
                                                    SelectedTargetsPlaylist.Add(l_Target);
                                                }
                                                break;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// The inner catch logs and still returns whatever the document holds, which is empty when
        /// the failure comes before the root is attached. The outer catch returns String.Empty.
        /// </summary>
        public String GetPostProcessPlaylist()
        {
            String ret = String.Empty;
            try
            {
                XmlElement RootXmlElement = null;
                XmlElement SendToXmlElement = null;

                XmlElement SubSendToXmlElement = null;
                XmlDocument xValue = null;
                try
                {
                    xValue = new XmlDocument();
                    // The root reuses the PostProcessAsset name. SetPostProcessPlaylist finds the
                    // root by position, so the name does not affect reading.
                    RootXmlElement = xValue.CreateElement("PostProcessAsset");

                    SendToXmlElement = xValue.CreateElement("SendTo");
                    for (int ibase = 0; ibase < SelectedTargetsPlaylist.Count; ibase++)
                    {
                        SubSendToXmlElement = xValue.CreateElement("Item");
                        SubSendToXmlElement.SetAttribute("Tag", ConvertFromXFileBackupType(SelectedTargetsPlaylist[ibase].Type).ToString() + "#" + ((ICtrlSendTo)SelectedTargetsPlaylist[ibase]).ID.ToString());
                        SendToXmlElement.AppendChild(SubSendToXmlElement);
                    }
                    if (SendToXmlElement.ChildNodes.Count > 0)
                    {
                        RootXmlElement.AppendChild(SendToXmlElement);
                    }

                    //Add Root si pas vide
                    if (RootXmlElement.ChildNodes.Count > 0)
                    {
                        xValue.AppendChild(RootXmlElement);
                    }
                }
                catch (Exception _e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                }

                ret = xValue.InnerXml;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                return String.Empty;
            }

            return ret;
        }

        /// <summary>
        /// Not called in this class. It inverts ConvertFromXFileBackupType for the seven listed
        /// types: Channel and Specific map to each other's counterparts, as do Family and
        /// DirectoryNearline, and Specific goes to Nas. Library, Ftp and HighResSet keep their
        /// names. Any other tree type, such as Directory or Archive, returns the starting value
        /// Specific.
        /// </summary>
        public CIPRemoteConstants.XFileBackupType ConvertFromTreeItemType(CIPRemoteConstants.TreeItemType _treeItemType)
        {
            CIPRemoteConstants.XFileBackupType retVal = CIPRemoteConstants.XFileBackupType.Specific;
            try
            {
                switch (_treeItemType)
                {
                    case CIPRemoteConstants.TreeItemType.Channel:
                        retVal = CIPRemoteConstants.XFileBackupType.Specific;
                        break;
                    case CIPRemoteConstants.TreeItemType.DirectoryNearline:
                        retVal = CIPRemoteConstants.XFileBackupType.Family;
                        break;
                    case CIPRemoteConstants.TreeItemType.Ftp:
                        retVal = CIPRemoteConstants.XFileBackupType.Ftp;
                        break;
                    case CIPRemoteConstants.TreeItemType.Library:
                        retVal = CIPRemoteConstants.XFileBackupType.Library;
                        break;
                    case CIPRemoteConstants.TreeItemType.HighResSet:
                        retVal = CIPRemoteConstants.XFileBackupType.HighResSet;
                        break;
                    case CIPRemoteConstants.TreeItemType.Family:
                        retVal = CIPRemoteConstants.XFileBackupType.Channel;
                        break;
                    case CIPRemoteConstants.TreeItemType.Specific:
                        retVal = CIPRemoteConstants.XFileBackupType.Nas;
                        break;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return retVal;
        }

        /// <summary>
        /// Feeds the tag prefix in both Get methods. Example: an XFile Nas target with ID 7 becomes
        /// tree type Specific, so its tag is "Specific#7". Every output is one of the seven types
        /// that the Set methods resolve in the XFile list. Unlisted XFile types return the starting
        /// value Channel.
        /// </summary>
        public CIPRemoteConstants.TreeItemType ConvertFromXFileBackupType(CIPRemoteConstants.XFileBackupType _XFileBackupType)
        {
            CIPRemoteConstants.TreeItemType retVal = CIPRemoteConstants.TreeItemType.Channel;
            try
            {
                switch (_XFileBackupType)
                {
                    case CIPRemoteConstants.XFileBackupType.Channel:
                        retVal = CIPRemoteConstants.TreeItemType.Family;
                        break;
                    case CIPRemoteConstants.XFileBackupType.Family:
                        retVal = CIPRemoteConstants.TreeItemType.DirectoryNearline;
                        break;
                    case CIPRemoteConstants.XFileBackupType.Ftp:
                        retVal = CIPRemoteConstants.TreeItemType.Ftp;
                        break;
                    case CIPRemoteConstants.XFileBackupType.HighResSet:
                        retVal = CIPRemoteConstants.TreeItemType.HighResSet;
                        break;
                    case CIPRemoteConstants.XFileBackupType.Nas:
                        retVal = CIPRemoteConstants.TreeItemType.Specific;
                        break;
                    case CIPRemoteConstants.XFileBackupType.Specific:
                        retVal = CIPRemoteConstants.TreeItemType.Channel;
                        break;
                    case CIPRemoteConstants.XFileBackupType.Library:
                        retVal = CIPRemoteConstants.TreeItemType.Library;
                        break;
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return retVal;
        }
        #endregion

    }
}
#endregion
