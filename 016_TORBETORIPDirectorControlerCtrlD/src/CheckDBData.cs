using System;
using System.Linq;

using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Logic.LogicCheckDB;
using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;
using TORBETOR.IPDirector.Controler.CtrlCheckDB;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// CtrlData Class for CheckDB time.
    /// </summary>
    internal class CheckDBData : DataBase<ILogicCheckDB>, ICtrlCheckDBDataInternal
    {
        /// <summary>
        ///  Description
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Name of object which is check.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// enumeration which define Name
        /// </summary>
        public CtrlCheckName NameType { get; private set; }

        /// <summary>
        /// Type of object
        /// </summary>
        public CtrlCheckType Type { get; private set; }

        /// <summary>
        /// Object version
        /// </summary>
        public string Version { get; private set; }

        /// <summary>
        /// Value of Interest lvl
        /// </summary>
        public string Value { get; set; }

        public bool IsOne 
        { 
            get
            {
                return Type == CtrlCheckType.ONE;
            }
        }

        private bool SelectOne
        {
            get
            {
                return Type == CtrlCheckType.ONE;
            }
        }

        private bool SelectAll
        {
            get
            {
                return Type == CtrlCheckType.ALL;
            }
        }

        // If true, Control Log Sync Interest Lvl is same as Logical sync interest Lvl.
        private bool m_IsSameLogical;

        // If true, Control Log Sync Interest Lvl is ONE by defaut, else ALL by default.
        private bool m_IsSpecific;
 
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_isSameLogical">Same as Logical</param>
        /// <param name="_isSpecific">Specific</param>
        public CheckDBData( bool _isSameLogical, bool _isSpecific)
        {
            m_IsSameLogical = _isSameLogical;
            m_IsSpecific = _isSpecific;
        }

        public void From (ICtrlCheckDBData _ctrlCheckDB)
        {
            Description = _ctrlCheckDB.Description;
            Name = _ctrlCheckDB.Name;
            NameType = _ctrlCheckDB.NameType;
            Version = _ctrlCheckDB.Version;

            // An explicit ONE or ALL is always kept. UNDEFINED becomes ONE only when
            // m_IsSameLogical is false and m_IsSpecific is true, becomes ALL when both are false,
            // and otherwise stays UNDEFINED.
            if (_ctrlCheckDB.Type == CtrlCheckType.ONE || (!m_IsSameLogical && m_IsSpecific && _ctrlCheckDB.Type == CtrlCheckType.UNDEFINED))
            {
                Type = CtrlCheckType.ONE;
                return;
            }
            if (_ctrlCheckDB.Type == CtrlCheckType.ALL || (!m_IsSameLogical && !m_IsSpecific && _ctrlCheckDB.Type == CtrlCheckType.UNDEFINED))
            {
                Type = CtrlCheckType.ALL;
                return;
            }

            Type = CtrlCheckType.UNDEFINED;
        }

        /// <summary>
        /// Set value with given logic object
        /// </summary>
        public override void From(ILogicCheckDB _logicCheckDB)
        {
            try
            {
                Description = _logicCheckDB.Description;
                Name = _logicCheckDB.Name;
                Version = _logicCheckDB.Version;
                // NameType is converted before Type; if the conversion throws, Type keeps its
                // previous value.
                NameType = CtrlStaticInternal.Instance.CheckDBEnumConversion.ConvertLogicCheckName(_logicCheckDB.NameType);

                // Same mapping as the control overload, applied to the logic enum.
                if (_logicCheckDB.Type == LogicCheckType.ONE || (!m_IsSameLogical && m_IsSpecific && _logicCheckDB.Type == LogicCheckType.UNDEFINED))
                {
                    Type = CtrlCheckType.ONE;
                    return;
                }
                if (_logicCheckDB.Type == LogicCheckType.ALL || (!m_IsSameLogical && !m_IsSpecific && _logicCheckDB.Type == LogicCheckType.UNDEFINED))
                {
                    Type = CtrlCheckType.ALL;
                    return;
                }

                Type = CtrlCheckType.UNDEFINED;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(TORBETOR_CONST.ASSEMBLY_CTRLDATA, e);
            }
        }

        /// <summary>
        /// Make a conversion from control to logical
        /// </summary>
        public override ILogicCheckDB To()
        {
            // Always returns null; callers cannot get a logic object from this class.
            return null;
        }

        /// <summary>
        /// Convert into string
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public bool Equals(ICtrlCheckDBData other)
        {
            // Description and NameType are not compared; a null argument throws.
            return other.Name == Name && other.Version == Version && other.Type == Type;
        }
    }
}
