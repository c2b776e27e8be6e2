/*
 * Holds the one drag and drop dispatcher that every grid reaches through
 * StaticDragDropManager.Manager, created lazily under a lock on first access. Creating it runs
 * InitializeDelegateArray, so the dispatch setup is done before any caller receives the instance.
 * Because only one instance exists, its lookup caches are shared by every drag in the process, as
 * is the static exchange-object slot.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RenlaNix;

namespace DragDropManager
{
    /// <summary>
    /// Core of the drag and drop dispatcher: the single instance, the source x destination
    /// operation tables built by InitializeDelegateArray, the exchange objects of the drag in
    /// progress, the lookup caches and the names of the drag XML.
    /// </summary>
    public partial class CDragDropManager
    {
        private static readonly object s_Lock = new object();
        private static CDragDropManager s_Instance;
        /// <summary>
        /// Passed as the log category to every CLog.AddException call and to the database wrapper
        /// it opens.
        /// </summary>
        private static int m_LogType = 33;
        /// <summary>Exchange objects of the drag started by DoDragDrop, read back on drop.</summary>
        private static CExchangeObjects s_CurrentCExchangeObjects;
        /// <summary>
        /// Holds Copy and Move only; Ask, which DragOver turns into an All effect, is not in this
        /// list.
        /// </summary>
        private static readonly List<CopyMoveAction> s_CopyMoveActionAllowed = new List<CopyMoveAction> { CopyMoveAction.Copy, CopyMoveAction.Move };

        /// <summary>
        /// DragOver hands each DragDropArgument to Execute, and a false result refuses the source
        /// and destination pair, so the effect is forced to None.
        /// </summary>
        private MatrixOperation m_MatrixOperationDragOver;
        private MatrixOperation m_MatrixOperationDragDrop;

        private CacheObject<int, int> m_DefaultNearlineCache = new CacheObject<int, int>();
        private CacheObject<int, int> m_DefaultXTCache = new CacheObject<int, int>();
        /// <summary>
        /// Maps a media item id to its DirectoryID; a failed lookup is stored as -1, so that id is
        /// not queried again.
        /// </summary>
        private CacheObject<int, int> m_mediaItemNearlineCache = new CacheObject<int, int>();
        private Dictionary<int, CIPRemoteConstants.AssetItemTypeModeFilter> m_AssetCompositionCache = new Dictionary<int, CIPRemoteConstants.AssetItemTypeModeFilter>();
        /// <summary>
        /// Keyed by the storage id from GetXTID and read through GetStorageTypeMachineWithCache
        /// before an XT drop is allowed.
        /// </summary>
        private Dictionary<int, CIPRemoteConstants.TypeMachine> m_StorageTypeMachineCache = new Dictionary<int, CIPRemoteConstants.TypeMachine>();
        private Dictionary<int, CIPRemoteConstants.Mode> m_StorageModeCache = new Dictionary<int, CIPRemoteConstants.Mode>();

        private const string xsi = "http://www.w3.org/2001/XMLSchema";
        private const string XML_TORBETOR_EDL = EdlManager.EdlManager.XML_TORBETOR_EDL;
        private const string XML_GENERAL = "general";
        private const string XML_APPLICATION = "application";
        private const string XML_NAME = "name";
        private const string XML_VERSION = "version";
        private const string XML_OWNER = "owner";
        private const string XML_LOGIN = "login";
        private const string XML_GUID = "guid";
        private const string XML_INTERNAL = "internal";
        private const string XML_EXTERNAL = "external";
        private const string XML_ELEMENTS = "elements";
        private const string XML_ELEMENT = "element";
        private const string XML_TYPE = "type";
        private const string XML_TYPE_CLIP = "clip";
        private const string XML_TYPE_CLIPELEMENT = "clipelement";
        private const string XML_TYPE_BIN = "bin";
        private const string XML_TYPE_BINDIR = "bindir";
        private const string XML_TYPE_LOG = "log";
        private const string XML_TYPE_LS = "logsheet";
        private const string XML_TYPE_LS_DIR = "logsheetdir";
        private const string XML_TYPE_PLAYER = "player";
        private const string XML_TYPE_PLAYLIST = "playlist";
        private const string XML_TYPE_PLAYLISTELEMENT = "playlistelement";
        private const string XML_TYPE_SOURCEITEM = "sourceitem";
        private const string XML_TYPE_TIMELINE = "timeline";

        public static CDragDropManager Instance
        {
            get
            {
                // The lock makes the null check and the creation one step, so two threads on their
                // first call still build a single instance; every later read takes the lock too.
                lock (s_Lock)
                {
                    if (s_Instance == null)
                        s_Instance = new CDragDropManager();
                    return s_Instance;
                }
            }
        }

        private CDragDropManager()
        {
            InitializeDelegateArray();
        }
    }

    /// <summary>
    /// Access point of the grids to the drag and drop dispatcher.
    /// </summary>
    public static class StaticDragDropManager
    {
        public static IDragDropManager Manager
        {
            // Exposes only the IDragDropManager surface of the single instance.
            get { return CDragDropManager.Instance; }
        }

        public static Form GetParentForm(Control _Control)
        {
            // A null control yields a null form rather than an exception.
            return _Control == null ? null : _Control.FindForm();
        }
    }
}
