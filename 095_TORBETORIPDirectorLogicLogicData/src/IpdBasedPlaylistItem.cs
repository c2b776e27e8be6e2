/*
 * Represents one playlist item in the logic layer as a set of DataPrimitif and DataEnum wrappers
 * plus a reference to its parent playlist, and converts it to and from the data-access object
 * IDAIpdBasedPlaylistItem. Values enter through the constructor that takes a source object or
 * through From, leave through To, and are duplicated by Clone; every path fills existing wrappers
 * with CopyFrom. The parent playlist is looked up by ID and loaded from the database in the source
 * constructor, and also in From unless the caller turns that off. VarID is trimmed of surrounding
 * whitespace on every path that copies it.
 */
#region Using Directives
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

using TORBETOR.IPDirector.Infrastructure;


#endregion Using Directives


namespace TORBETOR.IPDirector.Logic.LogicData
{
     class IpdBasedPlaylistItem : ILogicInternalIpdBasedPlaylistItem, System.ICloneable
    {
         #region Public Property

        #region Interface ILogicIpdBasedPlaylistItem

        public DataPrimitif<string> AuxTrackID { get; set; }

        public DataPrimitif<Int16> ClipCount { get; set; }
        public DataPrimitif<DateTime> CreationDate { get; set; }
        public DataPrimitif<DateTime> LastUseDate { get; set; }

        public DataPrimitif<string> Description { get; set; }

        public DataPrimitif<string> DisplayLsmPlaylistNum { get; set; }

        public DataPrimitif<int> Duration { get; set; }

        public DataPrimitif<byte> ElemPlsIDType { get; set; }

        public DataPrimitif<Guid> Guid { get; set; }

        public DataPrimitif<Boolean> HasSplitAudio { get; set; }

        public DataPrimitif<int> ID { get; set; }

        public DataPrimitif<Boolean> IsTimeLine { get; set; }

        public DataPrimitif<Int16> LsmPlaylistNum { get; set; }

        public DataPrimitif<UInt32> LsmSerialNum { get; set; }

        public DataEnum<CIPRemoteConstants.Mode, byte> Mode { get; set; }

        public DataPrimitif<string> Name { get; set; }

        public DataPrimitif<Int16> NbOutputAudio { get; set; }

        public DataPrimitif<string> Owner { get; set; }
        /// <summary>
        /// Unlike the other properties, Playlist is a whole logic object rather than a wrapper.
        /// CopyFrom is never used on it, so each copy path replaces it or clones it instead.
        /// </summary>
        public ILogicIpdBasedPlaylist Playlist { get; set; }

        /// <summary>
        /// ID of the parent playlist. It is filled from the data-access field IpdBasedPlaylistID
        /// and written back to that field by To.
        /// </summary>
        public DataPrimitif<int> PlaylistID { get; set; }

        public DataPrimitif<byte> RegenMode { get; set; }

        public DataPrimitif<uint> RegenTC { get; set; }

        public DataEnum<CIPRemoteConstants.Role, byte> Role { get; set; }

        public DataPrimitif<string> SortLsmPlaylistNum { get; set; }

        public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; set; }

        public DataPrimitif<string> UmID { get; set; }

        public DataPrimitif<string> VarID { get; set; }

        public DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType { get; set; }

        public DataPrimitif<Guid> OriginalPlGuid { get; set; }

        #endregion Interface ILogicIpdBasedPlaylistItem

        #endregion Public Property
        #region Fields Protected
        /// <summary>
        /// Category used when exceptions are logged by the source constructor, Clone and To.
        /// </summary>
        protected string m_LogType = "LogicPlaylist";

         #endregion Fields Protected

        #region Constructors

        /// <summary>
        /// Creates every wrapper empty plus a default playlist from LogicFactory, so every copy
        /// path can call CopyFrom without null checks. The source constructor runs this first and
        /// then replaces Playlist.
        /// </summary>
        public IpdBasedPlaylistItem()
        {
            AuxTrackID = new DataPrimitif<string>();

            ClipCount = new DataPrimitif<Int16>();
            CreationDate = new DataPrimitif<DateTime>();
            LastUseDate = new DataPrimitif<DateTime>();

            Description = new DataPrimitif<string>();

            DisplayLsmPlaylistNum = new DataPrimitif<string>();

            Duration = new DataPrimitif<int>();

            ElemPlsIDType = new DataPrimitif<byte>();

            Guid = new DataPrimitif<Guid>();

            HasSplitAudio = new DataPrimitif<Boolean>();

            ID = new DataPrimitif<int>();

            IsTimeLine = new DataPrimitif<Boolean>();

            LsmPlaylistNum = new DataPrimitif<Int16>();

            LsmSerialNum = new DataPrimitif<UInt32>();

            Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();

            Name = new DataPrimitif<string>();

            NbOutputAudio = new DataPrimitif<Int16>();

            Owner = new DataPrimitif<string>();
            // This default playlist stays in place when From is called with _loadIpdBasedPlaylist
            // set to false on a fresh item.
            Playlist = LogicFactory.Instance.CreateILogicIpdBasedPlaylist("IpdBasedPlaylistItem");

            PlaylistID = new DataPrimitif<int>();

            RegenMode = new DataPrimitif<byte>();

            RegenTC = new DataPrimitif<uint>();

            Role = new DataEnum<CIPRemoteConstants.Role, byte>();

            SortLsmPlaylistNum = new DataPrimitif<string>();

            SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();

            UmID = new DataPrimitif<string>();

            VarID = new DataPrimitif<string>();

            OperationType = new DataEnum<CIPRemoteConstants.PlsOperationType, byte>();

            OriginalPlGuid = new DataPrimitif<Guid>();
        }

        /// <summary>
        /// Fills the new item from a data-access item. All copies sit in one try block, so a
        /// failure stops copying at that field and is logged. The fields after it stay as the
        /// parameterless constructor made them, and a null source is handled the same way at the
        /// first access.
        /// </summary>
        public IpdBasedPlaylistItem(IDAIpdBasedPlaylistItem _source)
            : this()
        {
            try
            {
                this.AuxTrackID.CopyFrom(_source.AuxTrackID);

                this.ClipCount.CopyFrom(_source.ClipCount);
                this.CreationDate.CopyFrom(_source.CreationDate);
                this.LastUseDate.CopyFrom(_source.LastUseDate);

                this.Description.CopyFrom(_source.Description);

                this.DisplayLsmPlaylistNum.CopyFrom(_source.DisplayLsmPlaylistNum);

                this.Duration.CopyFrom(_source.Duration);

                this.ElemPlsIDType.CopyFrom(_source.ElemPlsIDType);

                this.Guid.CopyFrom(_source.Guid);

                this.HasSplitAudio.CopyFrom(_source.HasSplitAudio);

                this.ID.CopyFrom(_source.ID);

                this.IsTimeLine.CopyFrom(_source.IsTimeLine);

                this.LsmPlaylistNum.CopyFrom(_source.LsmPlaylistNum);

                this.LsmSerialNum.CopyFrom(_source.LsmSerialNum);

                this.Mode.CopyFrom(_source.Mode);

                this.Name.CopyFrom(_source.Name);

                this.NbOutputAudio.CopyFrom(_source.NbOutputAudio);

                this.Owner.CopyFrom(_source.Owner);

                // The parent playlist is loaded from the source's IpdBasedPlaylistID directly, so
                // this does not depend on PlaylistID being copied first. A new data-access
                // playlist is given that ID, loaded from the database and wrapped by
                // LogicFactoryInternal, replacing the default Playlist.
                IDAIpdBasedPlaylist o_IpdPlaylist = DAFactory.Instance.CreateIDAIpdBasedPlaylist("logic.ipdbasedplItem");
                o_IpdPlaylist.ID.Value = (Int32)_source.IpdBasedPlaylistID;
                o_IpdPlaylist.LoadFromDB(false);
                Playlist = LogicFactoryInternal.Instance.CreateILogicIpdBasedPlaylist("PlaylistItem", o_IpdPlaylist);

                this.PlaylistID.CopyFrom(_source.IpdBasedPlaylistID);

                this.RegenMode.CopyFrom(_source.RegenMode);

                this.RegenTC.CopyFrom(_source.RegenTC);

                this.Role.CopyFrom(_source.Role);

                this.SortLsmPlaylistNum.CopyFrom(_source.SortLsmPlaylistNum);

                this.SQLStatus.CopyFrom(_source.SQLStatus);

                this.UmID.CopyFrom(_source.UmID);

                this.VarID.CopyFrom(_source.VarID);
                // Trimming runs only when the wrapper holds a value, so a null VarID is left as
                // is. For example, a VarID of "  A12 " becomes "A12".
                if (!this.VarID.IsNull)
                {
                    this.VarID.Value = this.VarID.Value.Trim();
                }
                this.OperationType.CopyFrom(_source.OperationType);

                this.OriginalPlGuid.CopyFrom(_source.OriginalPlGuid);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion Constructors



        #region Interface ICloneable

        /// <summary>
        /// Builds a copy through LogicFactory and fills it value by value. If any step fails, the
        /// exception is logged and the partly filled copy is still returned.
        /// </summary>
        public object Clone()
        {
            ILogicInternalIpdBasedPlaylistItem ipd_PI = LogicFactory.Instance.CreateILogicIpdBasedPlaylistItem("IpdPlaylistItem - Clone") as ILogicInternalIpdBasedPlaylistItem;
            try
            {
                ipd_PI.ID.CopyFrom(this.ID);

                ipd_PI.AuxTrackID.CopyFrom(AuxTrackID);

                ipd_PI.ClipCount.CopyFrom(this.ClipCount);
                ipd_PI.CreationDate.CopyFrom(this.CreationDate);
                ipd_PI.LastUseDate.CopyFrom(this.LastUseDate);

                ipd_PI.Description.CopyFrom(this.Description);

                ipd_PI.DisplayLsmPlaylistNum.CopyFrom(this.DisplayLsmPlaylistNum);

                ipd_PI.Duration.CopyFrom(this.Duration);

                ipd_PI.ElemPlsIDType.CopyFrom(this.ElemPlsIDType);

                ipd_PI.Guid.CopyFrom(this.Guid);

                ipd_PI.HasSplitAudio.CopyFrom(this.HasSplitAudio);

                ipd_PI.IsTimeLine.CopyFrom(this.IsTimeLine);

                ipd_PI.LsmPlaylistNum.CopyFrom(this.LsmPlaylistNum);

                ipd_PI.LsmSerialNum.CopyFrom(this.LsmSerialNum);

                ipd_PI.Mode.CopyFrom(this.Mode);

                ipd_PI.Name.CopyFrom(this.Name);

                ipd_PI.NbOutputAudio.CopyFrom(this.NbOutputAudio);

                ipd_PI.Owner.CopyFrom(this.Owner);

                ipd_PI.PlaylistID.CopyFrom(this.PlaylistID);

                // Playlist is set to the result of calling Clone on this item's playlist, not to
                // the same reference.
                ipd_PI.Playlist = (ILogicIpdBasedPlaylist)this.Playlist.Clone();

                ipd_PI.RegenMode.CopyFrom(this.RegenMode);

                ipd_PI.RegenTC.CopyFrom(this.RegenTC);

                ipd_PI.Role.CopyFrom(this.Role);

                ipd_PI.SortLsmPlaylistNum.CopyFrom(this.SortLsmPlaylistNum);

                ipd_PI.SQLStatus.CopyFrom(this.SQLStatus);

                ipd_PI.UmID.CopyFrom(this.UmID);

                ipd_PI.VarID.CopyFrom(this.VarID);
                // The copy's VarID is trimmed, not this item's, so Clone leaves the original
                // unchanged.
                if (!ipd_PI.VarID.IsNull)
                {
                    ipd_PI.VarID.Value = ipd_PI.VarID.Value.Trim();
                }
                ipd_PI.OperationType.CopyFrom(this.OperationType);
                ipd_PI.OriginalPlGuid.CopyFrom(this.OriginalPlGuid);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return ipd_PI;
        }

        #endregion Interface ICloneable
        #region Interface IConvertible
        /// <summary>
        /// A call with one argument resolves to this overload rather than to the one with a default
        /// value, and it always loads the parent playlist.
        /// </summary>
        public void From(IDAIpdBasedPlaylistItem _obj)
        {
            From(_obj, true);
        }
        /// <summary>
        /// Copies every value from a data-access item, then optionally reloads the parent playlist.
        /// A null source leaves the item untouched. No exception is caught here, so a failure in a
        /// copy or in the database load reaches the caller, with the fields before it already
        /// overwritten.
        /// </summary>
        public void From(IDAIpdBasedPlaylistItem _obj, Boolean _loadIpdBasedPlaylist = true)
        {
            
            if (null != _obj)
            {
                this.ID.CopyFrom(_obj.ID);
                AuxTrackID.CopyFrom(_obj.AuxTrackID);
                ClipCount.CopyFrom(_obj.ClipCount);
                CreationDate.CopyFrom(_obj.CreationDate);
                LastUseDate.CopyFrom(_obj.LastUseDate);
               
                Description.CopyFrom(_obj.Description);
                DisplayLsmPlaylistNum.CopyFrom(_obj.DisplayLsmPlaylistNum);
                Duration.CopyFrom(_obj.Duration);
                ElemPlsIDType.CopyFrom(_obj.ElemPlsIDType);
                Guid.CopyFrom(_obj.Guid);
                HasSplitAudio.CopyFrom(_obj.HasSplitAudio);
                IsTimeLine.CopyFrom(_obj.IsTimeLine);
                LsmPlaylistNum.CopyFrom(_obj.LsmPlaylistNum);
                LsmSerialNum.CopyFrom(_obj.LsmSerialNum);
                Mode.CopyFrom(_obj.Mode);
                Name.CopyFrom(_obj.Name);
                NbOutputAudio.CopyFrom(_obj.NbOutputAudio);
                Owner.CopyFrom(_obj.Owner);
                PlaylistID.CopyFrom(_obj.IpdBasedPlaylistID);
                RegenMode.CopyFrom(_obj.RegenMode);
                RegenTC.CopyFrom(_obj.RegenTC);
                Role.CopyFrom(_obj.Role);
                SortLsmPlaylistNum.CopyFrom(_obj.SortLsmPlaylistNum);
                SQLStatus.CopyFrom(_obj.SQLStatus);
                UmID.CopyFrom(_obj.UmID);
                OperationType.CopyFrom(_obj.OperationType);
                OriginalPlGuid.CopyFrom(_obj.OriginalPlGuid);
                VarID.CopyFrom(_obj.VarID);
                if (!this.VarID.IsNull)
                {
                    this.VarID.Value = this.VarID.Value.Trim();
                }

                // The playlist ID comes from this.PlaylistID, so this block has to stay after
                // PlaylistID is copied above. With _loadIpdBasedPlaylist false, Playlist keeps its
                // current object even though PlaylistID may now name a different playlist.
                IDAIpdBasedPlaylist o_Playlist = null;
                if (_loadIpdBasedPlaylist)
                {
                    o_Playlist = DAFactory.Instance.CreateIDAIpdBasedPlaylist("logicplaylist");
                    // The wrapped PlaylistID is converted to int and becomes the ID of the
                    // playlist to load.
                    o_Playlist.ID.ForceValue = (int)this.PlaylistID;
                    o_Playlist.LoadFromDB(false);
                    Playlist = LogicFactoryInternal.Instance.CreateILogicIpdBasedPlaylist("logicplaylist", o_Playlist);
                }
            }
        }

        /// <summary>
        /// Builds a new data-access item from DAFactory and copies every value into it, mapping
        /// PlaylistID to IpdBasedPlaylistID. Playlist itself is not written; only its ID is carried
        /// over. A failure is logged and the partly filled object is returned.
        /// </summary>
        public IDAIpdBasedPlaylistItem To()
        {
            IDAIpdBasedPlaylistItem conv = DAFactory.Instance.CreateIDAIpdBasedPlaylistItem("To");

            try
            {

                conv.ID.CopyFrom(this.ID);

                conv.AuxTrackID.CopyFrom(AuxTrackID);

                conv.ClipCount.CopyFrom(this.ClipCount);
                conv.CreationDate.CopyFrom(this.CreationDate);
                conv.LastUseDate.CopyFrom(this.LastUseDate);

                conv.Description.CopyFrom(this.Description);

                conv.DisplayLsmPlaylistNum.CopyFrom(this.DisplayLsmPlaylistNum);

                conv.Duration.CopyFrom(this.Duration);

                conv.ElemPlsIDType.CopyFrom(this.ElemPlsIDType);

                conv.Guid.CopyFrom(this.Guid);

                conv.HasSplitAudio.CopyFrom(this.HasSplitAudio);

                conv.IsTimeLine.CopyFrom(this.IsTimeLine);

                conv.LsmPlaylistNum.CopyFrom(this.LsmPlaylistNum);

                conv.LsmSerialNum.CopyFrom(this.LsmSerialNum);

                conv.Mode.CopyFrom(this.Mode);

                conv.Name.CopyFrom(this.Name);

                conv.NbOutputAudio.CopyFrom(this.NbOutputAudio);

                conv.Owner.CopyFrom(this.Owner);

                conv.IpdBasedPlaylistID.CopyFrom(this.PlaylistID);

                conv.RegenMode.CopyFrom(this.RegenMode);

                conv.RegenTC.CopyFrom(this.RegenTC);

                conv.Role.CopyFrom(this.Role);

                conv.SortLsmPlaylistNum.CopyFrom(this.SortLsmPlaylistNum);

                conv.SQLStatus.CopyFrom(this.SQLStatus);

                conv.UmID.CopyFrom(this.UmID);
                // Unlike Clone, this trims this item's own VarID before copying it, so calling To
                // also changes the source item.
                if (!this.VarID.IsNull)
                {
                    this.VarID.Value = this.VarID.Value.Trim();
                }
                conv.VarID.CopyFrom(this.VarID);

                conv.OperationType.CopyFrom(this.OperationType);

                conv.OriginalPlGuid.CopyFrom(this.OriginalPlGuid);


            }

            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return conv;
        }

        #endregion Interface IConvertible

        #region Interface ILogicBinElem
        /// <summary>
        /// Reports the library bin element type whatever the item's values are.
        /// IpdBasedPlaylistImport declares its own property that returns the same constant.
        /// </summary>
        public CIPRemoteConstants.BinElemType BinElemType
        {
            get
            {
                return (CIPRemoteConstants.BinElemType.BDDT_LIBRARYIPDIRECTOR);
            }
        }
        #endregion Interface ILogicBinElem

    }
}
