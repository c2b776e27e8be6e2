/*
 * Holds everything the clip manager needs for one clip operation as a single serializable record.
 * It carries the LSM the operation reads from, the LSM and Louth IDs chosen for creation, and the
 * clip to build. It also holds the synchro DB bookkeeping, the bins, playlists, targets and
 * nearline stores to create into, and follow-up flags for copy, move, update, delete and
 * post-processing. The constructor gives every core field a known default, so callers assign only
 * what differs. The nested constants and enums name the byte values held by TypeOp and
 * IDProvideByClientIP. Apart from MetadataController, which stores a clone, every property simply
 * reads or writes its backing field.
 */
using System;
using System.Xml.Serialization;
using RenlaNix;
using IpdDataObject;
using KeywordOperations;
using MetadataII;
using MetadataUI;

namespace IPClipManager
{
    /// <summary>
    /// Cette classe permet de stocker les informations concernants les operations de creation
    /// qu ' effectue le ClipManager.
    /// Utilis dans : COperationClipLsmList
    /// </summary>
	[Serializable]
    public class COperationClipLsm
	{
        #region Members
        /// <summary>
        /// Request number of the operation; starts at 0 and is changed only through
        /// NumRequestOperation.
        /// </summary>
        private UInt32 m_NumRequestOperation;
		/// <summary>
		/// Four independent follow-up flags, all false until set; nothing in the class ties them
		/// together, so setting one never clears another.
		/// </summary>
		private bool m_MakeForCopy;
		private bool m_UpdateForMove;
		private bool m_UpdateAfterCopy;
		private bool m_UpdateAfterMake;
		//LSM sur lequel porte l'operation de creation
		private IDLSMEx m_SourceIDLsm;
		/// <summary>
		/// Display keys start as empty strings rather than null, so they can be compared or shown
		/// without a null check.
		/// </summary>
		private string m_SourceDisplayLsmKey;
		/// <summary>
		/// Second source identity with its own display key; the constructor gives it its own
		/// IDLSMEx instance, separate from m_SourceIDLsm.
		/// </summary>
		private IDLSMEx m_VirtualSourceIDLsm;
		private string m_SourceVirtualDisplayLsmKey;
        //
		//LSM designe pour la creation
		private IDLSMEx m_IDLsmOp;
		/// <summary>
		/// Louth ID chosen for creation; starts as an empty string, like the display keys.
		/// </summary>
		private string m_IDLouthOp;
        //
		private Clip m_clipToCreate;
		/// <summary>
		/// Ticket of the request sent to the synchro DB; 0 until a caller assigns one through
		/// ticketSendOpSynchroDB.
		/// </summary>
		private UInt32 m_ticketSendOpSynchroDB;
		private IpNumOpDB m_NumOpDB;
		private UInt32 m_SynchroDBMachineID;
        
        /// <summary>
        /// The four container ID arrays start null rather than empty, so code reading them must
        /// test for null before using Length or indexing.
        /// </summary>
        private int[] m_arBinIdToCreateIn;//utilis si prsent quand on prend en compte la classification
        private int[] m_arPlaylistIdToCreateIn;
        private int[] m_arTargetIdToCreateIn;
        private int[] m_arNearlineIdToCreateIn;

        //Mamagement of Generic SendTo XtGs
        private SendToList.XtDestination[] m_arXtRestore;

        //Mamagement of GigabitDriveCopy XtG
        private SendToList.XtDestination[] m_arGigabitCopy;
        
        /// <summary>
        /// Primary timecode choice; the constructor sets it to VITCNOUSE, so a new operation never
        /// carries the enum's zero value by accident.
        /// </summary>
        private RenlaNix.CIPRemoteConstants.TC_PRIMARY m_TcPrimary;
        /// <summary>
        /// Holds a private clone, never the caller's instance; see the setter below.
        /// </summary>
        private IMetadataController m_MetadataController = null;
        #endregion
		// On a besoin de faire un clone des objets passes en param
		public IMetadataController MetadataController
		{
			// A null value is ignored and the previous controller stays in place, so assigning
			// null cannot clear it.
			set
			{
				// Cloning through ICloneable means later edits by the caller do not reach this
				// operation; a controller that does not implement ICloneable makes this cast throw
				// InvalidCastException.
				if(value != null)
					m_MetadataController = (IMetadataController) ((ICloneable)value).Clone();
			}
            // Returns the stored clone itself, so changes made through the returned object do
            // change this operation's copy.
            get
            {
                return m_MetadataController;
            }

		}

		/// <summary>
		/// Acces aux informations concernants differentes operation de copie entre LSM ou de stockage dans l'archive
		/// </summary>
		#region Properties
		public UInt32 NumRequestOperation
		{
			set { m_NumRequestOperation = value; }
			get { return m_NumRequestOperation; }
        }

        /// <summary>
        /// Operation kind as a raw byte; TypeOperationLsm names the values but is backed by short,
        /// so converting either way needs an explicit cast, e.g. (byte)TypeOperationLsm.Move gives
        /// 3.
        /// </summary>
        private Byte m_TypeOp;
		public Byte TypeOp
		{
			set { m_TypeOp = value; }
			get { return m_TypeOp; }
		}

		public bool MakeForCopy
		{
			set { m_MakeForCopy = value; }
			get { return m_MakeForCopy; }
		}
		public bool UpdateForMove
		{
			set { m_UpdateForMove = value; }
			get { return m_UpdateForMove; }
		}
		public bool UpdateAfterCopy
		{
			set { m_UpdateAfterCopy = value; }
			get { return m_UpdateAfterCopy; }
		}
		public bool UpdateAfterMake
		{
			set { m_UpdateAfterMake = value; }
			get { return m_UpdateAfterMake; }
		}

        private bool m_IsCopyMoveOperation;
		//Concerne le lecteur virtuel
		public bool IsCopyMoveOperation
		{
			set { m_IsCopyMoveOperation = value; }
			get { return m_IsCopyMoveOperation; }
		}


        /// <summary>
        /// Timecode offset for the in point; the field has no initialiser, but the constructor sets
        /// it to -1.
        /// </summary>
        private int m_OffsetTcIn;
		public int OffsetTcIn
		{
			set { m_OffsetTcIn = value; }
			get { return m_OffsetTcIn; }
		}
        
        /// <summary>
        /// The constructor gives this a fresh IPCMAssetItem, so SourceAssetItem is not null on a
        /// new operation.
        /// </summary>
        private IPCMAssetItem m_SourceAssetItem;
		public IPCMAssetItem SourceAssetItem
		{
			set { m_SourceAssetItem = value; }
			get { return m_SourceAssetItem; }
		}

		public IDLSMEx SourceIDLsm
		{
			set { m_SourceIDLsm = value; }
			get { return m_SourceIDLsm; }
		}

		public string SourceDisplayLsmKey
		{
			set { m_SourceDisplayLsmKey = value; }
			get { return m_SourceDisplayLsmKey; }
		}

		public IDLSMEx VirtualSourceIDLsm
		{
			set { m_VirtualSourceIDLsm = value; }
			get { return m_VirtualSourceIDLsm; }
		}

		public string SourceVirtualDisplayLsmKey
		{
			set { m_SourceVirtualDisplayLsmKey = value; }
			get { return m_SourceVirtualDisplayLsmKey; }
		}


		public IDLSMEx IDLsmOp
		{
			set { m_IDLsmOp = value; }
			get { return m_IDLsmOp; }
		}
		public string IDLouthOp
		{
			set { m_IDLouthOp = value; }
			get { return m_IDLouthOp; }
		}

        /// <summary>
        /// Bit flags from eOpIdProvidedByIP telling which IDs the client supplied; the values 1, 2
        /// and 4 use separate bits and can be combined, e.g. 1 | 2 = 3 means both the LSM and the
        /// Louth ID were given.
        /// </summary>
        private Byte m_IDProvideByClientIP;
		public Byte IDProvideByClientIP
		{
			set { m_IDProvideByClientIP = value; }
			get { return m_IDProvideByClientIP; }
		}

        /// <summary>
        /// Raw byte, 0 after construction; the class places no range on it.
        /// </summary>
        private Byte m_ForceIDLsm;
		public Byte ForceIDLsm
		{
			set { m_ForceIDLsm = value; }
			get { return m_ForceIDLsm; }
		}

		public Clip clipToCreate
		{
			set { m_clipToCreate = value; }
			get { return m_clipToCreate; }
		}
		public UInt32 ticketSendOpSynchroDB
		{
			set { m_ticketSendOpSynchroDB = value; }
			get { return m_ticketSendOpSynchroDB; }
		}
		
        public IpNumOpDB NumOpDB
		{
			set { m_NumOpDB = value; }
			get { return m_NumOpDB; }
		}
		public UInt32 SynchroDBMachineID
		{
			set { m_SynchroDBMachineID = value; }
			get { return m_SynchroDBMachineID; }
		}


        /// <summary>
        /// The setter stores the array reference as given, so later changes to the caller's array
        /// show up here; the same holds for every other array property.
        /// </summary>
        public int[] arBinIdToCreateIn
		{
			set { m_arBinIdToCreateIn = value; }
			get { return m_arBinIdToCreateIn; }
		}

        private int m_RestoreStorageSerialNum = 0;
		public int RestoreStorageSerialNum
		{
			set { m_RestoreStorageSerialNum = value; }
			get { return m_RestoreStorageSerialNum; }
		}

        /// <summary>
        /// Starts at 255, the largest value a Byte can hold, both here and in the constructor.
        /// </summary>
        private Byte m_RestoreStoragePage = 255;
		public Byte RestoreStoragePage
		{
			set { m_RestoreStoragePage = value; }
			get { return m_RestoreStoragePage; }
        }


        public int[] arPlaylistIdToCreateIn
        {
            set { m_arPlaylistIdToCreateIn = value; }
            get { return m_arPlaylistIdToCreateIn; }
        }

        public int[] arTargetIdToCreateIn
        {
            set { m_arTargetIdToCreateIn = value; }
            get { return m_arTargetIdToCreateIn; }
        }

        public int[] arNearlineIdToCreateIn
        {
            set { m_arNearlineIdToCreateIn = value; }
            get { return m_arNearlineIdToCreateIn; }
        }

        public SendToList.XtDestination[] arXtRestore
        {
            set { m_arXtRestore = value; }
            get { return m_arXtRestore; }
        }

        public SendToList.XtDestination[] arGigabitCopy
        {
            set { m_arGigabitCopy = value; }
            get { return m_arGigabitCopy; }
        }

        public RenlaNix.CIPRemoteConstants.TC_PRIMARY TcPrimary
        {
            get { return m_TcPrimary; }
            set { m_TcPrimary = value; }
        }

        /// <summary>
        /// UserID and CategoryID start at -1, set both here and again in the constructor.
        /// </summary>
        private int m_UserID = -1;
        public int UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }

        /// <summary>
        /// Backing field for AssetTapeID; the field and property names differ, so search for both
        /// when tracing it.
        /// </summary>
        private string m_TapeID = "";
        public string AssetTapeID
        {
            get { return m_TapeID; }
            set { m_TapeID = value; }
        }
        /// <summary>
        /// Assigning AssetTapeID or MetadataController does not set TapeIDWasChange or
        /// MetadataWasChange; callers set these flags themselves.
        /// </summary>
        private bool m_MetadataWasChange = false;
        public bool MetadataWasChange
        {
            get { return m_MetadataWasChange; }
            set { m_MetadataWasChange = value; }
        }
        private int m_CategoryID=-1;
        public int CategoryID
        {
            get { return m_CategoryID; }
            set { m_CategoryID = value; }
        }
        private bool m_TapeIDWasChange = false;
        public bool TapeIDWasChange
        {
            get { return m_TapeIDWasChange; }
            set { m_TapeIDWasChange = value; }
        }
        
        private bool m_DeleteAfterUpdate = false;
        public bool DeleteAfterUpdate
        {
            get { return m_DeleteAfterUpdate; }
            set { m_DeleteAfterUpdate = value; }
        }

        /// <summary>
        /// Asset ID used together with DeleteAfterUpdate; 0 until set.
        /// </summary>
        private int m_AssetIdForDeleteAfterUpdate = 0;
        public int AssetIdForDeleteAfterUpdate
        {
            get { return m_AssetIdForDeleteAfterUpdate; }
            set { m_AssetIdForDeleteAfterUpdate = value; }
        }
        
        private int m_ElemPlaylistIDForShortRestore = 0;
        public int ElemPlaylistIDForShortRestore
        {
            get { return m_ElemPlaylistIDForShortRestore; }
            set { m_ElemPlaylistIDForShortRestore = value; }
        }

        private bool m_FromImportXml = false;
        public bool FromImportXml
        {
            get { return m_FromImportXml; }
            set { m_FromImportXml = value; }
        }

        private int m_AssetItemIDFromImportXML = 0;
        public int AssetItemIDFromImportXML
        {
            get { return m_AssetItemIDFromImportXML; }
            set { m_AssetItemIDFromImportXML = value; }
        }

        private int[] m_GroupsPublished;
        public int[] GroupsPublished
        {
            get { return m_GroupsPublished; }
            set { m_GroupsPublished = value; }
        }

        private ClipMAJOperation m_ClipMajOperation ;
        public ClipMAJOperation ClipMajOperation
        {
            get { return m_ClipMajOperation; }
            set { m_ClipMajOperation = value; }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, earlier than any other DateTime, so comparing a fresh
        /// operation's value with the current time finds it already past.
        /// </summary>
        private DateTime m_DateTimeToExcecutePostProcess = DateTime.MinValue;
        public DateTime DateTimeToExcecutePostProcess
        {
            get { return m_DateTimeToExcecutePostProcess; }
            set { m_DateTimeToExcecutePostProcess = value; }
        }
        // Id of the assetItemID to process after NonRealTimeRequestProcess finished
        private int m_IPClipIDForPostProcess = -1;
        /// <summary>
        /// Stays -1 until a caller sets a clip to post-process.
        /// </summary>
        public int IPClipIDForPostProcess
        {
            get { return m_IPClipIDForPostProcess; }
            set { m_IPClipIDForPostProcess = value; }
        }

        //Flag to set if the SendToDefArchive operation is done or not
        private bool m_SendToDefArchiveProcessed;
        /// <summary>
        /// The constructor does not reset this flag; as a bool field it starts false.
        /// </summary>
        public bool SendToDefArchiveProcessed
        {
            get { return m_SendToDefArchiveProcessed; }
            set { m_SendToDefArchiveProcessed = value; }
        }
		#endregion

		#region Constructor
        /// <summary>
        /// Repeats many field initialisers and sets the rest. IDLSMEx, Clip, IpNumOpDB and
        /// IPCMAssetItem fields get fresh instances, so their properties are non-null.
        /// GroupsPublished, ClipMajOperation, arXtRestore, arGigabitCopy and MetadataController are
        /// left null.
        /// </summary>
        public COperationClipLsm()
		{
			m_NumRequestOperation = 0;
            // Goes through the property rather than the field; the setter only assigns, so the
            // effect is the same.
            TypeOp = 0;
            m_MakeForCopy = false;
			m_UpdateForMove = false;
			m_UpdateAfterCopy = false;
			m_UpdateAfterMake = false;
			
			// Separate instances for the source, virtual source and creation LSM IDs, so editing
			// one of these objects never affects the others.
			m_SourceIDLsm = new IDLSMEx();
			m_SourceDisplayLsmKey = string.Empty;
			m_VirtualSourceIDLsm = new IDLSMEx();
			m_SourceVirtualDisplayLsmKey = string.Empty;
			
			m_IDLsmOp = new IDLSMEx();
			m_IDLouthOp = "";
            m_IDProvideByClientIP = 0;
			m_ForceIDLsm = 0;

            m_clipToCreate = new Clip();
            m_ticketSendOpSynchroDB = 0;
            m_NumOpDB = new IpNumOpDB();
            m_SynchroDBMachineID = 0;
            
            m_arBinIdToCreateIn = null;
            m_arPlaylistIdToCreateIn = null;
            m_arTargetIdToCreateIn = null;
            m_arNearlineIdToCreateIn = null;

            m_IsCopyMoveOperation = false;
            m_OffsetTcIn = -1;
            m_SourceAssetItem = new IPCMAssetItem();
            m_UserID = -1;
            m_TapeID = "";

            m_RestoreStorageSerialNum = 0;
            m_RestoreStoragePage = 255;

            m_TcPrimary = CIPRemoteConstants.TC_PRIMARY.VITCNOUSE;
            m_MetadataWasChange = false;
            m_CategoryID = -1;
            m_TapeIDWasChange = false;
            m_DeleteAfterUpdate = false;
            m_AssetIdForDeleteAfterUpdate = 0;
            m_ElemPlaylistIDForShortRestore = 0;

            m_FromImportXml = false;
            m_AssetItemIDFromImportXML = 0;
		}
        #endregion

        #region IDForOperationClipLsm
        /// <summary>
        /// Bit values shared by the enums below; 1, 2 and 4 occupy separate bits, so they can be
        /// ORed into one byte.
        /// </summary>
        [Serializable]
        public class IDForOperationClipLsm
        {
            public const Byte IDLsm = 1;
            public const Byte IDLouth = 2;
            public const Byte AllClipID = 4;
        }

        /// <summary>Kinds of operation, as TypeOp holds them (the status screen shows them).</summary>
        public enum TypeOperationLsm : short { Make = 1, Update = 2, Move = 3, Cancel = 4, Delete = 5, DeleteAllClip = (short)CIPRemoteConstants.OperationClipType.CLIP_DELETEALLCLIPS }

        /// <summary>Bits of IDProvideByClientIP: which IDs of the operation this client gave.</summary>
        public enum eOpIdProvidedByIP : byte { InOutFrame = IDForOperationClipLsm.IDLsm, Louth = IDForOperationClipLsm.IDLouth, SerialNumber = IDForOperationClipLsm.AllClipID }
        /// <summary>
        /// Repeats the InOutFrame and Louth values of eOpIdProvidedByIP under other names;
        /// converting between these enums goes through byte.
        /// </summary>
        public enum IDProvideByClientIPStatus : byte { IDProvideByClientIP_Lsm = IDForOperationClipLsm.IDLsm, IDProvideByClientIP_Louth = IDForOperationClipLsm.IDLouth }
        /// <summary>
        /// A third naming of the same two bits, LSM_CAM = 1 and LOUTH = 2.
        /// </summary>
        public enum IPClientIDProvided : byte { LSM_CAM = IDForOperationClipLsm.IDLsm, LOUTH = IDForOperationClipLsm.IDLouth }

        /// <summary>Status sent with a clip cancel command.</summary>
        public enum eOpStatus : byte { COPERATION_STATUS_CANCEL = 1 }

        /// <summary>Reason recorded in the media item history by a clip update.</summary>
        public enum MediaItemHistoryReason : byte { MODIFY = 1 }
        #endregion
	}
}
