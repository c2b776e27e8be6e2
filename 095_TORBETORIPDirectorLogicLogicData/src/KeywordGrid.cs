/*
 * Holds a keyword grid in the logic layer as a set of DataPrimitif wrappers plus a list of tab
 * objects, and converts it to and from the data-access keyword grid. Construction always runs
 * Reset first, so the wrappers exist before the data-access constructor copies values into them.
 * ToIDA builds a fresh data-access object from the scalar fields, and Save persists that object
 * and returns it with the save's return code. Clone and Equals serve the interface contracts, and
 * equality is decided by ID alone. Most methods log exceptions under m_LogType and return a
 * default value instead of throwing.
 */
using System;
//--
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class KeywordGrid : ILogicInternalKeywordGrid
    {
        #region Properties

        /// <summary>
        /// Each wrapper field starts null and is replaced by a fresh instance in Reset. Values are
        /// read and written through the wrapper's Value and CopyFrom, not by replacing the wrapper.
        /// </summary>
        private DataPrimitif<int> m_ID = null;
        public DataPrimitif<int> ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        private DataPrimitif<string> m_Name = null;
        public DataPrimitif<string> Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        private DataPrimitif<string> m_Description = null;
        public DataPrimitif<string> Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                m_Description = value;
            }
        }

        private DataPrimitif<int> m_LockedByUserID = null;
        public DataPrimitif<int> LockedByUserID
        {
            get
            {
                return m_LockedByUserID;
            }
            set
            {
                m_LockedByUserID = value;
            }
        }

        private DataPrimitif<DateTime> m_Date = null;
        public DataPrimitif<DateTime> Date
        {
            get
            {
                return m_Date;
            }
            set
            {
                m_Date = value;
            }
        }

        /// <summary>
        /// Derived on every read from columns × rows and returned as a new wrapper, so there is no
        /// backing field. For example, 4 columns and 3 rows give 12. The byte operands are widened
        /// to int, so the largest product, 255 × 255 = 65025, fits. Throws if either count wrapper
        /// has been set to null.
        /// </summary>
        public DataPrimitif<int> NbKeywordsByTab
        {
            get
            {
                return new DataPrimitif<int>(m_ColCount.Value * m_RowCount.Value);
            }
        }

        private DataPrimitif<byte> m_ColCount = null;
        public DataPrimitif<byte> ColCount
        {
            get
            {
                return m_ColCount;
            }
            set
            {
                m_ColCount = value;
            }
        }

        private DataPrimitif<byte> m_RowCount = null;
        public DataPrimitif<byte> RowCount
        {
            get
            {
                return m_RowCount;
            }
            set
            {
                m_RowCount = value;
            }
        }

        private DataPrimitif<byte> m_TabCount = null;
        public DataPrimitif<byte> TabCount
        {
            get
            {
                return m_TabCount;
            }
            set
            {
                m_TabCount = value;
            }
        }

        private DataPrimitif<string> m_ThirdPartyID = null;
        public DataPrimitif<string> ThirdPartyID
        {
            get
            {
                return m_ThirdPartyID;
            }
            set
            {
                m_ThirdPartyID = value;
            }
        }

        private DataPrimitif<Guid> m_Guid = null;
        public DataPrimitif<Guid> Guid
        {
            get
            {
                return m_Guid;
            }
            set
            {
                m_Guid = value;
            }
        }

        /// <summary>
        /// The grid's tab objects. The data-access constructor fills this list, Clone copies it tab
        /// by tab, and Reset replaces it with an empty list.
        /// </summary>
        private ClonableList<ILogicKeywordGridTab> m_Tabs = null;
        public ClonableList<ILogicKeywordGridTab> Tabs
        {
            get
            {
                return m_Tabs;
            }
            set
            {
                m_Tabs = value;
            }
        }

        #endregion
        #region consts
        /// <summary>
        /// Category name passed with every exception this class logs.
        /// </summary>
        protected string  m_LogType = "LogicKeywordGrid";
        #endregion
        /// <summary>
        /// Default construction yields empty wrappers and an empty tab list. A failure in Reset is
        /// logged, which can leave the object only partly initialised.
        /// </summary>
        public KeywordGrid()            
        {
            try
            {
                this.Reset();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the wrappers and the tab list exist
        /// before values are copied into them. A null source leaves the grid empty.
        /// </summary>
        public KeywordGrid(DataAccess.DADataObject.IDAKeywordGrid _KeywordGrid)
            : this()
        {
            if (_KeywordGrid != null)
            {
                this.ID.CopyFrom(_KeywordGrid.ID);
                this.Name.CopyFrom(_KeywordGrid.Name);
                this.Description.CopyFrom(_KeywordGrid.Description);
                this.LockedByUserID.CopyFrom(_KeywordGrid.LockedBy);
                this.Date.CopyFrom(_KeywordGrid.Date);
                this.NbKeywordsByTab.Value = _KeywordGrid.NumberOfColumns.Value * _KeywordGrid.NumberOfRows.Value;
                this.ColCount.CopyFrom(_KeywordGrid.NumberOfColumns);
                this.RowCount.CopyFrom(_KeywordGrid.NumberOfRows);
                this.TabCount.CopyFrom(_KeywordGrid.NumberOfTabs);
                this.ThirdPartyID.CopyFrom(_KeywordGrid.ThirdParty_ID);
                this.Guid.CopyFrom(_KeywordGrid.Guid);
                //-----
                if (_KeywordGrid.KeywordGridTabs != null && _KeywordGrid.KeywordGridTabs.Count > 0)
                {
                    // Each data-access tab is turned into a logic tab by the internal factory,
                    // with this class's name as caller, and appended in source order.
                    foreach (DataAccess.DADataObject.IDAKeywordGridTab tab in _KeywordGrid.KeywordGridTabs)
                    {
                        this.m_Tabs.Add(LogicFactoryInternal.Instance.CreateILogicKeywordGridTab("KeywordGrid", tab));
                    }
                }
            }
        }

        #region Methods

        /// <summary>
        /// Replaces every wrapper and the tab list with new instances rather than clearing them.
        /// Objects previously handed out through the getters therefore keep their old values.
        /// </summary>
        public void Reset()
        {
            try
            {
                this.ID = new DataPrimitif<int>();
                this.Name = new DataPrimitif<string>();
                this.Description = new DataPrimitif<string>();
                this.LockedByUserID = new DataPrimitif<int>();
                this.Date = new DataPrimitif<DateTime>();
                this.ColCount = new DataPrimitif<byte>();
                this.RowCount = new DataPrimitif<byte>();
                this.TabCount = new DataPrimitif<byte>();
                this.ThirdPartyID = new DataPrimitif<string>();
                this.Guid = new DataPrimitif<Guid>();
                this.Tabs = new ClonableList<ILogicKeywordGridTab>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
        #region Overide

        public override string ToString()
        {
            try
            {
                // Relies on DataPrimitif's explicit string conversion; a grid named News with
                // description Daily renders as News-Daily. Any exception is swallowed and yields
                // an empty string.
                return (string)this.Name + "-" + (string)this.Description;
            }
            catch {}
            return "";
        }

        #endregion

        #region ILogicKeywordGrid Members

        /// <summary>
        /// The result starts as NOT_OK with a null value and keeps that if building or saving
        /// throws. Otherwise it carries the return code from SaveIntoDB together with the
        /// data-access object that was saved.
        /// </summary>
        public ReturnCodeGeneric<DataAccess.DADataObject.IDAKeywordGrid> Save()
        {
            ReturnCodeGeneric<DataAccess.DADataObject.IDAKeywordGrid> ret = new ReturnCodeGeneric<TORBETOR.IPDirector.DataAccess.DADataObject.IDAKeywordGrid>(ReturnCode.NOT_OK, null);
            try
            {
                DataAccess.DADataObject.IDAKeywordGrid dA = this.ToIDA();
                Infrastructure.InfraLibrary.ReturnCode rc = dA.SaveIntoDB(false);
                ret.ReturnCode = rc;
                ret.ReturnValue = dA;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        
        /// <summary>
        /// Builds a new data-access grid through the factory and copies the scalar fields across
        /// with CopyFrom. If the factory or a copy throws, the error is logged and the partly
        /// filled object, or null, is returned.
        /// </summary>
        public DataAccess.DADataObject.IDAKeywordGrid ToIDA()
        {
            DataAccess.DADataObject.IDAKeywordGrid ret = null;
            try
            {
                ret = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAKeywordGrid("LogicKeywordGrid.Save");
                ret.Description.CopyFrom(this.Description);
                ret.ID.CopyFrom(this.ID);
                ret.Date.CopyFrom(this.Date);
                ret.LockedBy.CopyFrom(this.LockedByUserID);
                ret.Name.CopyFrom(this.Name);
                ret.NumberOfColumns.CopyFrom(this.ColCount);
                ret.NumberOfRows.CopyFrom(this.RowCount);
                ret.NumberOfTabs.CopyFrom(this.TabCount);
                ret.ThirdParty_ID.CopyFrom(this.ThirdPartyID);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }
        #endregion

        #region ICloneable Members

        public object Clone()
        {
            // The clone comes from the internal factory, so the result is null when the factory
            // does not return an ILogicInternalKeywordGrid.
            ILogicInternalKeywordGrid ret = LogicFactoryInternal.Instance.CreateILogicKeywordGrid("KeywordGrid - Clone",null) as ILogicInternalKeywordGrid;
            if (ret != null)
            {
                ret = LogicFactoryInternal.Instance.CreateILogicKeywordGrid("KeywordGrid - Clone", null) as ILogicInternalKeywordGrid;
                ret.Description.CopyFrom(this.Description);
                ret.ID.CopyFrom(this.ID);
                ret.Date.CopyFrom(this.Date);
                // The clone's list receives the result of each tab's own Clone, not the same tab
                // references.
                if (this.Tabs != null && this.Tabs.Count > 0)
                {
                    foreach (TORBETOR.IPDirector.Logic.LogicData.ILogicKeywordGridTab tab in this.Tabs)
                    {
                        ret.Tabs.Add((TORBETOR.IPDirector.Logic.LogicData.ILogicKeywordGridTab)((ICloneable)tab).Clone());
                    }
                }
                ret.LockedByUserID.CopyFrom(this.LockedByUserID);
                ret.Name.CopyFrom(this.Name);
                ret.ColCount.CopyFrom(this.ColCount);
                ret.RowCount.CopyFrom(this.RowCount);
                ret.TabCount.CopyFrom(this.TabCount);
                ret.ThirdPartyID.CopyFrom(this.ThirdPartyID);
                ret.Guid.CopyFrom(this.Guid);
            }
            return ret;
        }

        #endregion

        #region IEquatable<ILogicKeywordGrid> Members

        /// <summary>
        /// Two grids are equal when the other is an ILogicInternalKeywordGrid with the same ID
        /// value. Names, tabs and all other fields are ignored, and a null or foreign argument
        /// gives false.
        /// </summary>
        public bool Equals(TORBETOR.IPDirector.Logic.LogicData.ILogicKeywordGrid _other)
        {
            bool bResult = false;
            try
            {
                ILogicInternalKeywordGrid kw = _other as ILogicInternalKeywordGrid;
                if (kw != null && kw.ID.Value == this.ID.Value)
                    bResult = true;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bResult;
        }
        #endregion
    }
}
