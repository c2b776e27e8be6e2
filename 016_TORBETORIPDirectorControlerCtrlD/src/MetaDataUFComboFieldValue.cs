/*
 * Bindable combo-field entry made of a text, a display order and an owning profile id, kept
 * together with a cloned copy of the logic object it was loaded from. From clones the incoming
 * logic object and reads its fields. To writes the current fields back into that stored copy,
 * creating one on first use, and returns it, so repeated To calls hand out the same instance.
 * Equality comes in three forms: against a string by Value, against a logic object through the
 * stored copy's Equals, and against another control entry by ProfileID and Value.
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


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class MetaDataUFComboFieldValue : DataBase<ILogicMetaDataUFComboFieldValue>, ICtrlMetaDataUFComboFieldValueInternal
    {
        private string m_Value;
        private int m_Order;
        private int m_ProfileID;
        /// <summary>
        /// Holds the clone made in From or the object created in To; it is null until one of them
        /// runs.
        /// </summary>
        private ILogicMetaDataUFComboFieldValue m_sourceMetaDataUFComboFieldValue;
        public int ProfileID
        {
            get
            {
                return m_ProfileID;
            }
            // Unlike Order and Value, this setter raises no PropertyChanged, so bound views are
            // not told when ProfileID changes.
            set
            {
                if (m_ProfileID != value)
                {
                    m_ProfileID = value;
                }
            }
        }

        public int Order
        {
            get
            {
                return m_Order;
            }
            set
            {
                if (m_Order != value)
                {
                    m_Order = value;
                    OnPropertyChanged("Order");
                }
            }
        }

        public string Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                if (m_Value != value)
                {
                    m_Value = value;
                    OnPropertyChanged("Value");
                }
            }
        }

        public MetaDataUFComboFieldValue()
        {
        }

        public override void From(ILogicMetaDataUFComboFieldValue _sourceMetaDataUFComboFieldValue)
        {
            try
            {
                // Cloning first means To later writes into this private copy, so the caller's
                // logic object is never modified. A null argument throws here before any property
                // changes, and the exception is logged.
                m_sourceMetaDataUFComboFieldValue = (ILogicMetaDataUFComboFieldValue)_sourceMetaDataUFComboFieldValue.Clone();
                Order = m_sourceMetaDataUFComboFieldValue.Order.Value;
                Value = m_sourceMetaDataUFComboFieldValue.Value;
                ProfileID = m_sourceMetaDataUFComboFieldValue.ProfileID.Value;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public override ILogicMetaDataUFComboFieldValue To()
        {
            try
            {
                // When nothing has been loaded yet, a fresh logic object is created to receive the
                // values.
                if (m_sourceMetaDataUFComboFieldValue == null)
                {
                    m_sourceMetaDataUFComboFieldValue = LogicFactory.Instance.CreateILogicMetaDataUFComboFieldValue(m_LogType);
                }

                m_sourceMetaDataUFComboFieldValue.Order.Value = Order;
                m_sourceMetaDataUFComboFieldValue.Value.Value = Value;
                m_sourceMetaDataUFComboFieldValue.ProfileID.Value = ProfileID;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // The stored instance itself is returned, so a caller that changes it changes what
            // this object holds. The result is null only if the factory call threw.
            return m_sourceMetaDataUFComboFieldValue;
        }

        #region Membrs of IEquatable

        /// <summary>
        /// String equality with == is ordinal and case-sensitive: "Red" against "red" gives false,
        /// and null equals only null.
        /// </summary>
        public bool Equals(string other)
        {
            return Value == other;
        }
        #endregion


        #region Members of ICloneable 
        /// <summary>
        /// Only Order, ProfileID and Value are copied onto the factory's new entry; the stored
        /// logic copy is not passed on.
        /// </summary>
        public object Clone()
        {
            ICtrlMetaDataUFComboFieldValueInternal tmpCtrlMetaDataUFComboFieldValue = null;

            try
            {
                tmpCtrlMetaDataUFComboFieldValue = (ICtrlMetaDataUFComboFieldValueInternal)CtrlFactory.Instance.CreateUFComboFieldValue(m_LogType);
                tmpCtrlMetaDataUFComboFieldValue.Order = Order;
                tmpCtrlMetaDataUFComboFieldValue.ProfileID = ProfileID;
                tmpCtrlMetaDataUFComboFieldValue.Value = Value;
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return tmpCtrlMetaDataUFComboFieldValue;
        }
        #endregion

        #region Members of IEquatable
        public bool Equals(ILogicMetaDataUFComboFieldValue other)
        {
            bool bResult = false;
            try
            {
                // The cast to object selects the stored copy's Equals(object). If neither From nor
                // To has run, the stored copy is null: the call throws, the exception is logged
                // and false is returned.
                bResult = m_sourceMetaDataUFComboFieldValue.Equals((object)other);
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bResult;
        }
        #endregion

        #region Redefined members of Object

        public override bool Equals(object obj)
        {
            bool bRes = false;
            try
            {
                // For example, ProfileID 4 with Value "A" equals any control entry with ProfileID
                // 4 and Value "A", whatever their Order values. Other types fall through to the
                // base class's Equals.
                if (obj is ICtrlMetaDataUFComboFieldValue)
                {
                    ICtrlMetaDataUFComboFieldValue objE = (ICtrlMetaDataUFComboFieldValue)obj;
                    bRes = objE.ProfileID == ProfileID && objE.Value == Value;
                }
                else
                {
                    bRes = base.Equals(obj);
                }
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return bRes;
        }
        public override int GetHashCode()
        {
            try
            {
                // The hash uses the same two fields as Equals, so equal entries hash alike. For
                // example, ProfileID 4 with a null Value hashes to 4. The sum is unchecked, so
                // overflow wraps instead of throwing.
                return ProfileID + (Value == null ? 0 : Value.GetHashCode());
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return base.GetHashCode();
            }
        }
        #endregion
    }
}
