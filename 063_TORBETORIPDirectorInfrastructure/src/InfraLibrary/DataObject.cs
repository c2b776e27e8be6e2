/*
 * Holds a reference-type value of type T with DataPrimitif's null and changed flags, creating an
 * instance lazily the first time Value is read while nothing is stored. When the stored object
 * implements IDataObjectCompliant, IsNull and WasChanged read and write through to it, so holder
 * and object share one view of nullness and a change inside the object marks the holder changed
 * too. Copies clone the object when it is ICloneable and otherwise share the reference.
 */
using System;
using IpdDataObject;
using System.Reflection;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    // ------------------------------------------------------------------------
    /// <summary>
    /// Classe "DataObject".
    /// Gère une valeur de type objet
    /// </summary>
    // ------------------------------------------------------------------------
    [Serializable]
    public class DataObject<T> : DataPrimitif<T>, IDataObject,  IData, IComparable, ICloneable
        where T: class, IComparable, IEquatable<T>
    {
        // ------------------------------------------------------------------------
        /// <summary>
        /// Value.
        /// </summary>
        // ------------------------------------------------------------------------
        public override T Value
        {
            get
            {
                // Lazy creation touches neither IsNull nor WasChanged, so a holder still flagged
                // null can hand out a new object; Activator.CreateInstance needs a public
                // parameterless constructor and throws otherwise.
                if (m_Value == null)
                {
                    Type typeObject = typeof(T);
                    if (typeObject.IsClass == true)
                    {
                        m_Value = (T)Activator.CreateInstance(typeObject);
                    }
                    else if (typeObject.IsInterface == true)
                    {
                        //C'est pas net mais du coup try catch du coté appelant...
                        m_Value = InfraFactoryPublic.Instance.Create<T>("DataObject<T>");
                    }
                    else
                    {
                        m_Value = default(T);
                    }
                }
                // Unlike DataPrimitif's getter this one ignores IsNull and returns whatever is
                // stored.
                return m_Value;
            }
            set
            {
                // WasChanged is set while the old object is still in m_Value, so that flag reaches
                // the outgoing object when it is IDataObjectCompliant; IsNull is set after the
                // swap, so in the non-null branch it reaches the incoming one. Assigning null to
                // an empty holder does nothing.
                if(value == null && m_Value != null)
                {
                    WasChanged = true;

                    m_Value = value;

                    IsNull = true;
                }
                else if(value != null)
                {
                    if (m_IsNull == true || value.Equals(m_Value) == false) //Si le WasChanged est déjà True alors pas besoin de le revérifier!
                    {
                        WasChanged = true;
                    }
                    m_Value = value;

                    IsNull = false;
                }
            }
        }

        public override bool IsNull
        {
            get
            {
                // When the stored object is IDataObjectCompliant its own IsNull is the answer and
                // the holder's m_IsNull is not consulted.
                if (m_Value != null)
                {
                    IDataObjectCompliant iDataObject = m_Value as IDataObjectCompliant;
                    if (iDataObject != null)
                    {
                        return iDataObject.IsNull;
                    }
                    else
                    {
                        return base.IsNull;
                    }
                }
                else
                {
                    return base.IsNull;
                }
            }
            set
            {
                // The value is written to both the object and the holder's field, so the two agree
                // after any set.
                if (m_Value != null)
                {
                    IDataObjectCompliant iDataObject = m_Value as IDataObjectCompliant;
                    if (iDataObject != null)
                    {
                        iDataObject.IsNull = value;
                    }
                }

                base.IsNull = value;
            }
        } 
        
        public override bool WasChanged
        {
            get
            {
                bool dataPrimitifWasChanged = base.WasChanged;
                if (m_Value != null)
                {
                    IDataObjectCompliant iDataObject = m_Value as IDataObjectCompliant;
                    if (iDataObject != null)
                    {
                        // Either flag is enough: a holder whose field is false but whose object
                        // reports a change reads as changed.
                        dataPrimitifWasChanged = m_WasChanged || iDataObject.WasChanged;
                    }
                }
                return dataPrimitifWasChanged;
            }
            set
            {
                if (m_Value != null)
                {
                    IDataObjectCompliant iDataObject = m_Value as IDataObjectCompliant;
                    if (iDataObject != null)
                    {
                        iDataObject.WasChanged = value;
                    }
                }
                base.WasChanged = value;
            }
        }

        public DataObject()
        {
            // m_Value starts null and m_IsNull keeps its initial true, so the first read of Value
            // creates an object.
            m_Value = default(T);
        }

        protected DataObject(DataObject<T> _originalValue)
        {
            // Fields are copied directly, bypassing the overridden properties, so only the source
            // holder's own flags are taken and nothing is pushed into the copied object.
            m_IsNull = _originalValue.m_IsNull;
            m_WasChanged = _originalValue.m_WasChanged;

            if (_originalValue.m_Value is ICloneable)
            {
                m_Value = (T)((ICloneable)_originalValue.m_Value).Clone();
            }
            else
            {
                m_Value = _originalValue.m_Value;
            }
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Reset the value and IsNull and WasChanged
        /// </summary>
        // ------------------------------------------------------------------------
        public override void Reset()
        {
            // m_Value is cleared first so the IsNull and WasChanged setters below only reach the
            // holder's fields.
            m_Value = default(T);
            IsNull = true;
            WasChanged = false;
        }

        object ICloneable.Clone()
        {
            // Keeps the source's flags, unlike the public Clone below.
            return new DataObject<T>(this);
        }

        public new object Clone()
        {
            DataObject<T> result = null;

            try
            {
                // Reading Value can create an object in this holder if it is empty; the clone is
                // assigned through the Value setter, so the result is marked changed and non-null
                // whatever this holder's flags were. An object that is neither ICloneable nor has
                // a public parameterless Clone leaves the result empty and flagged null.
                // Exceptions are logged and rethrown.
                result = new DataObject<T>();

                if (Value is ICloneable)
                {
                    result.Value = (T)((ICloneable)Value).Clone();
                }
                else
                { 
                    if (Value.GetType().GetMethod("Clone", Type.EmptyTypes) != null)
                    {
                        result.Value = (T)Value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, Value, null);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                throw;
            }
            return result;
        }

        public DataObject<T> CopyFrom(DataObject<T> _originalValue)
        {
            try
            {
                // Same copy as the copy constructor, but exceptions are logged and swallowed, and
                // this is returned for chaining.
                m_IsNull = _originalValue.m_IsNull;
                m_WasChanged = _originalValue.m_WasChanged;

                if (_originalValue.m_Value is ICloneable)
                {
                    m_Value = (T)((ICloneable)_originalValue.m_Value).Clone();
                }
                else
                {
                    m_Value = _originalValue.m_Value;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return this;
        }

        public DataObject<T> CopyFrom<U>(DataPrimitif<U> _originalValue, T _forceNewValue) where U : IComparable, IEquatable<U>
        {
            try
            {
                // The flags come from a holder of any value type through its virtual properties,
                // while the stored object is taken as given.
                m_IsNull = _originalValue.IsNull;
                m_WasChanged = _originalValue.WasChanged;

                //en copiant risque d'avoir pour resulat de pointer sur le même objet dans certain cas, voir comportement voulu
                m_Value = _forceNewValue;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return this;
        }

        public object GetValueFromDBMethod()
        {
            // Returns through the Value getter, so an empty holder creates and returns a fresh
            // object instead of null.
            return Value;
        }
    }
}
