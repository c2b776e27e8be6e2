/*
 * Checks and repairs a per-interface TCP registry setting for the software player, and defines the
 * plain data holders the player controller passes around: per-channel state, clip summaries and
 * clip metadata, keywords, source and transfer records, and a sortable shuttle channel entry.
 * CheckNetwork is a standalone static routine. It walks the active non-loopback adapters, writes a
 * missing TcpAckFrequency value of 1, and warns the user once that a restart is needed. The data
 * classes mostly hold public fields or pass-through properties, with defaults such as -1 for IDs
 * and empty strings for names. CChannelInfos derives its zero-based index and bit mask from its
 * channel number. ShuttleChannelInfo orders entries by machine number, then by player index, so a
 * sorted list visits players in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RenlaNix;
using System.Drawing;
using System.Data;
using System.Net.NetworkInformation;
using IpdDataObject;
using IpdUtilities;
using LorviDor;
using System.Drawing.Imaging;
using CIpRemoteCom;
using LoggingManager;
using CIpDbParamManager;
using EdlManager;
using TimeLineObjects;
using Microsoft.Win32;
using System.Windows.Forms;
using CIpRemoteDb;

namespace PlayerControler
{
	#region Class CheckNetworkConfiguration

    public class CheckNetworkConfiguration
    {
        /// <summary>
        /// Log category passed to every log call in this class.
        /// </summary>
        private static int m_LogType = 44;

        /// <summary>
        /// Check if the network is correctly configured for the software player
        /// </summary>
        /// <returns>true if well configured, false in the opposite</returns>
        public static bool CheckNetwork()
        {
            NetworkInterface[] InterfaceArray;
            // Starts true and drops to false only when some adapter lacked the value. An exception
            // thrown before that point still yields true, since the catch only logs.
            bool isConfig = true;
            try
            {
                // Opened read-only. If the interfaces key is absent this returns null, nothing is
                // checked, and the method returns true.
                RegistryKey RootKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\Tcpip\\Parameters\\Interfaces\\");
                if (RootKey != null)
                {
                    //Retrieve the list of interface
                    InterfaceArray = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

                    // Loopback adapters and adapters whose operational status is not Up are
                    // skipped; every other adapter is checked.
                    for (int i = 0; i < InterfaceArray.Length; ++i)
                    {
                        //Make sure the interface is up
                        if (InterfaceArray[i].NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                            InterfaceArray[i].OperationalStatus == OperationalStatus.Up)
                        {
                            // The adapter Id is used directly as the subkey name under the
                            // interfaces key. The subkey is opened writable because a missing
                            // value is created below. An adapter with no matching subkey is
                            // skipped silently.
                            RegistryKey InterfaceKey = RootKey.OpenSubKey(InterfaceArray[i].Id, true);
                            if (InterfaceKey != null)
                            {
                                //Check the TcpAckFrequency value
                                object objValue = InterfaceKey.GetValue("TcpAckFrequency");
                                // Only a missing value counts as misconfigured. An existing value
                                // is left untouched whatever it holds, so a value other than 1
                                // still passes.
                                if (objValue == null)
                                {
                                    // Writes 1 as a DWORD and logs a critical entry for each
                                    // adapter that lacked it. As the log text says, the setting
                                    // only applies after the workstation restarts.
                                    InterfaceKey.SetValue("TcpAckFrequency", 1, RegistryValueKind.DWord);
                                    Log.CLog.Log.AddCritical(m_LogType, "The software player is not correctly configured.  You must restart the workstation to apply the correct settings.");
                                    isConfig = false;
                                }
                                InterfaceKey.Close();
                            }
                        }
                    }
                    RootKey.Close();
                    // The warning dialog is shown at most once per call, after every adapter has
                    // been processed, even if several adapters were fixed.
                    if (false == isConfig)
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(JallaDex.JallaDex.RsxMgr.GetString("SOFTWARE_PLAYER_PARAMETERS_BADLY_CONFIGURED"),
                        JallaDex.JallaDex.RsxMgr.GetString("SOFTWARE_PLAYER_PARAMETERS"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, for example from lacking rights to write under LocalMachine, is
                // logged. The isConfig value reached so far is then returned.
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return isConfig;
        }
    }

	#endregion	//Class CheckNetworkConfiguration

	#region Class CChannelInfos

    /// <summary>
    /// State of one player channel on a server, identified for equality by serial number, channel
    /// number and channel type. Reset gives every field its empty default and is run by the
    /// constructor.
    /// </summary>
    public class CChannelInfos
    {
        /// <summary>Kinds of the MS list a channel plays (MSListType): a ganged list, a clip library or a train.</summary>
        public enum MSListsType : byte { Ganged = RenlaNix.CIPRemoteConstants.MsListType.GANGED, Library, Train }

        #region Accesseurs
        public int LsmSerialNumber 
        {
            set { m_LsmSerialNumber = value; }
            get { return m_LsmSerialNumber; }
        }//get et set LsmSerialNumber

        public string DefaultName 
        {
            set { m_DefaultName = value; }
            get { return m_DefaultName; }
        }//get et set DefaultName

        public int PlayerLiveTrainLsmSN
        {
            set { m_PlayerLiveTrainLsmSN = value; }
            get { return m_PlayerLiveTrainLsmSN; }
        }//get et set PlayerLiveTrainLsmSN
        public string PlayerLiveTrainCamera
        {
            set { m_PlayerLiveTrainCamera = value; }
            get { return m_PlayerLiveTrainCamera; }
        }//get et set PlayerLiveTrainCamera

        public CIPRemoteConstants.Mode Mode 
        {
            set { m_Mode = value; }
            get { return m_Mode; }
        }//get et set Mode
   
        /// <summary>
        /// Reset sets this, like FillKeyID, to -1, while the matching position and type bytes go to
        /// 0.
        /// </summary>
        public int MSListID 
        {
            set { m_MSListID = value; }
            get { return m_MSListID; }
        }//get et set MSListID
        public byte MSListPos 
        {
            set { m_MSListPos = value; }
            get { return m_MSListPos; }
        }//get et set MSListPos
        public byte MSListType 
        {
            set { m_MSListType = value; }
            get { return m_MSListType; }
        }//get et set MSListType

        public int FillKeyID 
        {
            set { m_FillKeyID = value; }
            get { return m_FillKeyID; }
        }//get et set FillKeyID
        public byte FillKeyPos 
        {
            set { m_FillKeyPos = value; }
            get { return m_FillKeyPos; }
        }//get et set FillKeyPos
        public byte FillKeyType 
        {
            set { m_FillKeyType = value; }
            get { return m_FillKeyType; }
        }//get et set FillKeyType

        public byte MSUnsync 
        {
            set { m_MSUnsync = value; }
            get { return m_MSUnsync; }
        }//get et set MSUnsync
        public string ChannelName 
        {
            set { m_ChannelName = value; }
            get { return m_ChannelName; }
        }//get et set ChannelName
        public int ChannelNum 
        {
            set { m_ChannelNum = value; }
            get { return m_ChannelNum; }
        }//get et set ChannelNum
        /// <summary>
        /// Zero-based form of the 1-based channel number: channel 3 gives 2. After Reset the number
        /// is 0, so this gives -1.
        /// </summary>
        public int ChannelIndex
        {
            get { return (m_ChannelNum) - 1; }
        }//lecture seule ChannelIndex
        /// <summary>
        /// One bit per channel, bit n-1 for channel n: channel 5 gives 0x10. Only channels 1 to 6
        /// map to a bit. Any other number, including the 0 left by Reset, gives -1, which has every
        /// bit set.
        /// </summary>
        public int ChannelMask
        {
            get 
            {
                switch (m_ChannelNum)
                {
                    case 1: return 0x00000001;
                    case 2: return 0x00000002;
                    case 3: return 0x00000004;
                    case 4: return 0x00000008;
                    case 5: return 0x00000010;
                    case 6: return 0x00000020;
                    default: return -1;
                }
            }
        }//lecture seule ChannelMask

        public CIPRemoteConstants.LsmChannelType Type 
        {
            set { m_Type = value; }
            get { return m_Type; }
        }//get et set Type
        public int NumUser 
        {
            set { m_NumUser = value; }
            
            get { return m_NumUser; }
        }//get et set NumUser

        public uint RoutageMachineNum
        {
            set { m_RoutageMachineNum = value; }
            get { return m_RoutageMachineNum; }
        }//get et set RoutageMachineNum
        public byte PgmPrvType 
        {
            set { m_PgmPrvType = value; }
            get { return m_PgmPrvType; }
        }//get et set PgmPrvType
        
        public bool PrvWithPgmCLCued
        {
            set { m_PrvWithPgmCLCued = value; }
            get { return m_PrvWithPgmCLCued; }
        }//get et set PrvWithPgmCLCued

        /// <summary>
        /// The getter is computed on every read by asking the user manager, passing the serial
        /// number, the channel type and the channel number cast to a byte.
        /// </summary>
        public bool CanIControl
        {
            get { return UserManager.CUserManager.UserManager.CanViewRessource(m_LsmSerialNumber, m_Type, (byte)m_ChannelNum, true); }
            set { m_CanIControl = value; }
        }//get et set CanIControl
        #endregion

        //Member Variables
        private int m_LsmSerialNumber;
        private string m_DefaultName;
        private int m_PlayerLiveTrainLsmSN;
        private string m_PlayerLiveTrainCamera;
        private CIPRemoteConstants.Mode m_Mode;

        //Mosaic List
        private int m_MSListID;
        private byte m_MSListPos;
        private byte m_MSListType;

        //Fill&Key
        private int m_FillKeyID;
        private byte m_FillKeyPos;
        private byte m_FillKeyType;

        //Others
        private byte m_MSUnsync;
        private string m_ChannelName;
        private int m_ChannelNum;
        private CIPRemoteConstants.LsmChannelType m_Type;
        private int m_NumUser;
        private uint m_RoutageMachineNum; //NumMachine porteur du PGMPRV mask
        private byte m_PgmPrvType;
        private bool m_PrvWithPgmCLCued;
        private bool m_CanIControl;
        /// <summary>
        /// Reset replaces this with a new instance without calling that instance's Reset, so its
        /// IdClip is still null.
        /// </summary>
        private CClipInfoForGC m_ClipForGC;

        /// <summary>
        /// Exceptions from Reset are swallowed here as well, so construction never fails from it.
        /// </summary>
        public CChannelInfos()
        {
            try
            {
                Reset();
            }
            catch { }
        }//constructeur

        /// <summary>
        /// IDs go to -1, counts and type bytes to 0, and strings to empty. Control permission and
        /// m_Type are written through their fields; m_Type gets the enum's zero value, whatever
        /// member that is.
        /// </summary>
        public void Reset()
        {
            try
            {
                LsmSerialNumber =     0;
                DefaultName =         "";
                PlayerLiveTrainLsmSN = 0;
                PlayerLiveTrainCamera = "";
                MSListID =            -1;
                MSListPos =           0;
                MSListType =          0;
                FillKeyID =           -1;
                FillKeyPos =          0;
                FillKeyType =         0;
                ChannelName =         "";
                ChannelNum =          0;
                MSUnsync =            0;
                RoutageMachineNum =   0;
                PgmPrvType =          0;
                PrvWithPgmCLCued =    false;
                m_CanIControl =        true;
                m_Type =              0;
                m_ClipForGC =         new CClipInfoForGC();
            }
            catch { }
        }//fonction qui reset une classe

        /// <summary>
        /// Check if this channel is in PGM or PRV mode
        /// </summary>
        /// <returns>true if this channel is in PGM or PRV</returns>
        public bool IsPgmPrvMode()
        {
            try
            {
                // PgmPrvType is kept as a byte, so each enum member is converted to a byte before
                // comparing. Any value matching neither the program nor the preview member returns
                // false.
                if (PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PT_PGM) ||
                    PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PT_PRV))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }//fin de IsPgmPrvMode()

        public bool IsPgmChannel()
        {
            try
            {
                // Same byte comparison as IsPgmPrvMode, but for the program member alone.
                if (PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PT_PGM))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }//fin de IsPgmChannel()

        public bool IsPrvChannel()
        {
            try
            {
                // Same byte comparison as IsPgmPrvMode, but for the preview member alone.
                if (PgmPrvType == Convert.ToByte(CIPRemoteConstants.PgmPrvType.PT_PRV))
                {
                    return true;
                }
            }
            catch { }
            return false;
        }//fin de IsPrvChannel()

        public CClipInfoForGC ClipForGC
        {
            get { return m_ClipForGC; }
            set { m_ClipForGC = value; }
        }


        /// <summary>
        /// Two channels are equal when channel number, serial number and type all match, whatever
        /// their names, mode or list fields. Any object that is not a CChannelInfos falls back to
        /// reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj is CChannelInfos)
                {
                    return ((CChannelInfos)obj).ChannelNum == ChannelNum && ((CChannelInfos)obj).LsmSerialNumber == LsmSerialNumber && ((CChannelInfos)obj).Type == Type;
                }
            }
            catch { }
            return base.Equals(obj);
        }

    }//fin class

	#endregion	//Class CChannelInfos

	#region Class CClipSummary

    /// <summary>
    /// Short clip description for lists. SourceName takes the localized unknown text, and Thumbnail
    /// the first entry of the 128x98 image list, each time an instance is built.
    /// </summary>
    public class CClipSummary
    {
        public int          IPClipID                     = -1;
        public string       ClipName                     = "";
        public string       SourceLouthID                = "";
        public string       SourceName                   = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
        public short        LsmID;
        public int          LsmSerialNum;
        public string       DisplayLsmKey                = "";
        public string       Camera                       = "";
        public int          Duration;
        public byte         VideoFormat;
        public Image        Thumbnail                    = IpdImages.ipdImage.imageList128x98.Images[0];
        public string       VarID                        = "";
        public string       LouthID                      = "";
        public CIPRemoteConstants.TC_PRIMARY
                            PrimaryTcType                = CIPRemoteConstants.TC_PRIMARY.INVALID;
        public bool         DisplayForLastClip;

        /// <summary>
        /// Picks a localized template and replaces %1 with DisplayLsmKey and %2 with SourceName. An
        /// empty SourceName selects the template that has only %1.
        /// </summary>
        public string ClipInfo
        {
            get
            {
                if (SourceName != "")
                {
                    return JallaDex.JallaDex.RsxMgr.GetString("CLIPINFO_DISPLAYNAME_ON_SOURCE").Replace("%1", this.DisplayLsmKey).Replace("%2", this.SourceName);
                }
                else
                {
                    return JallaDex.JallaDex.RsxMgr.GetString("CLIPINFO_DISPLAYNAME").Replace("%1", this.DisplayLsmKey);
                }
            }
        }

        /// <summary>
        /// Two layouts. By default it is key - name (source), e.g. 1A - Goal (Cam2). With
        /// DisplayForLastClip set it is name (key on source), e.g. Goal (1A on Cam2). Unlike
        /// ClipInfo, the word "on" here is not localized.
        /// </summary>
        public override string ToString()
        {
            if (DisplayForLastClip == false)
            {
                return DisplayLsmKey + " - " + ClipName + " (" + SourceName + ")";
            }
            else
            {
                return ClipName + " (" + DisplayLsmKey + " on " + SourceName + ")";
            }
        }
    }

	#endregion	//Class CClipSummary

	#region Class CClipInfoForGC

    /// <summary>
    /// Clip data shown for a channel. IPClipID defaults to -1 and the strings to empty, while
    /// IdClip stays null until Reset runs.
    /// </summary>
    public class CClipInfoForGC
    {
        public int IPClipID = -1;
        public string ClipName = "";
        public string DisplayLsmKey = "";
        public string CurTC = "";
        public IDLSMEx IdClip;

        public void Reset()
        {
            IPClipID = -1;
            ClipName = "";
            DisplayLsmKey = "";
            CurTC = "";
            // Unlike the field initializers, Reset also allocates a fresh IdClip.
            IdClip = new IDLSMEx();
        }
    }

	#endregion	//Class CClipInfoForGC

	#region Class CClipIPInfos

    /// <summary>
    /// Full metadata record for one clip: interest, keywords, protection, fill and key link,
    /// source, publishing groups, linked clips, owner and transfer history. Every list starts empty
    /// rather than null. ProtectedStatus starts at 255, and CreationDate takes the construction
    /// time.
    /// </summary>
    public class CClipIPInfos
    {
        public byte             InterestLevel;
        public List<CKeyword>   Keywords                                = new List<CKeyword>();
        public short            ProtectedStatus                         = 255;
        public CIPRemoteConstants.FillAndKeyType
                                FillKeyType;
        public string           FillAndKeyLouthID                       = "";
        public int              IPClipID;
        public bool             IsTrain;
        public CSourceInfo      SourceInfo                              = new CSourceInfo();
        public DateTime         CreationDate                            = DateTime.Now;
        public List<int>        PublishedGroupIDs                       = new List<int>();
        public List<CClipSummary>
                                LinkedClips                             = new List<CClipSummary>();
        public Image            Thumbnail                               = IpdImages.ipdImage.imageList128x98.Images[0];
        public string           OwnerLogin                              = "XT Generic User";
        public string           OwnerName                               = "";
        public List<CTransfertInfo>
                                Transferts                              = new List<CTransfertInfo>();

        /// <summary>
        /// This method check if there is a fill link
        /// </summary>
        /// <returns>True if the clip has a fill link, false if not</returns>
        public bool HasFillKeyLink() 
        {
            bool e = false;
            try 
            {
                // Both conditions are required: a link type other than FAKT_NONE and a non-empty
                // linked id. A null id makes Length throw; the exception is caught and false is
                // returned.
                if (FillKeyType != CIPRemoteConstants.FillAndKeyType.FAKT_NONE && FillAndKeyLouthID.Length > 0)
                {
                    e = true;
                }
            }
            catch {}
            return e;
        }
    }

	#endregion	//Class CClipIPInfos

	#region Class CClipIPInfosUpdatable

    /// <summary>
    /// Carries interest level, keywords, fill and key type, published groups and thumbnail, the
    /// same kinds of values CClipIPInfos holds. Here the group list is named PublishedGroups rather
    /// than PublishedGroupIDs.
    /// </summary>
    public class CClipIPInfosUpdatable
    {
        public byte                 InterestLevel;
        public List<CKeyword>       Keywords                                = new List<CKeyword>();
        public CIPRemoteConstants.FillAndKeyType
                                    FillKeyType;
        public List<int>            PublishedGroups                         = new List<int>();
        public Image                Thumbnail                               = IpdImages.ipdImage.imageList128x98.Images[0];
    }

	#endregion	//Class CClipIPInfosUpdatable

	#region Class CKeyword

    /// <summary>
    /// Keyword text paired with a numeric ID that defaults to -1.
    /// </summary>
    public class CKeyword
    {
        #region Member Variables
        public  int       ID          =   -1;
        public  string    Value       =   "";
        #endregion

        public override string ToString()
        {
            return Value;
        }
        /// <summary>
        /// Equality compares the Value text only, case-sensitively, so two keywords with different
        /// IDs but the same text are equal. List lookups such as Contains and Remove go through
        /// this method.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CKeyword)
            {
                return ((CKeyword)obj).Value.Equals(Value);
            }
            else
            {
                return base.Equals(obj);
            }
        }
    }

	#endregion	//Class CKeyword

	#region Class CSourceInfo

    /// <summary>
    /// Both names take the localized unknown text when an instance is built.
    /// </summary>
    public class CSourceInfo
    {
        public string SourceName    = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
        public string XTName        = JallaDex.JallaDex.RsxMgr.GetString("UNKNOWN");
    }

	#endregion	//Class CSourceInfo

	#region Class CTransfertInfo

    /// <summary>
    /// One transfer job record. JobID defaults to -1 and Status to UNDEFINED. Start and end times
    /// both take the construction time, and Duration stays zero until it is set.
    /// </summary>
    public class CTransfertInfo
    {
        public int                                              JobID               =   -1;
        public CIPRemoteConstants.XFileBackupType
                                                                TargetType;
        public string                                           TargetName          =   "";
        public CIPRemoteConstants.XFileBackupStatus
                                                                Status              =   CIPRemoteConstants.XFileBackupStatus.UNDEFINED;
        public string                                           ErrorMsg            =   "";
        public DateTime                                         StartTime           =   DateTime.Now;
        public DateTime                                         EndTime             =   DateTime.Now;
        public TimeSpan                                         Duration            =   TimeSpan.Zero;
    }

	#endregion	//Class CTransfertInfo

	#region Class ShuttleChannelInfo

    /// <summary>
    /// This class is used to call the players in the right order.  When the letter change, the shuttle wheel has controls over a different channel.
    /// </summary>
    class ShuttleChannelInfo : System.IComparable
    {
        /// <summary>
        /// Starts at -1, but the only constructor always overwrites it.
        /// </summary>
        public int  PlayerSerialNumber      =   -1;
        public byte PlayerIndex;
        public uint MachineNum;

        public ShuttleChannelInfo(int _PlayerSerialNumber, byte _PlayerIndex, uint _MachineNum)
        {
            PlayerSerialNumber = _PlayerSerialNumber;
            PlayerIndex = _PlayerIndex;
            MachineNum = _MachineNum;
        }

        #region IComparable Members

        /// <summary>
        /// Orders by MachineNum first, then by PlayerIndex within the same machine. For example,
        /// (machine 1, index 3) sorts before (machine 2, index 0), and (2, 1) sorts before (2, 4)
        /// because 1 - 4 is negative. Both bytes widen to int before subtracting, so the difference
        /// cannot wrap. Against any object that is not a ShuttleChannelInfo, including null, this
        /// instance reports itself as smaller.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is ShuttleChannelInfo)
            {
                if (((ShuttleChannelInfo)obj).MachineNum == MachineNum && ((ShuttleChannelInfo)obj).PlayerIndex == PlayerIndex)
                {
                    return 0;
                }
                if (((ShuttleChannelInfo)obj).MachineNum == MachineNum)
                {
                    return PlayerIndex - ((ShuttleChannelInfo)obj).PlayerIndex;
                }
                else
                {
                    if (MachineNum < ((ShuttleChannelInfo)obj).MachineNum)
                    {
                        return -1;
                    }
                    else if (MachineNum == ((ShuttleChannelInfo)obj).MachineNum)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            return -1;
        }

        #endregion
    }

	#endregion	//Class ShuttleChannelInfo

}
