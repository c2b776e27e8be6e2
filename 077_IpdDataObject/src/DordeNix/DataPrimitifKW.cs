/*
 * An int keyword field whose value is loaded lazily through an owning Asset. Reading Value while
 * the field is null and unchanged calls the owner's LoadKeyword, then returns the stored int.
 * Writing Value marks the field changed when it was null or the number differs, and clears the
 * null flag. The copy constructor carries over both flags, the value and the owner reference, and
 * both Clone forms build on it.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace IpdDataObject
{
    /// <summary>
    /// Class permettant de generer un objet implementant <see cref="IData "/> dont la valeur est un int comportant des valeur de mot clef
    /// </summary>
    [Serializable()]
    public class DataPrimitifKW : DataPrimitif<int>, ICloneable
    {
        private Asset m_Owner = null;

        #region Properties

        public override int Value
        {
            get
            {
                // Once Value has been written, WasChanged is true, so later reads no longer call
                // the owner.
                if (!m_WasChanged && IsNull && m_Owner != null)
                {
                    m_Owner.LoadKeyword();
                }

                return m_Value;
            }
            set
            {
                if (IsNull || !value.Equals(m_Value))
                    this.WasChanged = true;
                m_Value = value;
                this.IsNull = false;
            }
        }

        #endregion

        public DataPrimitifKW(Asset _myAsset)
        {
            // IsNull starts true and WasChanged false from the base field initialisers, so the
            // first read with an owner triggers a load.
            m_Value = 0;
            m_Owner = _myAsset;
        }

        #region constructors

        protected DataPrimitifKW(DataPrimitifKW _originalValue)
        {
            m_IsNull = _originalValue.m_IsNull;
            m_WasChanged = _originalValue.m_WasChanged;
            m_Value = _originalValue.m_Value;
            // The same Asset reference is assigned, so lazy loads from the copy go to the same
            // owner as the source.
            m_Owner = _originalValue.m_Owner;
        }
        #endregion

        #region Methods


        /// <summary>
        /// Methode permettant de cloner le champ
        /// </summary>
        object ICloneable.Clone()
        {
            return new DataPrimitifKW(this);
        }

        /// <summary>
        /// Methode permettant de cloner le champ
        /// </summary>
        public new object Clone()
        {
            DataPrimitifKW _Copy = null;

            _Copy = new DataPrimitifKW(this);

            if (this.Value.GetType().GetMethod("Clone", new Type[] { }) != null)
            {
                _Copy.Value = (int)this.Value.GetType().InvokeMember("Clone", System.Reflection.BindingFlags.InvokeMethod, null, this.Value, new object[] { });
            }


            return _Copy;
        }
        #endregion
    }
}
