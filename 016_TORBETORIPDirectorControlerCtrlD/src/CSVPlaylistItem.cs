/*
 * Controller-side model of one playlist column in a CSV tree: it adds a header, a column type and
 * a playlist id to the tree item base, and raises a change notification whenever one of them
 * actually changes. From lets the base copy its own part of a logic playlist item, then reads
 * these three fields. To writes them back into the object the base To returns, and Set copies them
 * from another controller column. Equality with controller columns compares name and playlist id,
 * while equality with logic items first pushes the current values through To.
 */
using System;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class CSVPlaylistItem : CSVTreeItem, ICtrlCSVPlaylistItemInternal
    {
        #region Private

        private CIPRemoteConstants.PlaylistColumnsType m_ColumnType;

        private string m_Header;
        private int m_PlID;

        #endregion

        #region Public

        #region Properties

        public CIPRemoteConstants.PlaylistColumnsType ColumnType
        {
            get
            {
                return m_ColumnType;
            }

            set
            {
                if (m_ColumnType != value)
                {
                    m_ColumnType = value; OnPropertyChanged("ColumnType");
                }
            }
        }

        public string Header
        {
            get
            {
                return m_Header;
            }

            set
            {
                if (m_Header != value)
                {
                    m_Header = value; OnPropertyChanged("Header");
                }
            }
        }

        public int PlID
        {
            get
            {
                return m_PlID;
            }

            set
            {
                if (m_PlID != value)
                {
                    m_PlID = value; OnPropertyChanged("PlID");
                }
            }
        }

        /// <summary>
        /// Each read asks the factory for a collection, and this class keeps no reference to the
        /// one it returns.
        /// </summary>
        public ICtrlObservableCollection<ICtrlCSVTreeItem> Childs
        {
            get { return CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlCSVTreeItem, ICtrlCSVTreeItemInternal, ILogicCSVTreeItem>("CSVTreeItem"); }
        }

        #endregion
        #region Set/From/To

        public void Set(ICtrlCSVColumn _obj)
        {
            // The as-cast passes null when the column is not a playlist item, and the overload
            // below then fails when it reads Header.
            Set(_obj as ICtrlCSVPlaylistItem);
        }
        public void Set(ICtrlCSVPlaylistItem _obj)
        {
            Header = _obj.Header;
            ColumnType = _obj.ColumnType;
            PlID = _obj.PlID;
        }

        public override void From(ILogicCSVTreeItem _obj)
        {
            From(_obj as ILogicCsvPlaylistItem);
        }
        public void From(ILogicCSVColumn _obj)
        {
            From(_obj as ILogicCsvPlaylistItem);
        }

        public void From(ILogicCsvPlaylistItem _obj)
        {
            // The base part is copied first, then the three playlist fields. A logic item of
            // another type reaches this overload as null through the casting overloads.
            base.From(_obj);
            Header = _obj.Header;
            ColumnType = _obj.ColumnType;
            PlID = _obj.PlID;
        }

        protected override ILogicCSVTreeItem CreateLogicSource() { return LogicFactory.Instance.CreateILogicCsvPlaylistItem("CreateLogicSource"); }
        public ILogicCSVColumn To()
        {
            // Starts from the current source, so if base.To throws, the catch returns that earlier
            // object. If the base result is not a playlist item, _ret becomes null, the field
            // writes throw, and null is returned after logging.
            ILogicCsvPlaylistItem _ret = m_SourceCSVTreeItem as ILogicCsvPlaylistItem;
            try
            {
                _ret = base.To() as ILogicCsvPlaylistItem;

                _ret.Header = Header;
                _ret.ColumnType = (CIPRemoteConstants.PlaylistColumnsType)ColumnType;
                _ret.PlID = PlID;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, _e);
            }
            return _ret;
        }
        

        #endregion

        #region IEquatable

        public bool Equals(ILogicCSVColumn _other)
        {
            return Equals(_other as ILogicCsvPlaylistItem);
        }

        public bool Equals(ICtrlCSVColumn _other)
        {
            ICtrlCSVPlaylistItem _playlistItem = _other as ICtrlCSVPlaylistItem;

            // Two columns match when name and playlist id are equal; header and column type are
            // not compared, and a column of another type does not match.
            return !object.ReferenceEquals(null, _playlistItem) &&
                this.Name == _playlistItem.Name &&
                this.PlID == _playlistItem.PlID;
        }
        /// <summary>
        /// Calls To first, so comparing also writes the current header, column type and playlist id
        /// into the logic source.
        /// </summary>
        public bool Equals(ILogicCsvPlaylistItem other)
        {
            return this.To().Equals(other);
        }
        #endregion

        #region Constructor

        public CSVPlaylistItem() { }

        #endregion

        #endregion
    }
}
