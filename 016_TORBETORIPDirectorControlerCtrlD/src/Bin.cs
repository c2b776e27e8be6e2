/*
 * Bin is the controller-side, change-notifying copy of a logic-layer bin. From clones the logic
 * bin into SourceBin, copies its scalar values, and works out two rule statuses from the bin
 * manager's rule for this ID and the manager's relevant date. It also sets IsDefault from the user
 * manager's default bin. To writes the editable values back onto SourceBin, creating one if
 * absent, and SetInternal copies values from another controller bin. Equality and hashing go
 * through SourceBin, and each conversion logs its exception under "Bin" and leaves the properties
 * that were already assigned.
 */
using System;
using CIPConstants = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants;
using TORBETOR.IPDirector.Logic.LogicData;
using InfraLibraryObjectExtend = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ObjectExtend;
using TORBETOR.IPDirector.Logic;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class Bin : DataBase<ICtrlBinInternal, ILogicBin>, ICtrlBinPrivate
    {
        private const string LOGTYPE = "Bin";
        #region members
        /// <summary>
        /// Every property setter below raises its change notification only when the value differs,
        /// so re-assigning the same value is silent.
        /// </summary>
        private string m_Name;
        private String m_Description;
        private DateTime m_Date;
        private CIPConstants.BinType m_Type;
        private Int32 m_ID;
        private Boolean m_IsDefault;
        private CtrlBinRulesStatus m_PostProcess;
        private CtrlBinRulesStatus m_BinRules;
        #endregion

        #region Properties
        /// <summary>
        /// Get the source object
        /// </summary>
        public ILogicBin SourceBin { get; private set; }

        public Int32 ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        public String Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public String Description
        {
            get
            {
                return m_Description;
            }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public DateTime Date
        {
            get
            {
                return m_Date;
            }
            set
            {
                if (m_Date != value)
                {
                    m_Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        public CIPConstants.BinType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        public Boolean IsDefault
        {
            get
            {
                return m_IsDefault;
            }
            set
            {
                if (m_IsDefault != value)
                {
                    m_IsDefault = value;
                    OnPropertyChanged("IsDefault");
                }
            }
        }

        public CtrlBinRulesStatus PostProcess
        {
            get
            {
                return m_PostProcess;
            }
            set
            {
                if (m_PostProcess != value)
                {
                    m_PostProcess = value;
                    OnPropertyChanged("PostProcess");
                }
            }
        }

        public CtrlBinRulesStatus BinRules
        {
            get
            {
                return m_BinRules;
            }
            set
            {
                if (m_BinRules != value)
                {
                    m_BinRules = value;
                    OnPropertyChanged("BinRules");
                }
            }
        }
        #endregion



        public Bin()
            : base()
        {
        }

        #region Internal function

        /// <summary>
        /// SetInternal
        /// </summary>
        /// <param name="_obj">Object</param>
        public override void SetInternal(ICtrlBinInternal _obj)
        {
            // A source that does not implement ICtrlBinPrivate gives null here, so the first read
            // throws; the exception is logged and no property changes. SourceBin is not copied, so
            // this instance keeps its own equality identity.
            try
            {
                ICtrlBinPrivate objectPrivate = _obj as ICtrlBinPrivate;

                // Properties
                Name = objectPrivate.Name;
                Description = objectPrivate.Description;
                Date = objectPrivate.Date;
                Type = objectPrivate.Type;
                ID = objectPrivate.ID;
                IsDefault = objectPrivate.IsDefault;
                PostProcess = objectPrivate.PostProcess;
                BinRules = objectPrivate.BinRules;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
            }

        }

        /// <summary>
        /// From
        /// </summary>
        /// <param name="_obj">sourceObject </param>
        public override void From(ILogicBin _obj)
        {
            DateTime currentDateTime;
            ILogicBinRulesItem existRule = null;
            CtrlBinRulesStatus status = CtrlBinRulesStatus.None;

            try
            {
                // The clone keeps the caller's object from being changed when To later writes
                // values back into SourceBin.
                SourceBin = (ILogicBin)_obj.Clone();

                Name = SourceBin.Name.Value;
                Description = SourceBin.Description.Value;
                Date = SourceBin.Date.Value;
                Type = SourceBin.Type.Value;
                ID = SourceBin.ID.Value;

                // A null result means no rule exists for this ID, and both statuses then fall back
                // to None.
                existRule = LogicStatic.Instance.BinManager.ExistBinRules(ID);
                if (existRule != null)
                {
                    // The date part alone is kept and each validity bound is also cut to its date,
                    // so all comparisons are per day and the time of day has no effect.
                    currentDateTime = LogicStatic.Instance.BinManager.GetBinRulesRelevantDateTime().Date; ;
                    // The LastDay test runs first, so it wins over the range tests. With relevant
                    // day D, a rule valid to D is LastDay, one from D-2 to D+3 is Active, one from
                    // D+1 is Inactive, and one that ended at D-1 is None.
                    if (existRule.ValidityTo.Date == currentDateTime)
                    {
                        status = CtrlBinRulesStatus.LastDay;
                    }
                    else
                    {
                        if ((existRule.ValidityFrom.Date <= currentDateTime) && (existRule.ValidityTo.Date > currentDateTime))
                        {
                            status = CtrlBinRulesStatus.Active;
                        }
                        else
                        {
                            if (existRule.ValidityFrom.Date > currentDateTime)
                            {
                                status = CtrlBinRulesStatus.Inactive;
                            }
                            else
                            {
                                status = CtrlBinRulesStatus.None;
                            }
                        }
                    }

                    // The same computed status feeds both properties, but each one receives it
                    // only when its own filter on the rule is not None.
                    if (existRule.Filter != Logic.LogicBin.LogicBinRulesFilter.None)
                    {
                        BinRules = status;
                    }
                    else
                    {
                        BinRules = CtrlBinRulesStatus.None;
                    }

                    if (existRule.PostProcess != Logic.LogicBin.LogicBinRulesFilter.None)
                    {
                        PostProcess = status;
                    }
                    else
                    {
                        PostProcess = CtrlBinRulesStatus.None;
                    }

                }
                else
                {
                    BinRules = CtrlBinRulesStatus.None;
                    PostProcess = CtrlBinRulesStatus.None;
                }
                // IsDefault is true only when a default bin exists, its ID is not null, and that
                // ID equals this bin's ID; otherwise it is false.
                if ((LogicStatic.Instance.UserManagerStatic.DefaultBin != null) && (!LogicStatic.Instance.UserManagerStatic.DefaultBin.ID.IsNull) && (LogicStatic.Instance.UserManagerStatic.DefaultBin.ID.Value == ID))
                    IsDefault = true;
                else
                    IsDefault = false;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
            }
        }

        /// <summary>
        /// To
        /// </summary>
        public override ILogicBin To()
        {
            try
            {
                // A bin that never went through From gets a new logic bin here, so later calls
                // write into and return that same instance.
                if (SourceBin == null)
                    SourceBin = LogicFactory.Instance.CreateILogicBin(LOGTYPE);

                SourceBin.ID.Value = ID;
                SourceBin.Name.Value = Name;
                SourceBin.Description.Value = Description;
                SourceBin.Date.Value = Date;
                SourceBin.Type.Value = Type;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LOGTYPE, ex);
            }
            // SourceBin is returned even when an assignment failed, so the caller may get a partly
            // updated object.
            return SourceBin;
        }


        #endregion

        #region Methods
        /// <summary>
        /// Compare the bin
        /// </summary>
        /// <param name="other">other bin</param>
        /// <returns>true if the bin is the same, false otherwise</returns>
        public Boolean Equals(ILogicBin other)
        {
            // A bin without a source never equals anything, including another bin without a
            // source.
            return ((SourceBin != null) && SourceBin.Equals(other));
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">ICtrlBin or ILogicBin object</param>
        /// <returns>True if equals; otherwise false</returns>
        public override Boolean Equals(Object obj)
        {
            ICtrlBinPrivate privateObj = obj as ICtrlBinPrivate;

            if (privateObj != null)
            {
                // Two controller bins are compared through their source bins, so different
                // wrappers of equal logic bins are equal.
                return Equals(privateObj.SourceBin);
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Name of Bin if any; otherwise base.ToString()</returns>
        public override String ToString()
        {
            // A null Name falls back to the base text, while an empty Name is returned as it is.
            if (Name!=null)
            {
                return Name;
            }
            else
            {
                return base.ToString();
            }
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>Hashcode of Bin</returns>
        public override int GetHashCode()
        {
            // SourceBin is replaced by From and created by To, so this value can change over the
            // object's life. A bin should not sit in a hashed collection across those calls.
            if (SourceBin == null) return base.GetHashCode();
            return SourceBin.GetHashCode();
        }
        #endregion



    }

}
