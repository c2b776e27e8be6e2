/*
 * Mirrors a saved search filter between the logic layer and the data-access IDASearchFilter. From
 * copies each field out of the source's Value wrappers and keeps a reference to that source
 * object. To then writes back into that same object, or into a new one from DAFactory if From
 * never received a non-null source. The filter type is translated in both directions through
 * FilterEnumConversion.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class SearchFilter: ILogicSearchFilterInternal
    {
        private IDASearchFilter m_OriginSearchFilter;

        public int ID
        {get;set;}
        public bool KeywordRecursive
        { get; set; }
        public string Name
        { get; set; }
        public int Owner
        { get; set; }
        public TimeCode QuickTCSearch
        { get; set; }
        public string QuickTextSearch
        { get; set; } 
        public LogicFilterType Type
        { get; set; }

        protected string m_LogType = "LogicData";

        public SearchFilter()
        {
            ;
        }

        #region From To ILogicSearchFilterInternal Members

        public void From(IDASearchFilter _obj)
        {
            try
            {
                // A null source leaves every field and the kept origin unchanged.
                if (_obj != null)
                {
                    m_OriginSearchFilter = _obj;
                    this.ID = _obj.ID.Value;
                    this.KeywordRecursive = _obj.KeywordRecursive.Value;
                    this.Name = _obj.Name.Value;
                    this.Owner = _obj.Owner.Value;
                    // QuickTCSearch is read through a cast to DataPrimitif<TimeCode>. If the
                    // source holds another type the cast throws, the error is logged and the
                    // fields after this one keep their old values.
                    this.QuickTCSearch = ((DataPrimitif<TimeCode>)_obj.QuickTCSearch).Value;
                    this.QuickTextSearch = _obj.QuickTextSearch.Value;
                    this.Type = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicFilterTypeToPluginGridType(_obj.Type.Value);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public IDASearchFilter To()
        {
            IDASearchFilter newSearchFilter = null;

            try
            {
                if (m_OriginSearchFilter != null)
                {
                    // Reusing the origin means the object passed to From is modified in place and
                    // returned, not copied.
                    newSearchFilter = m_OriginSearchFilter;
                }
                else
                {
                    newSearchFilter = DataAccess.DAFactory.Instance.CreateIDASearchFilter("SearchFilter");
                }
                // ID is always written; every other field is assigned only when its current value
                // differs, so unchanged fields are left untouched.
                newSearchFilter.ID.Value = ID;

                if (newSearchFilter.KeywordRecursive.Value != this.KeywordRecursive)
                {
                    newSearchFilter.KeywordRecursive.Value = this.KeywordRecursive;
                }

                if (newSearchFilter.Name.Value != this.Name)
                {
                    newSearchFilter.Name.Value = this.Name;
                }

                if (newSearchFilter.Owner.Value != this.Owner)
                {
                    newSearchFilter.Owner.Value = this.Owner;
                }

                if (((DataPrimitif<TimeCode>)newSearchFilter.QuickTCSearch).Value != this.QuickTCSearch)
                {
                    ((DataPrimitif<TimeCode>)newSearchFilter.QuickTCSearch).Value = this.QuickTCSearch;
                }
                if (newSearchFilter.QuickTextSearch.Value != this.QuickTextSearch)
                {
                    newSearchFilter.QuickTextSearch.Value = this.QuickTextSearch;
                }

                // The conversion runs twice, once to compare and once to assign.
                if (newSearchFilter.Type.Value != LogicStaticInternal.Instance.FilterEnumConversion.ConvertPluginGridTypeToLogicFilterType(this.Type))
                {
                    newSearchFilter.Type.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertPluginGridTypeToLogicFilterType(this.Type);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }


            // After a failure partway through, the partly updated object is still returned, or
            // null if the factory itself threw.
            return newSearchFilter;
        }

        #endregion
    }
}
