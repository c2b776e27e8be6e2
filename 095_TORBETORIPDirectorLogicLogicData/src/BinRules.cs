using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Class that implements the ILogicBinRules interface
    /// </summary>
    internal class BinRules : ILogicInternalBinRules
    {
        #region Properties

        /// <summary>
        /// BinID property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<int> BinID
        {
            get;
            private set;
        }
        /// <summary>
        /// AssetQuickTCSearch property of type DataObject 
        /// </summary>
        public DataObject<TimeCode> AssetQuickTCSearch
        {
            get;
            private set;
        }
        /// <summary>
        /// AssetQuickTextSearch property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<String> AssetQuickTextSearch
        {
            get;
            private set;
        }
        /// <summary>
        /// AssetPostProcess property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<String> AssetPostProcess
        {
            get;
            private set;
        }
        /// <summary>
        /// AssetRequestSQL property of type ILogicFilterRequest 
        /// </summary>
        public ILogicFilterRequest AssetRequestSQL
        {
            get;
            set;
        }
        /// <summary>
        /// PlaylistQuickTCSearch property of type DataObject 
        /// </summary>
        public DataObject<TimeCode> PlaylistQuickTCSearch
        {
            get;
            private set;
        }
        /// <summary>
        /// PlaylistQuickTextSearch property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<String> PlaylistQuickTextSearch
        {
            get;
            private set;
        }
        /// <summary>
        /// PlaylistPostProcess property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<String> PlaylistPostProcess
        {
            get;
            private set;
        }
        /// <summary>
        /// PlaylistRequestSQL property of type ILogicFilterRequest 
        /// </summary>
        public ILogicFilterRequest PlaylistRequestSQL
        {
            get;
            set;
        }
        /// <summary>
        /// TimelineQuickTCSearch property of type DataObject 
        /// </summary>
        public DataObject<TimeCode> TimelineQuickTCSearch
        {
            get;
            private set;
        }
        /// <summary>
        /// TimelineQuickTextSearch property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<String> TimelineQuickTextSearch
        {
            get;
            private set;
        }
        /// <summary>
        /// TimelinePostProcess property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<String> TimelinePostProcess
        {
            get;
            private set;
        }
        /// <summary>
        /// TimelineRequestSQL property of type ILogicFilterRequest 
        /// </summary>
        public ILogicFilterRequest TimelineRequestSQL
        {
            get;
            set;
        }
        /// <summary>
        /// IsFilter property of type DataEnum 
        /// </summary>
        public DataEnum<LogicBinRulesFilter, byte> IsFilter
        {
            get;
            private set;
        }
        /// <summary>
        /// IsPostProcess property of type DataEnum 
        /// </summary>
        public DataEnum<LogicBinRulesFilter, byte> IsPostProcess
        {
            get;
            private set;
        }
        /// <summary>
        /// ValidityFrom property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<DateTime> ValidityFrom
        {
            get;
            private set;
        }
        /// <summary>
        /// ValidityTo property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<DateTime> ValidityTo
        {
            get;
            private set;
        }
        /// <summary>
        /// KeywordRecursive property of type DataPrimitif 
        /// </summary>
        public DataPrimitif<bool> KeywordRecursive
        {
            get;
            private set;
        }


        #endregion

        protected string m_LogType = "LogicBinRules";

        /// <summary>
        /// Constructor for BinRules object
        /// </summary>
        public BinRules()
        {
            // Every wrapper is created empty here so the copy constructor and Clone can call
            // CopyFrom on them without a null check.
            KeywordRecursive = new DataPrimitif<bool>();
            AssetPostProcess = new DataPrimitif<string>();
            AssetQuickTCSearch = new DataObject<TimeCode>();
            AssetQuickTextSearch = new DataPrimitif<string>();
            BinID = new DataPrimitif<int>();
            IsFilter = new DataEnum<LogicBinRulesFilter, byte>();
            IsPostProcess = new DataEnum<LogicBinRulesFilter, byte>();
            PlaylistPostProcess = new DataPrimitif<string>();
            PlaylistQuickTCSearch = new DataObject<TimeCode>();
            PlaylistQuickTextSearch = new DataPrimitif<string>();
            TimelinePostProcess = new DataPrimitif<string>();
            TimelineQuickTCSearch = new DataObject<TimeCode>();
            TimelineQuickTextSearch = new DataPrimitif<string>();
            ValidityFrom = new DataPrimitif<DateTime>();
            ValidityTo = new DataPrimitif<DateTime>();
            // The three request filters stay null until a source actually carries one; callers
            // must treat null as "no filter" rather than expect an empty request object.
            AssetRequestSQL = null;
            TimelineRequestSQL = null;
            PlaylistRequestSQL = null;
        }
        /// <summary>
        /// Constructor for LogicBinRules object from an IDABinRules (DA Layer)
        /// </summary>
        public BinRules(IDABinRules _binRules)
            : this()
        {
            // Reused for each of the three filter kinds and reset to null after each one, so one
            // kind's request never leaks into the next check.
            IDAFilterRequest idaFilter = null;

            // Any failure is logged and swallowed, so a partly filled object can come back with
            // the fields after the failing copy left at their empty defaults.
            try
            {
                BinID.CopyFrom(_binRules.BinID);
                // The data-access enum is turned into the logic enum through the shared conversion
                // table, so a value that table cannot map cannot be carried across.
                IsFilter.CopyFrom<DAeBinRulesFilter>(
                    _binRules.IsFilter,
                    LogicStaticInternal.Instance.BinEnumConversion.ConvertLogicBinRulesFilter);
                IsPostProcess.CopyFrom<DAeBinRulesFilter>(
                    _binRules.IsPostProcess,
                    LogicStaticInternal.Instance.BinEnumConversion.ConvertLogicBinRulesFilter);
                KeywordRecursive.CopyFrom(_binRules.KeywordRecursive);
                ValidityFrom.CopyFrom(_binRules.ValidityFrom);
                ValidityTo.CopyFrom(_binRules.ValidityTo);
                AssetPostProcess.CopyFrom(_binRules.AssetPostProcess);
                AssetQuickTCSearch.CopyFrom(_binRules.AssetQuickTCSearch);
                AssetQuickTextSearch.CopyFrom(_binRules.AssetQuickTextSearch);

                // do not copy from because an empty filter structure will be retured if not filter
                // simply do not create a filter object if no filter
                idaFilter = _binRules.AssetSQLRequest;

                if (idaFilter != null)
                {
                    // The factory gets the source request again rather than the local copy; both
                    // refer to the same property read moments earlier.
                    AssetRequestSQL = LogicFactoryInternal.Instance.CreateILogicFilterRequestInternal("BinRules", _binRules.AssetSQLRequest);
                    idaFilter = null;
                }

                PlaylistPostProcess.CopyFrom(_binRules.PlaylistPostProcess);
                PlaylistQuickTCSearch.CopyFrom(_binRules.PlaylistQuickTCSearch);
                PlaylistQuickTextSearch.CopyFrom(_binRules.PlaylistQuickTextSearch);

                // do not copy from because an empty filter structure will be retured if not filter
                // simply do not create a filter object if no filter
                idaFilter = _binRules.PlaylistSQLRequest;

                if (idaFilter != null)
                {
                    PlaylistRequestSQL = LogicFactoryInternal.Instance.CreateILogicFilterRequestInternal("BinRules", _binRules.PlaylistSQLRequest);
                    idaFilter = null;
                }

                TimelinePostProcess.CopyFrom(_binRules.TimelinePostProcess);
                TimelineQuickTCSearch.CopyFrom(_binRules.TimelineQuickTCSearch);
                TimelineQuickTextSearch.CopyFrom(_binRules.TimelineQuickTextSearch);
                // do not copy from because an empty filter structure will be retured if not filter
                // simply do not create a filter object if no filter
                idaFilter = _binRules.TimelineSQLRequest;

                if (idaFilter != null)
                {
                    TimelineRequestSQL = LogicFactoryInternal.Instance.CreateILogicFilterRequestInternal("BinRules", _binRules.TimelineSQLRequest);
                    idaFilter = null;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Clone method
        /// </summary>
        public object Clone()
        {
            // Stays null if the factory call throws, so callers of Clone must handle a null
            // result.
            ILogicInternalBinRules clonedObject = null;

            try
            {
                clonedObject = LogicFactoryInternal.Instance.CreateILogicBinRules("BinRules - Clone");

                // The three request filters are not copied here, so a clone starts with null
                // filters.
                clonedObject.KeywordRecursive.CopyFrom(KeywordRecursive);
                clonedObject.AssetPostProcess.CopyFrom(AssetPostProcess);
                clonedObject.AssetQuickTCSearch.CopyFrom(AssetQuickTCSearch);
                clonedObject.AssetQuickTextSearch.CopyFrom(AssetQuickTextSearch);
                clonedObject.BinID.CopyFrom(BinID);
                // The enum values are set by assigning the source wrapper to Value rather than by
                // CopyFrom, unlike every other field here.
                clonedObject.IsFilter.Value = IsFilter;
                clonedObject.IsPostProcess.Value = IsPostProcess;
                clonedObject.PlaylistPostProcess.CopyFrom(PlaylistPostProcess);
                clonedObject.PlaylistQuickTCSearch.CopyFrom(PlaylistQuickTCSearch);
                clonedObject.PlaylistQuickTextSearch.CopyFrom(PlaylistQuickTextSearch);
                clonedObject.TimelinePostProcess.CopyFrom(TimelinePostProcess);
                clonedObject.TimelineQuickTCSearch.CopyFrom(TimelineQuickTCSearch);
                clonedObject.TimelineQuickTextSearch.CopyFrom(TimelineQuickTextSearch);
                clonedObject.ValidityFrom.CopyFrom(ValidityFrom);
                clonedObject.ValidityTo.CopyFrom(ValidityTo);

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return clonedObject;
        }
    }
}
