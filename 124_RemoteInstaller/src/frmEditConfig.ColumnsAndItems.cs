/*
 * Adds the nested helper types and enums used by the frmEditConfig form. The small holder classes
 * stand for items shown in lists and grids: ToString returns the name, and Equals compares by ID,
 * or by ID and name. UserList and TargetList collect entries and turn them into an ID array or a
 * string of names joined by semicolons. The column enums give each grid or data column an integer
 * position from its place in the enum. Several enums repeat the same names in a different order,
 * so a member's value depends on which enum it comes from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

// CVShared Library
using CLog = Log.CLog;
using NetConfiguration;

// DbManager Lib
using CIpRemoteDb;

// Remote Installer
using IpdDataObject;

namespace Remote_Installer
{
    public partial class frmEditConfig : Form
    {

        /// <summary>
        /// Members are numbered from 0 in the order written; UnKnown comes last with value 17.
        /// </summary>
        public enum EditMode
        {
			All,
			Routage,
			SynchroDB,
			IPDirector,
			IPScheduler,
			DataBase,
			General,
			GeneralWithRoutageRunning,
			GeneralWithSynchroRunning,
			GeneralWithIPDRunning,
			VtrEngine,
			IPDrive,
			SerialCommunication,
			IPApi,
            CydaRia,
            DirectorsCut,
            GeneralWithUseRunning,
            UnKnown
        }

        #region Editing item class

        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------
        //                              Editing item class
        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------

        class XFileItem
        {
            /// <summary>
            /// Pairs an X file ID with a display name; the ID drives equality, and the name is what
            /// list controls show through ToString.
            /// </summary>
            private int m_XFileID;
            private string m_Name;

            public int XFileID
            {
                get { return m_XFileID; }
            }
            public string Name
            {
                get { return m_Name; }
            }

            public XFileItem(int _XFileID, string _Name)
            {
                m_XFileID = _XFileID;
                m_Name = _Name;
            }

            public override string ToString()
            {
                return m_Name;
            }

            /// <summary>
            /// Matches another XFileItem by ID or a boxed int equal to the ID, so an item with
            /// XFileID 5 returns true for Equals(5) as well as for another item with ID 5.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj is XFileItem)
                    return ((XFileItem)obj).XFileID == XFileID;

                if (obj is int)
                    return (int)obj == XFileID;

                return base.Equals(obj);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Three byte settings with no range checks; a new instance has all three at 0 until they
        /// are set.
        /// </summary>
        class FCPAdvancedParameters
        {
            private byte m_FCPPadOutputToIMX50;
            private byte m_FCPStereoMono;
            private byte m_FCPAudioBitsNumber;

            public byte FCPPadOutputToIMX50
            {
                get { return m_FCPPadOutputToIMX50; }
                set { m_FCPPadOutputToIMX50 = value; }
            }

            public byte FCPStereoMono
            {
                get { return m_FCPStereoMono; }
                set { m_FCPStereoMono = value; }
            }

            public byte FCPAudioBitsNumber
            {
                get { return m_FCPAudioBitsNumber; }
                set { m_FCPAudioBitsNumber = value; }
            }

            public FCPAdvancedParameters()
            {

            }
        }

        class UserList
        {
            private List<User> m_UserList;
            /// <summary>
            /// Log category for exceptions caught in ToString; it is shared by every UserList.
            /// </summary>
            private static int m_LogType = 55;


            public void Clear()
            {
                m_UserList.Clear();
            }

            public void Add(User _user)
            {
                m_UserList.Add(_user);
            }

            /// <summary>
            /// IDs come out in the order the users were added, and duplicates are kept.
            /// </summary>
            public int[] IdToArray()
            {
                List<int> temp = new List<int>();
                foreach (User user in m_UserList)
                {
                    temp.Add(user.Id);
                }
                return temp.ToArray();
            }

            public int Count
            {
                get { return m_UserList.Count; }
            }

            /// <summary>
            /// Each name is prefixed with ';' and the first character is then dropped; for example,
            /// users "A" and "B" build ";A;B" and return "A;B". An empty list skips the Substring
            /// call and returns "".
            /// </summary>
            public override string ToString()
            {
                string result = string.Empty;

                try
                {
                    foreach (User user in m_UserList)
                    {
                        result += string.Format(";{0}", user.Name);
                    }

                    if (m_UserList.Count > 0)
                    {
                        result = result.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                return result;

            }

            public UserList()
            {
                m_UserList = new List<User>();
            }
        }

        class User
        {
            /// <summary>
            /// A User built with the parameterless constructor has ID -1 and an empty name until
            /// its properties are set.
            /// </summary>
            private int m_ID = -1;
            private string m_Name = string.Empty;

            public User()
            {

            }

            public User(int _id, string _name)
            {
                m_ID = _id;
                m_Name = _name;
            }

            public int Id
            {
                get { return m_ID; }
                set { m_ID = value; }
            }

            public string Name
            {
                get { return m_Name; }
                set { m_Name = value; }
            }

        }

        class TargetList
        {
            private List<Target> m_TargetList;
            /// <summary>
            /// Log category for exceptions caught in ToString; it is shared by every TargetList.
            /// </summary>
            private static int m_LogType = 55;

            public void Clear()
            {
                m_TargetList.Clear();
            }

            public void Add(Target _target)
            {
                m_TargetList.Add(_target);
            }

            /// <summary>
            /// Same pattern as UserList: target IDs in insertion order, duplicates kept.
            /// </summary>
            public int[] IdToArray()
            {
                List<int> temp = new List<int>();
                foreach (Target target in m_TargetList)
                {
                    temp.Add(target.Id);
                }
                return temp.ToArray();
            }

            public int Count
            {
                get { return m_TargetList.Count; }
            }

            /// <summary>
            /// Joins target names with ';' by prefixing each one and dropping the leading
            /// separator; two targets "X" and "Y" give "X;Y", and an empty list gives "".
            /// </summary>
            public override string ToString()
            {
                string result = string.Empty;

                try
                {
                    foreach (Target target in m_TargetList)
                    {
                        result += string.Format(";{0}", target.Name);
                    }

                    if (m_TargetList.Count > 0)
                    {
                        result = result.Substring(1);
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                return result;

            }

            public TargetList()
            {
                m_TargetList = new List<Target>();
            }
        }

        class Target
        {
            /// <summary>
            /// A Target built with the parameterless constructor has ID -1 and an empty name.
            /// </summary>
            private int m_ID = -1;
            private string m_Name = string.Empty;

            public Target()
            {

            }

            public Target(int _id, string _name)
            {
                m_ID = _id;
                m_Name = _name;
            }

            public int Id
            {
                get { return m_ID; }
                set { m_ID = value; }
            }

            public string Name
            {
                get { return m_Name; }
                set { m_Name = value; }
            }
        }

        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------
        //						    ForeignKeyObject
        //--------------------------------------------------------------------------------
        //--------------------------------------------------------------------------------

        public class ForeignKeyObject
        {
            #region FIELDS

            protected int m_ID;
            protected string m_Name;

            #endregion

            //--------------------------------------------------------------------------------

            #region PROPERTIES

            public ForeignKeyObject()
            {
                // An unset key has ID -1 and an empty name.
                m_ID = -1;
                m_Name = string.Empty;
            }

            public ForeignKeyObject(int _id, string _name)
            {
                m_ID = _id;
                m_Name = _name;
            }

            //--------------------------------------------------------------------------------

            public int ID
            {
                set { m_ID = value; }
                get { return m_ID; }
            }

            //--------------------------------------------------------------------------------

            public string Name
            {
                set { m_Name = value; }
                get { return m_Name; }
            }

            #endregion

            //--------------------------------------------------------------------------------

            #region METHODS

            public override string ToString()
            {
                return m_Name;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Class comparison
            /// </summary>
            /// <param name="obj">Object to compare with this one</param>
            /// <returns>True if the object are the same</returns>
            public override bool Equals(object obj)
            {
                // Both ID and name must match; string == is ordinal and case-sensitive, so (3,
                // "A") and (3, "a") are not equal.
                ForeignKeyObject key = obj as ForeignKeyObject;

                if (key != null)
                {
                    return (m_ID == key.m_ID
                        && m_Name == key.m_Name);
                }

                // Objects that are not ForeignKeyObject go to the base comparison.
                return base.Equals(obj);
            }
            #endregion
        }
        #endregion

        #region Directory class

        /// <summary>
        /// Holds one directory entry in public fields; ToString returns Name, so a list control
        /// shows the name while the ID and path travel with the item.
        /// </summary>
        private class DirectoryRow
        {
            public int ID;
            public string Name = "";
            public string Path = "";

            public DirectoryRow(int _ID, string _Name, string _Path)
            {
                ID = _ID;
                Name = _Name;
                Path = _Path;
            }

            public override string ToString()
            {
                return Name;
            }
        }
        #endregion

        #region Information class
        /// <summary>
        /// Holds one entry with an ID, a name and an IP string in public fields; only the name is
        /// shown through ToString.
        /// </summary>
        private class CDM2Row
        {
            public int ID;
            public string Name = "";
            public string IP = "";

            public CDM2Row(int _ID, string _Name, string _IP)
            {
                ID = _ID;
                Name = _Name;
                IP = _IP;
            }

            public override string ToString()
            {
                return Name;
            }
        }
        #endregion

        #region Key class
        /// <summary>
        /// A key made of two ints; Equals is true only when both Key1 and Key2 match.
        /// </summary>
        private class KeyIntInt
        {
            public int Key1, Key2;

            public KeyIntInt(int _Key1, int _Key2)
            {
                Key1 = _Key1;
                Key2 = _Key2;
            }

            public override bool Equals(object obj)
            {
                KeyIntInt LookForKey = obj as KeyIntInt;

                if (LookForKey != null)
                {
                    return (Key1 == LookForKey.Key1 &&
                        Key2 == LookForKey.Key2);
                }
                return base.Equals(obj);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
        #endregion

        #region Grid column enums

        /// <summary>
        /// Kind of bulk action: Delete 0, Export 1, Import 2.
        /// </summary>
        public enum ActionMode
        {
            Delete,
            Export,
            Import
        }

	    /// <summary>
	    /// Stored as a byte, so values run 0 to 4, with Empty as 0.
	    /// </summary>
	    enum Application : byte
	    {
		    Empty,
		    RemoteP,
		    RemoteB,
		    VtrEngine,
		    Routing
	    }

        /// <summary>
        /// Column positions 0 to 7, from Name to XmlConfig.
        /// </summary>
        enum CDMColumn
        {
            Name,
            IpAdr,
            DestPath,
            HiResChannel,
            Config,
            Delete,
            SourceID,
            XmlConfig
        }

        /// <summary>
        /// ID is at position 0, ahead of the three gateway columns.
        /// </summary>
        public enum DirectorsCutColumn
        {
            ID,
            GatewayName,
            GatewayAddress,
            GatewayPort
        }

        enum ExportColumn
        {
            Name,
            ExportPath,
            Offset,
            Version
        }

        /// <summary>
        /// Seven positions; Status is 0 and EditCaract is 6.
        /// </summary>
        enum JobGridColumn
        {
            Status,
            Type,
            PeriodValue,
            PeriodUnit,
            LastExec,
            NextExec,
            EditCaract
        }

        /// <summary>
        /// Contains ID and the extra *Save, DirectoryID and SanPostfix members that
        /// NearLineGridColumn lacks, so the same name has different values in each: Directory is 3
        /// here and 1 in NearLineGridColumn.
        /// </summary>
        public enum NearLineColumn
        {
            ID,
            Name,
            NameSave,
            Directory,
            DirectorySave,
            FileFormat,
            XMLUnit,
            Default,
            StorageSystem,
            DirectoryID,
            AuthenticationMethod,
            Username,
            Password,
            ManagingMode,
            PLBackupType,
            AccessRight,
            Cluster,
            SanPostfix
        }

        /// <summary>
        /// Grid positions without the ID or saved-value members; Cluster is the last member, at 12.
        /// </summary>
        public enum NearLineGridColumn
        {
            Name,
            Directory,
            FileFormat,
            XMLUnit,
            Default,
            StorageSystem,
            AuthenticationMethod,
            Username,
            Password,
            ManagingMode,
            PLBackupType,
            AccessRight,
            Cluster
        }

        /// <summary>
        /// Mode and Role sit at 3 and 4, next to the display columns Color and Icon.
        /// </summary>
        public enum NetworkStorageColumn
        {
            ID,
            Name,
            Description,
            Mode,
            Role,
            Color,
            Icon
        }

        /// <summary>
        /// Name is 1 here, because ID comes first, but 0 in CydaRiaGridColumn.
        /// </summary>
        public enum CydaRiaColumn
        {
            ID,
            Name,
            Address
        }

        public enum CydaRiaGridColumn
        {
            Name,
            Address
        }

        /// <summary>
        /// LSMSerialNumber is 0 here but 6 in SourceItemColumn, so a position read from one enum
        /// does not fit the other.
        /// </summary>
        public enum PlayerItemColumn
        {
            LSMSerialNumber,
            Num,
            PlayerID,
            Name,
            Mode,
            Role
        }

        public enum SourceItemColumn
        {
            ID,
            SourceID,
            Name,
            Mode,
            Role,
            Num,
            LSMSerialNumber
        }

        /// <summary>
        /// Follows StorageItem's fields from ID at 0 to DefaultXT at 6; there is no NumUser column.
        /// </summary>
        public enum StorageColumn
        {
            ID,
            Name,
            TypeMachine,
            Mode,
            SerialNumber,
            NetworkID,
            DefaultXT
        }

        /// <summary>
        /// A single member, StorageType, at position 0.
        /// </summary>
        enum StoragePriorityColumn
        {
            StorageType
        }

        /// <summary>
        /// Columns shared by every target kind; DestinationPath is 3 here.
        /// </summary>
        enum TargetsAllColumn
        {
            ID,
            Name,
            Type,
            DestinationPath,
            XMLUnit,
            PublishedTo,
            Publish
        }

        /// <summary>
        /// Braveren-specific columns between Name and DestinationPath push PublishedTo to 11 and
        /// Publish to 12.
        /// </summary>
        enum TargetsBraverenColumn
        {
            ID,
            Name,
            BraverenType,
            BraverenIngestDevice,
            WorkspaceName,
            User,
            Password,
            DestinationPath,
            AAF,
            XMLUnit,
            PLBackupType,
            PublishedTo,
            Publish
        }

        /// <summary>
        /// Has separate hi-res and lo-res path and XML unit columns plus DSN connection columns;
        /// Publish is last, at 14.
        /// </summary>
        enum TargetsCEColumn
        {
            ID,
            Name,
            HiResDestinationPath,
            FileFormat,
            HiResXMLUnit,
            LoResPath,
            XMLUnitLoRes,
            DSNName,
            DSNUser,
            DSNPassword,
            XMLMetaData,
            XMLPath,
            PLBackupType,
            PublishedTo,
            Publish
        }

        /// <summary>
        /// Combines the columns of every target kind with no ID column, so positions differ from
        /// the per-kind enums: DestinationPath is 7 here, 3 in TargetsAllColumn and 2 in
        /// TargetsFCPColumn.
        /// </summary>
        enum TargetsColumn
        {
            Name,
            Type,
            BraverenType,
            IngestDeviceName,
            WorkspaceName,
            BraverenUser,
            BraverenPassword,
            DestinationPath,
            DestinationPathCombo,
            AAF,
            XMLUnit,
            FileFormat,
            FileFormatQT,
            SrcIP,
            SrcPort,
            DstIP,
            DstPort,
            User,
            Password,
            DestPage,
            LoResPath,
            XMLUnitLoRes,
            DSNName,
            DSNUser,
            DSNPassword,
            XMLMetaData,
            XMLPath,
            KeepIDs,
            FCPXml,
            QTMovieLocalPath,
            EDLPath,
            TargetList,
            PLBackupType,
            PublishedTo,
            ChooseTarget,
            Publish,
            FCPAdvancedParameters,
            Advanced
        }

        /// <summary>
        /// The FCP columns end with FCPAdvancedParameters and Advanced at 12 and 13, after Publish.
        /// </summary>
        enum TargetsFCPColumn
        {
            ID,
            Name,
            DestinationPath,
            FileFormat,
            XMLUnit,
            XMLMetaData,
            FCPXml,
            QTMovieLocalPath,
            EDLPath,
            PLBackupType,
            PublishedTo,
            Publish,
            FCPAdvancedParameters,
            Advanced
        }

        /// <summary>
        /// A group target lists its member targets in TargetList at 2, followed by ChooseTarget at
        /// 3.
        /// </summary>
        enum TargetsGroupColumn
        {
            ID,
            Name,
            TargetList,
            ChooseTarget,
            PublishedTo,
            Publish
        }

        /// <summary>
        /// All is 0 and the kinds up to Group take values 1 to 7, so the kinds from Alerts onward
        /// start at 8.
        /// </summary>
        public enum TargetsMode
        {
            All,
            SharedDrive,
            Braveren,
            FCP,
            CE,
            XT,
            XML,
            Group,
            // kinds of targets of an older version, that have no view in m_DataViewTargets
            Alerts,
            Emails,
            Notifications,
            Paging,
            SMS,
            FTP
        }

        /// <summary>
        /// Holds both hi-res and lo-res paths and XML units; Publish is last, at 11.
        /// </summary>
        enum TargetsSharedDriveColumn
        {
            ID,
            Name,
            DestinationPath,
            FileFormat,
            XMLUnit,
            LoResPath,
            XMLUnitLoRes,
            XMLMetaData,
            XMLPath,
            PLBackupType,
            PublishedTo,
            Publish
        }

        /// <summary>
        /// The smallest target layout, five columns with Publish at 4.
        /// </summary>
        enum TargetsXMLColumn
        {
            ID,
            Name,
            DestinationPath,
            PublishedTo,
            Publish
        }

        /// <summary>
        /// Holds source and destination address and port pairs at 2 to 5, followed by credential
        /// columns.
        /// </summary>
        enum TargetsXTColumn
        {
            ID,
            Name,
            SrcIP,
            SrcPort,
            DstIP,
            DstPort,
            User,
            Password,
            DestPage,
            XMLUnit,
            XMLPath,
            KeepIDs,
            PublishedTo,
            Publish
        }

        /// <summary>
        /// GrabType is 2 here but 0 in ThumbnailGridColumn, because the data columns start with the
        /// two IDs.
        /// </summary>
        public enum ThumbnailColumn
	    {
		    ID,
            XMLUnitID,
		    GrabType,
            ThumbnailPath
	    }

        /// <summary>
        /// Grid order puts the XML unit last, at 2.
        /// </summary>
        public enum ThumbnailGridColumn
        {
            GrabType,
            ThumbnailPath,
            XMLUnit
        }

        /// <summary>
        /// Fourteen positions from Name at 0 to Status at 13, with the Funct* flags at 7 to 11.
        /// </summary>
        enum XFileColumn
        {
            Name,
            XMLUnitPath,
            Default,
            UnitType,
            FallbackXMLUnit,
            XMLFilePrefix,
            ViewConfig,
            FunctClipBackup,
            FunctGrab,
            FunctPlaylistBackup,
            FunctStream,
            FunctXTGateway,
            DirectoryType,
            Status
        }

        /// <summary>
        /// Holds two address and port pairs: IPAdr and Port at 3 and 4, and IPAdr2 and Port2 at 5
        /// and 6.
        /// </summary>
        enum XTIPAdrColumn
        {	
            SerialNumber,
            NetNumber,
            Name,
            IPAdr,
            Port,
            IPAdr2,
            Port2,
            UserName,
            Psw
        }

        #endregion
    }
}
