/*
 * Holds one combo-field value record as four wrapped fields and moves it between this logic object
 * and the data-access IDAUFComboFieldValue. The constructor and From pull values in from a
 * data-access object. To builds a new data-access object through DAFactory, and CloneInternal
 * builds a copy through LogicFactoryInternal. Every path copies the same four fields with
 * CopyFrom, and failures in To and From are logged under m_LogType rather than thrown.
 */
using System;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class MetaDataUFComboFieldValue : ILogicMetaDataUFComboFieldValueInternal
    {
        /// <summary>
        /// Category name passed to the exception log by To and From.
        /// </summary>
        protected string m_LogType = "LogicData";

        protected DataPrimitif<int> m_UFID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Value = new DataPrimitif<string>();
        protected DataPrimitif<int> m_Order = new DataPrimitif<int>();

        /// <summary>
        /// Getters return the stored wrappers themselves, so CopyFrom on them changes this object;
        /// this is how From and the clone path write values.
        /// </summary>
        public DataPrimitif<int> UFID
        {
            get { return m_UFID; }
        }

        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }

        public DataPrimitif<string> Value
        {
            get { return m_Value; }
        }

        public DataPrimitif<int> Order
        {
            get { return m_Order; }
        }

        public MetaDataUFComboFieldValue()
        {
        }

        /// <summary>
        /// A null argument is accepted and leaves all four fields as freshly constructed.
        /// </summary>
        public MetaDataUFComboFieldValue(IDAUFComboFieldValue _daObject)
        {
            if (_daObject != null)
            {
                m_UFID.CopyFrom(_daObject.UFID);
                m_ProfileID.CopyFrom(_daObject.ProfileID);
                m_Value.CopyFrom(_daObject.Value);
                m_Order.CopyFrom(_daObject.Order);
            }
        }

        /// <summary>
        /// Not wrapped in try, so a factory or copy failure reaches the caller; Clone returns this
        /// same result.
        /// </summary>
        public ILogicMetaDataUFComboFieldValueInternal CloneInternal()
        {
            ILogicMetaDataUFComboFieldValueInternal _clone = LogicFactoryInternal.Instance.CreateILogicMetaDataUFComboFieldValueInternal("LogicMetaDataUFComboFieldValue - Clone");
            _clone.UFID.CopyFrom(UFID);
            _clone.ProfileID.CopyFrom(ProfileID);
            _clone.Value.CopyFrom(Value);
            _clone.Order.CopyFrom(Order);

            return _clone;
        }

        public IDAUFComboFieldValue To()
        {
            // A failure before the assignment returns null, while a failure in a later copy
            // returns a partly filled object.
            IDAUFComboFieldValue _returnValue = null;

            try
            {
                _returnValue = DAFactory.Instance.CreateIDAUFComboFieldValue("ToIDA");
                _returnValue.UFID.CopyFrom(UFID);
                _returnValue.ProfileID.CopyFrom(ProfileID);
                _returnValue.Value.CopyFrom(Value);
                _returnValue.Order.CopyFrom(Order);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            return _returnValue;
        }

        /// <summary>
        /// With a null _obj the first access throws and nothing is copied. If a later CopyFrom
        /// throws, the fields already copied keep their new values. Either way the error is only
        /// logged.
        /// </summary>
        public void From(IDAUFComboFieldValue _obj)
        {
            try
            {
                UFID.CopyFrom(_obj.UFID);
                ProfileID.CopyFrom(_obj.ProfileID);
                Value.CopyFrom(_obj.Value);
                Order.CopyFrom(_obj.Order);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            return CloneInternal();
        }

        #endregion
    }
}
