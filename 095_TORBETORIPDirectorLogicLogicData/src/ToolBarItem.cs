/*
 * Logic-layer toolbar item holding its own ID, its toolbar's ID, a layout ID, a name, an icon
 * image and a description, each in a DataPrimitif wrapper. The parameterless constructor allocates
 * all six wrappers, and From, To and Clone copy values into existing wrappers with CopyFrom. From
 * fills them from a data-access item, To copies them into a new item made by DAFactory, and Clone
 * builds an item through LogicFactoryInternal and copies into it. In From and To, the data-access
 * Icon is cast to the concrete DataPrimitif<ObjectWrapper<Image>> before copying. Exceptions are
 * logged under "LogicToolBarItem" and not rethrown.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ToolBarItem : ILogicInternalToolBarItem
    {
        protected string m_LogType = "LogicToolBarItem";
        // Constructors
        public ToolBarItem()
        {
            try
            {
                // Reset identifier
                ID = new Infrastructure.InfraLibrary.DataPrimitif<int>();
                // Reset identifier
                ToolBarID = new Infrastructure.InfraLibrary.DataPrimitif<int>();
                // Reset identifier
                LayoutID = new Infrastructure.InfraLibrary.DataPrimitif<int>();
                // Reset name
                Name = new Infrastructure.InfraLibrary.DataPrimitif<string>();
                // Reset icon
                Icon = new Infrastructure.InfraLibrary.DataPrimitif<Infrastructure.InfraLibrary.ObjectWrapper<System.Drawing.Image>>();
                // Reset description
                Description = new Infrastructure.InfraLibrary.DataPrimitif<string>();
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// this() runs first so the six wrappers exist before From copies into them.
        /// </summary>
        public ToolBarItem(DataAccess.DADataObject.IDAToolBarItem _daObject)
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
        #region ILogicToolBarItem Members
        public Infrastructure.InfraLibrary.DataPrimitif<int> ID { get; set; }
        public Infrastructure.InfraLibrary.DataPrimitif<int> ToolBarID { get; set; }
        public Infrastructure.InfraLibrary.DataPrimitif<int> LayoutID { get; set; }
        public Infrastructure.InfraLibrary.DataPrimitif<string> Name { get; set; }
        public Infrastructure.InfraLibrary.DataPrimitif<Infrastructure.InfraLibrary.ObjectWrapper<System.Drawing.Image>> Icon { get; set; }
        public Infrastructure.InfraLibrary.DataPrimitif<string> Description { get; set; }
        #endregion
        #region IConvertible Members
        // Copy to the logic object from the data access object
        public void From(DataAccess.DADataObject.IDAToolBarItem _daObject)
        {
            try
            {
                // A null source is ignored, and the wrappers keep their constructed values.
                if (_daObject != null)
                {
                    // Copies run in order, so if the Icon cast below fails, ID, ToolBarID,
                    // LayoutID and Name are already set while Description is not.
                    ID.CopyFrom(_daObject.ID);
                    ToolBarID.CopyFrom(_daObject.ToolBarID);
                    LayoutID.CopyFrom(_daObject.LayoutID);
                    Name.CopyFrom(_daObject.Name);
                    Icon.CopyFrom((Infrastructure.InfraLibrary.DataPrimitif<Infrastructure.InfraLibrary.ObjectWrapper<System.Drawing.Image>>)_daObject.Icon);
                    Description.CopyFrom(_daObject.Description);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        // Copy to the data access object from the logic object 
        public DataAccess.DADataObject.IDAToolBarItem To()
        {
            // The item is created outside the try, so a factory failure reaches the caller. A copy
            // failure returns a partly filled item.
            DataAccess.DADataObject.IDAToolBarItem _daObject = DataAccess.DAFactory.Instance.CreateIDAToolBarItem("To");
            try
            {
                // If the Icon cast after Name fails, Description stays uncopied, but the item is
                // still returned with the earlier values set.
                _daObject.ID.CopyFrom(ID);
                _daObject.ToolBarID.CopyFrom(ToolBarID);
                _daObject.LayoutID.CopyFrom(LayoutID);
                _daObject.Name.CopyFrom(Name);
                ((Infrastructure.InfraLibrary.DataPrimitif<Infrastructure.InfraLibrary.ObjectWrapper<System.Drawing.Image>>)_daObject.Icon).CopyFrom(Icon);
                _daObject.Description.CopyFrom(Description);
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
            // Passing a null source yields an item with fresh wrappers. Icon is copied without a
            // cast because both sides are logic items.
            ILogicInternalToolBarItem _clone = LogicFactoryInternal.Instance.CreateILogicToolBarItem("ToolBarItem - Clone", (DataAccess.DADataObject.IDAToolBarItem)null) as ILogicInternalToolBarItem;
            try
            {
                _clone.ID.CopyFrom(ID);
                _clone.ToolBarID.CopyFrom(ToolBarID);
                _clone.LayoutID.CopyFrom(LayoutID);
                _clone.Name.CopyFrom(Name);
                _clone.Icon.CopyFrom(Icon);
                _clone.Description.CopyFrom(Description);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return _clone;
        }
        public bool Equals(ILogicToolBarItem other)
        {
            try
            {
                // Items are equal only when both IDs are positive and the same, such as 12 and 12.
                // Unsaved items with ID 0 never compare equal.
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
