namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using System.Windows.Forms;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    /// <summary>
    /// Copying is inherited from the base class; this type only supplies how a fresh instance is
    /// made.
    /// </summary>
    internal sealed class CSVTreeItem : CSVTreeBase, ILogicCSVTreeItem, ICloneable
    {
        /// <summary>
        /// Create a new instance of a CSVTreeItem
        /// </summary>
        /// <returns>CSVTreeItem</returns>
        protected override ILogicCSVTreeItem Create()
        {
            // The string passed to the factory acts as a caller tag; the new item comes from the
            // shared factory instead of a direct constructor call.
            return LogicFactory.Instance.CreateILogicCSVTreeItem("Create");
        }

        #region ICloneable Members

        /// <summary>
        ///  Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone() // from ICloneable
        {
            // Returns whatever the base copy produces, typed as object to satisfy ICloneable.
            return CloneBase();
        }
        #endregion
    }
}
