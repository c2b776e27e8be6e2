/*
 * Holds the persisted state of one clip: every column is wrapped in a holder object (DataPrimitif,
 * DataObject or DataEnum) that is created when the field is declared, so the fields never need
 * null checks once the object is built. The constructor runs after those initializers and after
 * the base constructor. It then attaches a profile object from the shared DAFactory and fills the
 * five keyword slots, which an array initializer cannot do on its own. Reset hands clearing to the
 * base class and then puts TrainValid back to 1, logging instead of throwing if either step fails.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal partial class Clip : DataObjectBase<IDAClip, Clip>, IDAPrivateClip
    {
        /// <summary>
        /// Each holder here is allocated eagerly, one per instance, so a Clip carries over a
        /// hundred small objects even when most values are never set.
        /// </summary>
        protected DataPrimitif<int> m_IPClipID = new DataPrimitif<int>();
        /// <summary>
        /// The serial number, LSM id and camera trio is repeated by the Virtual-prefixed fields
        /// further down, with identical holder and value types.
        /// </summary>
        protected DataPrimitif<uint> m_LsmSerialNum = new DataPrimitif<uint>();
        protected DataPrimitif<short> m_LsmID = new DataPrimitif<short>();
        protected DataPrimitif<char> m_Camera = new DataPrimitif<char>();
        protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ClipMaterialID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_IPClipName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_ThumbnailTCRefPath = new DataPrimitif<string>();
        protected DataPrimitif<short> m_ClipRedundancyCount = new DataPrimitif<short>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_SQLStatus = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_OperationPending = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_HiLoLouthID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_HiLoType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_CameraPref = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_SourceLouthID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SourceName = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_MaterialCreationDate = new DataPrimitif<DateTime>();
        /// <summary>
        /// The four uint bounds each keep their own holder; BorneIn and BorneOut also have BackUp
        /// twins of the same uint type, and nothing in this file copies values between them.
        /// </summary>
        protected DataPrimitif<uint> m_ProtectIn = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_ProtectOut = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_BorneIn = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_BorneOut = new DataPrimitif<uint>();
        /// <summary>
        /// Timecodes use the DataObject holder, not DataPrimitif; the TOD and USR variants are
        /// stored side by side for both the limit pair and the TC pair.
        /// </summary>
        protected DataObject<TimeCode> m_LimitInTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitInUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOutTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_LimitOutUSR = new DataObject<TimeCode>();
        protected DataPrimitif<int> m_LimitDuration = new DataPrimitif<int>();
        protected DataObject<TimeCode> m_TCInTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCInUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOutTOD = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCOutUSR = new DataObject<TimeCode>();
        protected DataPrimitif<int> m_TCDuration = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_TCNoDrop = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FillAndKeyType = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_FillAndKeyLouthID = new DataPrimitif<string>();
        /// <summary>
        /// DataEnum pairs an enum type with its storage type; here AssetItemSLSMType values are
        /// stored as a byte.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> m_NbChannelAV = new DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte>();
        protected DataPrimitif<byte> m_AspectRatio = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_IpdVideoFormat = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoFrequency = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoCompressionType = new DataPrimitif<byte>();
        protected DataPrimitif<ushort> m_VideoCompressionRate = new DataPrimitif<ushort>();
        protected DataPrimitif<byte> m_AudioType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VBI = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_InterestLevel = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_DisplayLsmKey = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey1 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey2 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey3 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmKey4 = new DataPrimitif<string>();
        /// <summary>
        /// DiffStatus is stored as a byte like the other enums, but ProtectedStatus on the next
        /// line is stored as a short.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.LsmClipStatus, byte> m_DiffStatus = new DataEnum<CIPRemoteConstants.LsmClipStatus, byte>();
        protected DataEnum<CIPRemoteConstants.LsmClipProtectedStatus, short> m_ProtectedStatus = new DataEnum<CIPRemoteConstants.LsmClipProtectedStatus, short>();
        protected DataPrimitif<byte> m_AudioMode = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_XFileStatus = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_CClipVersion = new DataPrimitif<short>();
        protected DataPrimitif<byte> m_TrainValid = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_ProtocolStatus = new DataPrimitif<byte>();
        /// <summary>
        /// Only the array of five references is created here; every slot stays null until the
        /// constructor loop fills it, so code that runs before that loop must not read a keyword.
        /// </summary>
        protected DataPrimitif<string>[] m_Keywords = new DataPrimitif<string>[5];
        protected DataPrimitif<DateTime> m_LastCreationRequest = new DataPrimitif<DateTime>();
        protected DataPrimitif<byte> m_RetryCounter = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_IsTrain = new DataPrimitif<bool>();
        protected DataPrimitif<uint> m_BorneInBackUp = new DataPrimitif<uint>();
        protected DataPrimitif<uint> m_BorneOutBackUp = new DataPrimitif<uint>();
        protected DataPrimitif<bool> m_EditIn = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_EditOut = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_ClipOverTwoDays = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_NbDaysTOD = new DataPrimitif<int>();
        protected DataPrimitif<int> m_NbDaysUSR = new DataPrimitif<int>();
        protected DataPrimitif<int> m_AssetID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Category = new DataPrimitif<int>();
        /// <summary>
        /// Despite its name this holds a MakeClipSource enum value stored as a byte, not a bool
        /// flag.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.MakeClipSource, byte> m_FromChannelExplorer = new DataEnum<CIPRemoteConstants.MakeClipSource, byte>();
        protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_PurgeDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_GroupGuid = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_GroupType = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_CreatedForTimeLine = new DataPrimitif<bool>();
        /// <summary>
        /// The profile object and ProfileID are separate holders; the constructor sets only the
        /// profile object, so ProfileID is not derived from it here.
        /// </summary>
        protected DataObject<IDAProfile> m_Profile = new DataObject<IDAProfile>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        /// <summary>
        /// Primary and secondary timecode kinds share the TC_PRIMARY enum type and byte storage.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_PrimaryType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_SecondaryType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
        protected DataObject<TimeCode> m_SecondaryTCIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_SecondaryTCOut = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_SecondaryLimitIn = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_SecondaryLimitOut = new DataObject<TimeCode>();
        protected DataPrimitif<Guid> m_AssetGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<Guid> m_GangGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<Guid> m_FillAndKeyGuid = new DataPrimitif<Guid>();
        protected DataPrimitif<string> m_TapeID = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
        protected DataPrimitif<string> m_ThirdParty_ID = new DataPrimitif<string>();
        protected DataPrimitif<string> m_FileName = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataPrimitif<uint> m_VirtualLsmSerialNum = new DataPrimitif<uint>();
        protected DataPrimitif<short> m_VirtualLsmID = new DataPrimitif<short>();
        protected DataPrimitif<char> m_VirtualCamera = new DataPrimitif<char>();
        protected DataPrimitif<string> m_VirtualDisplayLsmKey = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey1 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey2 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey3 = new DataPrimitif<string>();
        protected DataPrimitif<string> m_VirtualSortLsmKey4 = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_Is3D = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_DualStream = new DataPrimitif<bool>();
        protected DataObject<TimeCode> m_TCSourceUSR = new DataObject<TimeCode>();
        protected DataObject<TimeCode> m_TCSourceTOD = new DataObject<TimeCode>();
        /// <summary>
        /// PrimaryTypeTCSource pairs with the two TCSource timecodes above it and uses the same
        /// TC_PRIMARY enum as the primary and secondary kinds.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_PrimaryTypeTCSource = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
        /// <summary>
        /// The offset is a long, unlike the int durations and uint bounds elsewhere in the class.
        /// </summary>
        protected DataPrimitif<long> m_OffsetTC = new DataPrimitif<long>();
        protected DataEnum<CIPRemoteConstants.AssetItemType, byte> m_AssetItemType = new DataEnum<CIPRemoteConstants.AssetItemType, byte>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        /// <summary>
        /// Unlike its neighbours this holder is private, so derived classes must reach it through a
        /// member rather than the field.
        /// </summary>
        private DataPrimitif<bool> m_IsDNxHD10b = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_IsLight = new DataPrimitif<bool>();

        private bool LOGINFOS = true;

        /// <summary>
        /// The class name "Clip" and two numeric arguments go to the base constructor; all field
        /// initializers have already run by the time the base constructor starts.
        /// </summary>
        public Clip()
            : base("Clip", 6, 2)
        {
            // The profile is created through the DAFactory singleton with the owner name "Clip"
            // and stored as the holder's Value; if the factory throws, construction of the Clip
            // fails.
            m_Profile.Value = DAFactory.Instance.CreateIDAProfile("Clip");
            // A byte counter is enough because the array length is fixed at 5; the loop follows
            // m_Keywords.Length, so resizing the array needs no change here.
            for (byte cptParser = 0; cptParser < m_Keywords.Length; cptParser++)
            {
                m_Keywords[cptParser] = new DataPrimitif<string>();
            }
        }
    
        /// <summary>
        /// The flag is passed unchanged to the base Reset, so this method decides nothing about
        /// field selection itself.
        /// </summary>
        public void Reset(bool _ResetFieldSelector)
        {
            try
            {
                // The base reset must come first; running the TrainValid step before it would let
                // the base reset clear the value again.
                base.Reset(_ResetFieldSelector);
                // TrainValid is re-initialised to 1 through InitValue, so a reset clip holds 1
                // here instead of whatever the base reset leaves.
                TrainValid.InitValue(Convert.ToByte(1));
            }
            catch (Exception _e)
            {
                // Exceptions are logged under m_LogType and swallowed, so the caller gets no
                // signal; if base.Reset throws, the TrainValid step is skipped and the object may
                // be left partly reset.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }
    }
}
