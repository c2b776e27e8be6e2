using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using RenlaNix;

namespace Remote_Installer
{
    // The rows that the configuration editor (frmEditConfig) loads, edits and writes back: sources and players of
    // the recorders (the lo-res association), the scheduler jobs, the lo-res profiles, the SDTI networks and the
    // nearline clusters. Status (ObjectStatusInfo) tells what a save must do with each one.

    /// <summary>A job of the scheduler (table Job) and its characteristics.</summary>
    public class Job : IdentityDataStructure
    {
        public enum JobStatusEnum { ACTIVE, INACTIVE }
        public enum PeriodUnitEnum { minute, hour, day }

        public JobType Type;
        public JobStatusEnum JobStatus { get; set; }
        public PeriodUnitEnum PeriodUnit { get; set; }
        public int PeriodValue { get; set; }
        public DateTime LastExec { get; set; }
        public DateTime NextExec { get; set; }
        public int ExecBy;
        public bool Error;
        public List<JobCaract> Caracts = new List<JobCaract>();

        public Job(int _id, int _typeID, JobStatusEnum _status, PeriodUnitEnum _periodUnit, int _periodValue, DateTime _lastExec,
            DateTime _nextExec, int _execBy, bool _error) : base(_id)
        {
            Type = new JobType(_typeID, "", "");
            JobStatus = _status;
            PeriodUnit = _periodUnit;
            PeriodValue = _periodValue;
            LastExec = _lastExec;
            NextExec = _nextExec;
            ExecBy = _execBy;
            Error = _error;
        }

        public static bool IsNotDeleted(Job _job)
        {
            return _job.Status != ObjectStatus.Deleted;
        }
    }

    /// <summary>A kind of job (table JobType) and the characteristics a job of that kind has.</summary>
    public class JobType : IdentityDataStructure
    {
        public string Name;
        public string Description;
        public List<JobTypeCaract> Caracts = new List<JobTypeCaract>();

        public JobType(int _id, string _name, string _description) : base(_id)
        {
            Name = _name;
            Description = _description;
        }

        public override string ToString() { return Name; }
    }

    /// <summary>A characteristic of a kind of job (table JobTypeCaract).</summary>
    public class JobTypeCaract : IdentityDataStructure
    {
        public JobType Type;
        public string Key;
        public bool IsDirectory;
        public string Default;

        public JobTypeCaract(int _id, byte _typeID, string _key, bool _isDirectory, string _default) : base(_id)
        {
            Type = new JobType(_typeID, "", "");
            Key = _key;
            IsDirectory = _isDirectory;
            Default = _default;
        }
    }

    /// <summary>The value of a characteristic for a job (table JobCaract).</summary>
    public class JobCaract : ObjectStatusInfo
    {
        public int JobID;
        public JobTypeCaract Caract;
        public object Value;

        public JobCaract(int _jobID, int _caractID, object _value)
        {
            JobID = _jobID;
            Caract = new JobTypeCaract(_caractID, 0, "", false, "");
            Value = _value;
        }
    }

    /// <summary>An Evnetro studio (table EvnetroStudio), the value of the studio characteristic of a job.</summary>
    public class EvnetroStudio : IdentityDataStructure
    {
        public string Name;
        public string Description;

        public EvnetroStudio(int _id, string _name, string _description) : base(_id)
        {
            Name = _name;
            Description = _description;
        }

        public override string ToString() { return Name; }
    }

    /// <summary>A lo-res encoding profile (table LoResProfile).</summary>
    public class LoResProfile : IdentityDataStructure
    {
        public string Name;
        // A property: the profile's description label is bound to it (frmEditConfig.LoadDataLoResProfile).
        public string Description { get; set; }
        public DateTime Date;
        public string Profile;

        public LoResProfile(int _id) : this(_id, "", "", DateTime.Now, "") { }

        public LoResProfile(int _id, string _name, string _description, DateTime _date, string _profile) : base(_id)
        {
            Name = _name;
            Description = _description;
            Date = _date;
            Profile = _profile;
        }

        public static bool IsNotDeleted(LoResProfile _profile)
        {
            return _profile.Status != ObjectStatus.Deleted;
        }

        public override string ToString() { return Name; }
    }

    /// <summary>An SDTI network (table NetworkStorage) and the storages on it.</summary>
    public class StorageNetwork : ObjectStatusInfo
    {
        public uint ID;
        public string Name;
        public string Description;
        public CIPRemoteConstants.Mode Mode;
        public CIPRemoteConstants.Role Role;
        public Color Color;
        public Image Icon;
        public List<StorageItem> StorageItems = new List<StorageItem>();

        public StorageNetwork(uint _id, string _name, string _description, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role,
            Color _color, Image _icon)
        {
            ID = _id;
            Name = _name;
            Description = _description;
            Mode = _mode;
            Role = _role;
            Color = _color;
            Icon = _icon;
        }

        public override string ToString() { return Name; }
    }

    /// <summary>The addresses of the machines of a nearline storage cluster (table StorageCluster).</summary>
    public class NearlineCluster
    {
        public int StorageID;
        public string SanNearlinePostfix;
        public List<NearlineClusterEntry> Entries = new List<NearlineClusterEntry>();

        public NearlineCluster(int _storageID, string _sanNearlinePostfix)
        {
            StorageID = _storageID;
            SanNearlinePostfix = _sanNearlinePostfix;
        }

        public override string ToString() { return Entries.Count + " machine(s)"; }
    }

    public class NearlineClusterEntry
    {
        public IPAddress IPAddress;

        public NearlineClusterEntry(IPAddress _address) { IPAddress = _address; }

        public override string ToString() { return IPAddress.ToString(); }
    }
}

namespace Remote_Installer.Channels
{
    // The sources and players of the recorders as the lo-res association page edits them; their names are
    // those of IpdDataObject's rows, so the files that use them name them through using aliases.

    public class Source : Channel
    {
        public string Description;
        public List<SourceItem> SourceItems = new List<SourceItem>();

        public Source(int _id, string _name, string _description, List<Source> _Sources)
            : base(_id, _name)
        {
            Description = _description;
        }
    }

    public class Player : Channel
    {
        public List<PlayerItem> PlayerItems = new List<PlayerItem>();

        public Player(int _id, string _name) : base(_id, _name) { }
    }

    /// <summary>A recorder channel of a source, with the media and asset its recordings go to.</summary>
    public class SourceItem : ChannelItem
    {
        public int ID = -1;
        public Source Source;
        public MediaItem MediaItem;
        public AssetItem AssetItem;

        public SourceItem() { }

        public SourceItem(int _id, Source _source, string _name, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role,
            int _lsmSerialNumber, byte _num, AssetItem _assetItem, MediaItem _mediaItem)
        {
            ID = _id;
            Source = _source;
            Name = _name;
            SetMode(_mode);
            SetRole(_role);
            LSMSerialNumber = _lsmSerialNumber;
            Num = _num;
            AssetItem = _assetItem;
            MediaItem = _mediaItem;
            Status = ObjectStatus.Unmodified;
        }
    }

    /// <summary>A player channel of a recorder.</summary>
    public class PlayerItem : ChannelItem
    {
        public Player Player;

        public PlayerItem() { }

        public PlayerItem(int _lsmSerialNumber, byte _num, Player _player, string _name, CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role)
        {
            LSMSerialNumber = _lsmSerialNumber;
            Num = _num;
            Player = _player;
            Name = _name;
            SetMode(_mode);
            SetRole(_role);
            Status = ObjectStatus.Unmodified;
        }
    }

    public class Media : Channel
    {
        public List<MediaItem> MediaItems = new List<MediaItem>();

        public Media(int _id) : this(_id, "") { }
        public Media(int _id, string _name) : base(_id, _name) { }
    }

    public class MediaItem : IdentityDataStructure
    {
        public string Name;
        public Media Media;

        public MediaItem(int _id, string _name, Media _media) : base(_id)
        {
            Name = _name;
            Media = _media;
        }
    }

    public class Asset : Channel
    {
        public List<AssetItem> AssetItems = new List<AssetItem>();

        public Asset(int _id) : this(_id, "") { }
        public Asset(int _id, string _name) : base(_id, _name) { }
    }

    public class AssetItem : IdentityDataStructure
    {
        public string Name;
        public Asset Asset;
        /// <summary>The asset the item had when it was loaded: a new asset is made as a copy of that one.</summary>
        public int OldAssetID;

        public AssetItem(int _id, string _name, Asset _asset) : base(_id)
        {
            Name = _name;
            Asset = _asset;
            OldAssetID = _asset != null ? _asset.ID : -1;
        }
    }
}
