using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using IpdDataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Byte form and SQL clause builders of DataObjectBase.
    /// </summary>
    abstract partial class DataObjectBase<T, U>
    {
        /// <summary>
        /// For classes whose byte form uses no field selector nor unicode flags.
        /// </summary>
        protected DataObjectBase(string _className)
            : this(_className, 0, 0)
        {
        }

        #region Byte form

        /// <summary>
        /// Writes every bound property in binding order, each in its own byte form (status byte with
        /// the null and changed flags, then the value); a linked object (DataObject) has no byte form
        /// and is left out. Classes with a packed layout override it.
        /// </summary>
        public virtual byte[] ToByte()
        {
            List<byte> byteData = new List<byte>();
            try
            {
                foreach (DataObjectBaseBinding binding in PropertiesBinding.Values)
                {
                    IIPSerializable value = GetPropertyByDataObjectBaseBinding(binding) as IIPSerializable;
                    if (value != null && !(value is IDataObject))
                        byteData.AddRange(value.ToByte());
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                byteData.Clear();
            }
            return byteData.ToArray();
        }

        public virtual int FromByte(params byte[] _byteData)
        {
            return FromByte(0, _byteData);
        }

        /// <summary>
        /// Reads the properties back in the order ToByte wrote them and returns the index just past
        /// the last byte read.
        /// </summary>
        public virtual int FromByte(int _StartCounterSource, byte[] _byteData)
        {
            int counter = _StartCounterSource;
            try
            {
                foreach (DataObjectBaseBinding binding in PropertiesBinding.Values)
                {
                    IIPSerializable value = GetPropertyByDataObjectBaseBinding(binding) as IIPSerializable;
                    if (value != null && !(value is IDataObject))
                        counter = value.FromByte(counter, _byteData);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return counter;
        }
        #endregion

        #region SQL builders

        /// <summary>
        /// Runs the given SELECT with its parameters and keeps the loaded objects unchanged.
        /// </summary>
        public ReturnCodeGeneric<List<T>> SelectFromDB(string _Query, params object[] _Params)
        {
            return SelectFromDB(_Query, _Params, false);
        }

        public ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, string _Query, params object[] _Params)
        {
            return SelectFromDB(_dbTransaction, _Query, _Params, false);
        }

        /// <summary>
        /// Builds "[col] = @n" terms joined by AND or by commas over the chosen fields, and puts
        /// their values in _args (cleared first, so @1 is its first entry). A null field keeps its
        /// placeholder with a null argument.
        /// </summary>
        protected virtual string CreateClause(TypeClause _type, TypeField _fields, bool _WasChangeOnly, List<object> _args)
        {
            StringBuilder clause = new StringBuilder();
            try
            {
                _args.Clear();
                foreach (DataObjectBaseBinding binding in DBPropertiesBinding.Values)
                {
                    FieldDBNameAttribute fieldDBName = binding.FieldDBNameAttribute;
                    if (fieldDBName == null || !fieldDBName.ExistInDB)
                        continue;
                    if (_fields == TypeField.Any || (fieldDBName.IsPrimaryKey && _fields == TypeField.Primary) || (fieldDBName.IsSecondaryKey && _fields == TypeField.Secondary))
                    {
                        IData data = GetPropertyByPropertyInfo(binding.PropertyInfo, this) as IData;
                        if (data != null && (!_WasChangeOnly || data.WasChanged))
                        {
                            if (clause.Length > 0)
                                clause.Append(_type == TypeClause.And ? " AND " : ", ");
                            clause.Append("[" + fieldDBName.FieldName + "] = @" + (_args.Count + 1));
                            _args.Add(data.IsNull ? null : ToDBValue(data));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return clause.ToString();
        }

        /// <summary>
        /// Builds a parameterised UPDATE of the changed updatable fields, keyed by the primary keys
        /// (or, when one is null, by the secondary keys). Placeholders follow the parameters already
        /// in _arrayObject, so several statements can share one list.
        /// </summary>
        public virtual ReturnCodeGeneric<string> GetRequestUpdate(List<object> _arrayObject)
        {
            int nbPK, nbSecondaryPK;
            bool isIdentity, forceIdentity = false;
            ReturnCodeGeneric<string> returnValue = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, string.Empty);
            try
            {
                if (string.IsNullOrEmpty(m_TableName) || m_TableName == "NO_TABLE")
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, m_myType.ToString() + " Update> Pas d'attribut définissant l'object dans la DB !!!");
                    return returnValue;
                }
                bool isPKNull = IsPKNull(out isIdentity, out nbPK);
                bool isSecondaryPKNull = IsSecondaryPKNull(out nbSecondaryPK);
                bool byPK = !isPKNull && nbPK > 0;
                if (!byPK && (isSecondaryPKNull || nbSecondaryPK <= 0))
                {
                    // An unassigned single identity key is the normal state before an insert.
                    if (!isIdentity || !isPKNull || nbPK != 1)
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, m_TableName + " Update> Au moins une PK null !!!");
                    return returnValue;
                }

                StringBuilder fieldValues = new StringBuilder();
                StringBuilder where = new StringBuilder();
                foreach (DataObjectBaseBinding binding in DBPropertiesBinding.Values)
                {
                    FieldDBNameAttribute fieldDBName = binding.FieldDBNameAttribute;
                    if (fieldDBName == null || !fieldDBName.ExistInDB || !fieldDBName.Updatable)
                        continue;
                    IData data = GetPropertyByPropertyInfo(binding.PropertyInfo, this) as IData;
                    if (data == null)
                        continue;

                    if (byPK ? fieldDBName.IsPrimaryKey : fieldDBName.IsSecondaryKey)
                    {
                        if (data.IsNull)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  La PK " + binding.PropertyInfo.Name + " est null  !!!");
                            return returnValue;
                        }
                        where.Append((where.Length == 0 ? " WHERE [" : " AND [") + fieldDBName.FieldName + "] = @" + (_arrayObject.Count + 1));
                        _arrayObject.Add(ToDBValue(data));
                    }
                    else if (data.WasChanged)
                    {
                        if (fieldDBName.IsIdentity)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  Le champ Identity " + binding.PropertyInfo.Name + " ne peut être modifié (cfr DB & définition de la class) !!!");
                            return returnValue;
                        }
                        if (data.IsNull && !fieldDBName.IsNullable)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Erreur lors de la création de la requête UPDATE.  Le champ " + binding.PropertyInfo.Name + " ne peut être null (cfr DB & définition de la class) !!!");
                            return returnValue;
                        }
                        fieldValues.Append((fieldValues.Length == 0 ? " [" : ", [") + fieldDBName.FieldName + "] = @" + (_arrayObject.Count + 1));
                        _arrayObject.Add(data.IsNull ? null : ToDBValue(data));
                    }
                    else if (fieldDBName.IsIdentity && data.IsNull)
                    {
                        forceIdentity = true;
                    }
                }

                if (fieldValues.Length == 0)
                {
                    // Nothing changed: a self-assignment keeps the statement valid.
                    foreach (DataObjectBaseBinding binding in DBPropertiesBinding.Values)
                    {
                        FieldDBNameAttribute fieldDBName = binding.FieldDBNameAttribute;
                        if (fieldDBName != null && fieldDBName.ExistInDB && fieldDBName.Updatable && !fieldDBName.IsIdentity)
                        {
                            fieldValues.Append("[" + fieldDBName.FieldName + "] = [" + fieldDBName.FieldName + "]");
                            break;
                        }
                    }
                }

                if (fieldValues.Length == 0 && !forceIdentity)
                {
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Update Failled - Query invalid");
                }
                else
                {
                    returnValue.ReturnValue = "UPDATE " + m_TableName + " SET " + fieldValues.ToString() + where.ToString();
                    returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// The value of a field as it is bound to a parameter: enums by their underlying value,
        /// DB-aware objects through ToDBMethod.
        /// </summary>
        private static object ToDBValue(IData _data)
        {
            object value = _data.ValueObject;
            if (value is IDataEnumWrapper)
                value = ((IDataEnumWrapper)value).ValueObject;
            else if (value is IDataObjectDB)
                value = ((IDataObjectDB)value).ToDBMethod();
            return value;
        }
        #endregion
    }
}
