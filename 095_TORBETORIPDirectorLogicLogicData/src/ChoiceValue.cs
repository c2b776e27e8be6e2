/*
 * Carries one selectable choice (an integer id, a display text, a filter text and an integer
 * parameter) between the data-access layer and the logic layer. From fills this object from a
 * data-access choice, To builds a new data-access choice through the data-access factory, and
 * Clone builds a new logic-side copy through the internal logic factory. All three move the same
 * four values; the Checked flag stays on this object and is never transferred or cloned.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{

    internal class ChoiceValue : ILogicChoiceValueInternal
    {
        //---------------------------------------------------------------------
        public int Id { get; set; }

        //---------------------------------------------------------------------
        public string DisplayValue { get; set; }

        //---------------------------------------------------------------------
        public int Param { get; set; }

        //---------------------------------------------------------------------
        public string DisplayValueFilter { get; set; }
        
        //---------------------------------------------------------------------
        public bool Checked { get; set; }

        //---------------------------------------------------------------------
        private string m_LogType = "LogicData";

        //---------------------------------------------------------------------
        public void From(IDAChoiceValue _obj)
        {
            // Unlike To and Clone there is no exception handling here, so a null _obj throws a
            // NullReferenceException to the caller before any field is copied.
            this.Id = _obj.Id;
            this.DisplayValue = _obj.DisplayValue;
            this.DisplayValueFilter = _obj.DisplayValueFilter;
            this.Param = _obj.Param;
        }

        //---------------------------------------------------------------------
        public IDAChoiceValue To()
        {
            IDAChoiceValue _obj = null;
            try
            {
                // If the factory throws, the exception is logged under m_LogType and null is
                // returned; if a setter throws, the partly filled object is returned, so callers
                // must cope with both.
                _obj = DataAccess.DAFactory.Instance.CreateFilterIDAChoiceValue("LogicData.LogicChoiceValue");
                _obj.Id = this.Id;
                _obj.DisplayValue = this.DisplayValue;
                _obj.DisplayValueFilter = this.DisplayValueFilter;
                _obj.Param = this.Param;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _obj;
        }

        //---------------------------------------------------------------------
        public object Clone()
        {
            ILogicChoiceValueInternal _obj = null;
            try
            {
                // Same pattern as To: the copy comes from the internal logic factory, Checked is
                // not set from this object, and a failure is logged and yields null or a partly
                // filled copy.
                _obj = LogicFactoryInternal.Instance.CreateFilterILogicChoiceValueInternal("Clone");
                _obj.DisplayValue = this.DisplayValue;
                _obj.DisplayValueFilter = this.DisplayValueFilter;
                _obj.Id = this.Id;
                _obj.Param = this.Param;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _obj;
        }
    }
}
