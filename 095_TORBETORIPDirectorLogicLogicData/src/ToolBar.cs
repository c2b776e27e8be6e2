/*
 * Logic-layer toolbar whose ID, date and name each sit in a DataPrimitif wrapper. The
 * parameterless constructor allocates the three wrappers, and From, To and Clone copy values into
 * existing wrappers with CopyFrom rather than replacing them. From copies in from a data-access
 * toolbar, To copies out into a new one made by DAFactory, and Clone makes a toolbar through
 * LogicFactoryInternal and copies into it. Exceptions are logged under "LogicToolBar" and not
 * rethrown.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ToolBar : ILogicInternalToolBar
    {
        protected string m_LogType = "LogicToolBar";
        // Constructors
        public ToolBar()
        {
            try
            {
                // Reset identifier
                ID = new Infrastructure.InfraLibrary.DataPrimitif<int>();
                // Reset date
                Date = new Infrastructure.InfraLibrary.DataPrimitif<DateTime>();
                // Reset name
                Name = new Infrastructure.InfraLibrary.DataPrimitif<string>();
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Chaining to this() makes sure the wrappers exist before From calls CopyFrom on them.
        /// </summary>
        public ToolBar( DataAccess.DADataObject.IDAToolBar _daObject)
            : this()
        {
            try
            {
                this.From(_daObject);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #region ILogicToolBar Members
        public Infrastructure.InfraLibrary.DataPrimitif<DateTime> Date { get; set; }
        public Infrastructure.InfraLibrary.DataPrimitif<int> ID { get; set; }
        public Infrastructure.InfraLibrary.DataPrimitif<string> Name { get; set; }
        #endregion
        #region IConvertible Members
        // Copy to the logic object from the data access object
        public void From(DataAccess.DADataObject.IDAToolBar _daObject)
        {
            try
            {
                // A null source leaves the wrappers with their freshly constructed values.
                if (_daObject != null)
                {
                    ID.CopyFrom(_daObject.ID);
                    Date.CopyFrom(_daObject.Date);
                    Name.CopyFrom(_daObject.Name);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        // Copy to the data access object from the logic object 
        public DataAccess.DADataObject.IDAToolBar To()
        {
            // The factory call sits outside the try, so its failure reaches the caller. A failed
            // copy still returns the partly filled object.
            DataAccess.DADataObject.IDAToolBar _daObject = DataAccess.DAFactory.Instance.CreateIDAToolBar("To");
            try
            {
                _daObject.ID.CopyFrom(ID);
                _daObject.Date.CopyFrom(Date);
                _daObject.Name.CopyFrom(Name);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return _daObject;
        }
        #endregion
        #region ILogic Members
        public object Clone()
        {
            // The null source gives a toolbar with fresh wrappers from the factory, and the values
            // are then copied in.
            ILogicInternalToolBar _clone = LogicFactoryInternal.Instance.CreateILogicToolBar("ToolBar - Clone", (DataAccess.DADataObject.IDAToolBar)null) as ILogicInternalToolBar;
            try
            {
                _clone.ID.CopyFrom(ID);
                _clone.Date.CopyFrom(Date);
                _clone.Name.CopyFrom(Name);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return _clone;
        }
        public bool Equals(ILogicToolBar other)
        {
            try
            {
                // Both IDs must be positive and equal. IDs 7 and 7 compare equal, while toolbars
                // with ID 0 never do, not even an instance compared with itself.
                return ((other != null) && (other.ID.Value > 0) && (ID.Value > 0) && (other.ID.Value == ID.Value));
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return false;
        }
        #endregion
    }
}
