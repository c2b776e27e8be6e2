using System;
using System.Collections;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// One grid row: its identity, its position in the row hierarchy, a column-keyed data table and
    /// row status flags.
    /// </summary>
    internal class GridManagedData : ILogicGridManagedDataInternal
    {
        /// <summary>
        /// Gets or sets the id of this line.
        /// </summary>
        public Int32 Id
        { get; set; }

        /// <summary>
        /// Gets or sets the level of this line.
        /// </summary>
        public Int32 Level
        { get; set; }

        /// <summary>
        /// Gets or sets the data of this line in a hashtable.
        /// ( Key = columnName.
        /// </summary>
        public Hashtable Datas
        { get; set; }

        /// <summary>
        /// Gets or sets a parameter sent by the logic. Can be used by user to send data.
        /// Get or set the Datas.
        /// </summary>
        public Object Data
        {
            get
            {
                return this.Datas;
            }
            set
            {
                // Values that are not a Hashtable, including null, are ignored and leave Datas
                // unchanged.
                if (value != null && value is Hashtable)
                {
                    this.Datas = (Hashtable)value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a number to identifie current Level.
        /// </summary>
        public Int32 LevelPosition
        { get; set; }

        /// <summary>
        /// the Level ID (0 no parent default for the view).
        /// </summary>
        public Int32 LevelID
        { get; set; }

        /// <summary>
        /// Gets or sets the number of son at this level for this data type.
        /// </summary>
        public Int32 SonNumber
        { get; set; }

        /// <summary>
        /// Gets or sets the type of the data on this line. Can be Asset, Item or other...
        /// </summary>
        public LogicElementType Type
        { get; set; }

        /// <summary>
        /// Gets or sets the type of the children.
        /// </summary>
        public LogicElementType SonType
        { get; set; }

        /// <summary>
        /// Gets / Sets the father.
        /// </summary>
        public ILogicGridManagedData Father
        { get; set; }

        /// <summary>
        /// Gets the Row status.
        /// </summary>
        private LogicRowType m_RowStatus;

        public bool HideInDataGrid
        { get; set; }

        /// <summary>
        /// The key depends only on Type and Id, so two rows with the same type and id share a key
        /// whatever their level or father.
        /// </summary>
        public string GetHashKey()
        {
            string sKey = string.Empty;
            try
            {
                sKey = LogicStaticInternal.Instance.FilterDataManadementBaseStatic.CalculateHashKeyData(this.Type, this.Id);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return sKey;
        }

        /// <summary>
        /// Log type
        /// </summary>
        private string m_LogType = "LogicFilter";

        /// <summary>
        /// -1 marks every position field as unset. Datas stays null here, unlike in the other
        /// constructor.
        /// </summary>
        public GridManagedData()
            : base()
        {
            this.Id = -1;
            this.Level = -1;
            this.LevelPosition = -1;
            this.LevelID = -1;
            this.SonNumber = -1;

            this.HideInDataGrid = false;
        }

        /// <summary>
        /// LevelPosition and SonNumber keep their default of 0 here, not -1 as in the default
        /// constructor.
        /// </summary>
        public GridManagedData(int _rowID, int _level, int _levelID, LogicElementType _type, LogicElementType _son)
        {
            try
            {
                this.Id = _rowID;
                this.Level = _level;
                this.LevelID = _levelID;

                this.Datas = new Hashtable();

                this.Type = _type;
                this.SonType = _son;

                this.HideInDataGrid = false;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Get the status of the row.
        /// </summary>
        /// <param name="_type">the row type asked.</param>
        /// <returns>Returns true if this type is founded false otherwise.</returns>
        public bool GetStatus(LogicRowType _type)
        {
            bool founded = false;
            try
            {
                // None is the zero flag, and any mask AND zero equals zero, so None has to be
                // matched exactly or it would always be found.
                if (_type == LogicRowType.LogicRowTypeNone)
                {
                    founded = this.m_RowStatus == _type;
                }
                else
                {
                    // With a combined mask, this is true only when every bit in the mask is set.
                    founded = ((this.m_RowStatus & _type) == _type);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return founded;
        }

        /// <summary>
        /// Set the Row status flag.
        /// Use this method to set the Row Status ( not the mamber direcly).
        /// </summary>
        /// <param name="_type">The Row type to add.</param>
        /// <param name="value">if true this parameter will be added false will be removed.</param>
        public void SetStatus(LogicRowType _type, bool value)
        {
            try
            {
                // Setting None clears every flag, whatever the value of the flag argument.
                if (_type == LogicRowType.LogicRowTypeNone)
                {
                    this.m_RowStatus = _type;
                }
                else if (value == true)
                {
                    this.m_RowStatus = this.m_RowStatus | _type;
                }
                // if value is false, the type is remove if it exist but if the member does not contain this type then don't modify it.
                else if (this.GetStatus(_type) == true)
                {
                    // XOR works as removal only because the check above ensures the bits are
                    // present. Without that check, a flag that was not set would be turned on.
                    this.m_RowStatus = this.m_RowStatus ^ _type;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #region Clonable

        /// <summary>
        /// The Hashtable clone is shallow: keys and values are shared with the source. Father and
        /// HideInDataGrid are not copied, and a null Datas is copied as null.
        /// </summary>
        public object Clone()
        {
            GridManagedData newAsset = null;
            try
            {
                newAsset = new GridManagedData(this.Id, this.Level, this.LevelID, this.Type, this.SonType);
                newAsset.Datas = this.Datas != null ? (Hashtable)this.Datas.Clone() : null;
                newAsset.LevelPosition = this.LevelPosition;
                newAsset.SonNumber = this.SonNumber;
                newAsset.Datas = this.Datas != null ? (Hashtable)this.Datas.Clone() : null;
                newAsset.m_RowStatus = this.m_RowStatus;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return newAsset;
        }
        #endregion


        #region From To ILogicGridManagedDataInternal members

        public void From(IDAGridManagedData _obj)
        {
            try
            {
                this.Id = _obj.Id;
                this.Level = _obj.Level;
                this.LevelID = _obj.LevelID;
                this.LevelPosition = _obj.LevelPosition;
                this.SonNumber = _obj.SonNumber;

                this.Type = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicElementType(_obj.Type);
                this.SonType = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicElementType(_obj.SonType);

                // Each data-access flag is mapped one by one onto the matching logic flag. Flags
                // already set are kept, and flags not listed here are dropped.
                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewAlwaysOff) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewAlwaysOff, true); }

                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewAssetItem) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewAssetItem, true); }

                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewBrowse) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewBrowse, true); }

                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewCustomOrderSearch) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewCustomOrderSearch, true); }

                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewPlaylist) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewPlaylist, true); }

                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewPurge) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewPurge, true); }

                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewSearch) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewSearch, true); }

                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewStandardOrderSearch) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewStandardOrderSearch, true); }

                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewSearchBar) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewSearchBar, true); }

                if (_obj.RowStatus.HasFlag(DataAccess.DAFilter.DARowType.DARowTypeViewArchive) == true)
                { this.SetStatus(LogicRowType.LogicRowTypeViewArchive, true); }

                this.Datas = new Hashtable();
                // Data-access column-name keys are turned into logic column names; other keys are
                // copied as they are. A duplicate key after conversion throws, and the rest of the
                // copy is skipped.
                foreach (DictionaryEntry de in _obj.Datas)
                {
                    if (de.Key is DataAccess.DAFilter.DAColumnName)
                    {
                        this.Datas.Add(LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicColumnName((DataAccess.DAFilter.DAColumnName)de.Key), de.Value);
                    }
                    else
                    {
                        this.Datas.Add(de.Key, de.Value);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Row status is not written back, and the keys are copied without converting back to
        /// data-access column names.
        /// </summary>
        public IDAGridManagedData To()
        {
            IDAGridManagedData datamanaged = null;

            try
            {
                datamanaged = DataAccess.DAFactory.Instance.CreateFilterIDAGridManagedData("GridManagedData");
                datamanaged.Id = this.Id;
                datamanaged.Level = this.Level;
                datamanaged.LevelID = this.LevelID;
                datamanaged.LevelPosition = this.LevelPosition;
                datamanaged.SonNumber = this.SonNumber;
                datamanaged.Type = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(this.Type);
                datamanaged.SonType = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(this.SonType);

                datamanaged.Datas = new Hashtable();
                foreach (DictionaryEntry de in this.Datas)
                {
                    datamanaged.Datas.Add(de.Key, de.Value);
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return datamanaged;
        }

        #endregion
    }
}
