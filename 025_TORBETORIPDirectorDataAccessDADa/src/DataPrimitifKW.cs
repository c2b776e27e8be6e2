/*
 * An int-valued data primitive bound to the IDAAsset that owns it; a new instance starts at 0. The
 * protected copy constructor carries over the null flag, changed flag, value and owner. Both Clone
 * paths go through it, so a clone shares the same Owner reference.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Reflection;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    internal class DataPrimitifKW : DataPrimitif<int>, IDAPrivateDataPrimitifKW
    {
        #region Properties
        public IDAAsset Owner
        {
            get;
            private set;
        }
        #endregion
        public DataPrimitifKW(IDAAsset _myAsset)
        {
            m_Value = 0;
            Owner = _myAsset;
        }
        protected DataPrimitifKW(IDADataPrimitifKW _originalValue)
        {
            IDAPrivateDataPrimitifKW _originalContent = _originalValue as IDAPrivateDataPrimitifKW;
            this.m_IsNull = _originalContent.IsNull;
            this.m_WasChanged = _originalContent.WasChanged;
            this.m_Value = _originalContent.Value;
            Owner = _originalContent.Owner;
        }
        /// <summary>
        /// Callers going through ICloneable get this plain copy, without the try block and logging
        /// of the public Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            DataPrimitifKW _newInstance = new DataPrimitifKW(this);

            return _newInstance;
        }
        new public Object Clone()
        {
            DataPrimitifKW _newInstance = null;
            try
            {
                _newInstance = new DataPrimitifKW(this);
                if (Value.GetType().GetMethod("Clone", new Type[] { }) != null)
                {
                    _newInstance.Value = (int)Value.GetType().InvokeMember("Clone", BindingFlags.InvokeMethod, null, Value, new object[] { });
                }
            }
            catch (Exception e)
            {
                // If the copy constructor itself fails, the exception is logged under the base log
                // type and null is returned.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }

            return _newInstance;
        }
    }

}
