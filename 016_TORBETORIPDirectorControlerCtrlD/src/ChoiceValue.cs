/*
 * Bindable choice item holding an id, a parameter, a display text, an optional filter text and a
 * checked flag. Set copies it in from another control-layer item, From copies it in from a
 * logic-layer item, and To builds a new logic item from it. Every setter raises PropertyChanged
 * unconditionally, so each copy raises one notification per property even when nothing changes.
 * Exceptions during copying are caught and logged rather than thrown. Matching against a logic
 * item looks only at Id and Param.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraFactoryPublic = TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using CtrlFactory = TORBETOR.IPDirector.Controler.CtrlFactory;
using CtrlStaticInternal = TORBETOR.IPDirector.Controler.CtrlStaticInternal;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class ChoiceValue : GfxViewModelBase, ICtrlChoiceValueInternal
    {
        /// <summary>
        /// Log type passed with every exception this class logs.
        /// </summary>
        string m_LogType = "LogicData";

        ///<summary>For Id</summary>
        private int m_Id = int.MinValue;
        ///<summary>For DisplayValue</summary>
        private string m_DisplayValue = string.Empty;
        ///<summary>For Param</summary>
        private int m_Param = int.MinValue;
        /// <summary>
        /// An empty string means there is no separate filter text, and DisplayValueFilter then
        /// falls back to m_DisplayValue.
        /// </summary>
        private string m_DisplayValueFilter = string.Empty;
        private bool m_Checked = false;


        public int Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
                OnPropertyChanged("Id");
            }
        }

        public string DisplayValue
        {
            get
            {
                return m_DisplayValue;
            }
            set
            {
                m_DisplayValue = value;
                OnPropertyChanged("DisplayValue");
                // DisplayValueFilter can be derived from DisplayValue, so views bound to the
                // filter must refresh as well.
                OnPropertyChanged("DisplayValueFilter");
            }
        }
        
        public int Param
        {
            get
            {
                return m_Param;
            }
            set
            {
                m_Param = value;
                OnPropertyChanged("Param");
            }
        }

        public string DisplayValueFilter
        {
            get
            {
                // For example, with filter "" and display "Camera 1" the getter returns "Camera
                // 1", and with filter "Cam" it returns "Cam". A null filter is not equal to "", so
                // null is returned.
                if (m_DisplayValueFilter != string.Empty)
                    return m_DisplayValueFilter;
                else
			        return m_DisplayValue;
            }
            set
            {
                m_DisplayValueFilter = value;
                OnPropertyChanged("DisplayValueFilter");
            }
        }

        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                m_Checked = value;
                OnPropertyChanged("Checked");
            }
        }

        public ChoiceValue()
        {
        }



        /// <summary>
        /// A null argument leaves this item unchanged. DisplayValue is assigned before
        /// DisplayValueFilter, and the filter receives the source's getter result. When the source
        /// is a ChoiceValue with no own filter, that result is its display text, which this copy
        /// then stores as an explicit filter.
        /// </summary>
        public void Set(ICtrlChoiceValueInternal _obj)
        {
            try
            {
                if (_obj != null)
                {
                    this.Id = _obj.Id;
                    this.Param = _obj.Param;
                    this.DisplayValue = _obj.DisplayValue;
                    this.DisplayValueFilter = _obj.DisplayValueFilter;
                    this.Checked = _obj.Checked;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void From(ILogicChoiceValue _obj)
        {
            try
            {
                if (_obj != null)
                {
                    this.Id = _obj.Id;
                    this.Param = _obj.Param;
                    this.DisplayValue = _obj.DisplayValue;
                    this.DisplayValueFilter = _obj.DisplayValueFilter;
                    this.Checked = _obj.Checked;
                }
            }
            catch ( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
            }
        }

        /// <summary>
        /// The result stays null if the factory call throws. If a later assignment throws, the
        /// partly filled logic item is returned.
        /// </summary>
        public ILogicChoiceValue To()
        {
            ILogicChoiceValue lChoiceValue = null;

            try
            {
                lChoiceValue = LogicFactory.Instance.CreateFilterILogicChoiceValue("ChoiceValue");

                lChoiceValue.Id = Id;
                lChoiceValue.Param = Param;
                lChoiceValue.DisplayValue = DisplayValue;
                lChoiceValue.DisplayValueFilter = DisplayValueFilter;
                lChoiceValue.Checked = Checked;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return lChoiceValue;
        }

        public bool Equals( ILogicChoiceValue _other )
        {
            bool bResult = false;
           
            try
            {
                // Two items match when both Id and Param agree. For example, Id 3/Param 0 against
                // Id 3/Param 1 gives false. A null _other throws inside the try, so the exception
                // is logged and false is returned.
                bResult = ( _other.Id == this.Id && _other.Param == this.Param );
            }
            catch ( Exception ex )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, ex );
            }
            return bResult;
        }

        /// <summary>
        /// Empty override: this item holds nothing that disposal needs to release.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
        
        }
    }
}
