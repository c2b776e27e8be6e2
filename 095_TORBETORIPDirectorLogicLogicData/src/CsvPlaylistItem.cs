/*
 * Represents one playlist column entry in a CSV tree and carries its column type, a playlist ID
 * and its header text. The constructor with arguments copies the same text into Header and the
 * tree Name. Create asks the logic factory for a new entry with this entry's column type and
 * header. Clone starts from the base clone and copies the three fields onto it, returning null if
 * any step throws.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class CsvPlaylistItem : CSVTreeBase, ILogicCsvPlaylistItem
    {
        #region Properties

        public CIPRemoteConstants.PlaylistColumnsType ColumnType { get; set; }

        public int PlID { get; set; }

        public string Header
        {
            get;
            set;
        }

        public string StorageValue
        {
            // The stored value is the header itself, so changing Header also changes what
            // StorageValue returns.
            get { return Header; }
        }
        #endregion
        #region Constructors
        public CsvPlaylistItem()
        {
        }

        public CsvPlaylistItem(CIPRemoteConstants.PlaylistColumnsType _ColumnType, string _name)
        {
            ColumnType = _ColumnType;
            Header = _name;
            // Name is set to the same text as Header, but later changes to one do not update the
            // other.
            Name = _name;
        }
        #endregion
        #region Methods
        protected override ILogicCSVTreeItem Create()
        {
            return Logic.LogicFactory.Instance.CreateILogicCsvPlaylistItem("Create", ColumnType, Header);
        }
        #endregion
        #region IEquatable<string> Membres

        /// <summary>
        /// String == compares by value, so "Date" equals "Date" but not "date", and a null argument
        /// matches only a null Header.
        /// </summary>
        public bool Equals(string _other)
        {
            if (_other == Header)
                return true;
            else
                return false;
        }
        #endregion
        #region ICloneable Membres

        public object Clone()
        {
            ILogicCsvPlaylistItem item;
            try
            {
                // If the base clone is not an ILogicCsvPlaylistItem, the as cast yields null and
                // the next line throws; the catch below then logs the exception and the method
                // returns null.
                item = CloneBase() as ILogicCsvPlaylistItem;
                item.ColumnType = ColumnType;
                item.PlID = PlID;
                ((ILogicCSVColumn)item).Header = Header;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                item = null;
            }
            return item;
        }
        #endregion
    }
}
