/*
 * A layout tag pairs an integer Type with an Object string and carries a FormID. Its constructors
 * either set Type and Object directly or load all three fields from a data-access record through
 * From. To and Clone copy the same three fields into a new data-access record or a new
 * factory-made tag. Equality is decided by FormID and Type together.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using DA = TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class LayoutTag : ILogicInternalLayoutTag
    {
        #region Properties
        public DataPrimitif<string> Object { get; private set; }
        public DataPrimitif<int> Type { get; private set; }
        public DataPrimitif<int> FormID { get; private set; }

        /// <summary>
        /// Plain flag, false after construction; From, To and Clone do not carry it over.
        /// </summary>
        public bool IsHandle { get; set; }
        #endregion

        #region Constructors and other methods
        protected string m_LogType = "LogicLayoutTag";

        public LayoutTag()
        {
            try
            {
                FormID = new DataPrimitif<int>();
                Type = new DataPrimitif<int>();
                Object = new DataPrimitif<string>();
                IsHandle = false;
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Chaining to the default constructor creates the wrappers before Type and Object are set;
        /// FormID keeps its fresh value.
        /// </summary>
        public LayoutTag(int _type, string _object)
            : this()
        {
            try
            {
                Type.Value = _type;
                Object.Value = _object;
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public LayoutTag(DA.DADataObject.IDALayOutTag _daObject)
            : this()
        {
            try
            {
                this.From(_daObject);
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public void From(DA.DADataObject.IDALayOutTag _daObject)
        {
            try
            {
                // A null record leaves the tag as constructed.
                if (_daObject != null)
                {
                    this.FormID.CopyFrom(_daObject.FormID);
                    this.Object.CopyFrom(_daObject.Object);
                    this.Type.CopyFrom(_daObject.Type);
                }
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        public DA.DADataObject.IDALayOutTag To()
        {
            // A fresh record is made on each call, so, unlike the gateway classes, nothing is
            // cached between calls.
            DA.DADataObject.IDALayOutTag _result = DA.DAFactory.Instance.CreateIDALayOutTag("To");
            try
            {
                _result.FormID.CopyFrom(this.FormID);
                _result.Object.CopyFrom(this.Object);
                _result.Type.CopyFrom(this.Type);
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _result;
        }
        #endregion

        #region Overrides (ICloneable - IEquatable)
        public object Clone()
        {
            // The factory is asked for a tag with a null record; `as` gives null if it returns
            // another implementation of the tag interface.
            ILogicInternalLayoutTag _result = LogicFactoryInternal.Instance.CreateILogicLayoutTag("LayoutTag - Clone", null) as ILogicInternalLayoutTag;
            try
            {
                _result.FormID.CopyFrom(this.FormID);
                _result.Object.CopyFrom(this.Object);
                _result.Type.CopyFrom(this.Type);
            }
            catch (Exception _e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return _result;
        }

        public bool Equals(ILogicLayoutTag other)
        {
            // Two tags are equal when both FormID and Type match; Object is ignored, so tags that
            // differ only in Object count as equal, and null gives false.
            return other != null && ((ILogicInternalLayoutTag)other).FormID.Value == this.FormID.Value && ((ILogicInternalLayoutTag)other).Type.Value == this.Type.Value;
        }
        #endregion
    }
}
