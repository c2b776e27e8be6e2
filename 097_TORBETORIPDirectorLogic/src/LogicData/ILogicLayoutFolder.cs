using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Folder of xml layout
    /// </summary>
    interface ILogicLayoutFolder : ICloneable, IEquatable<ILogicLayoutFolder>
    {
        #region Properties

        /// <summary>
        /// Is the folder is the root folder ?
        /// </summary>
        bool RootFolder
        {
            // Marks the folder that relative paths in FolderPath are resolved from.
            get;
            set;
        }

        /// <summary>
        /// Relative Path of the folder
        /// </summary>
        string FolderPath
        {
            get;
            set;
        }

        /// <summary>
        /// Files contained in this folder
        /// </summary>
        List<ILogicLayout> FolderFiles
        {
            // Layouts in this folder only; subfolders are separate folder objects, not entries of
            // this list.
            get;
            set;
        }
        #endregion
    }
}
