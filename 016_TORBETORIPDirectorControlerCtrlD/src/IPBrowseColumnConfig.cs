#region Using Directives

using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


#endregion

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal partial class IPBrowseColumnConfig :
        DataBase<ICtrlIPBrowseColumnConfigInternal, ILogicIPBrowseColumnConfig>,
        ICtrlIPBrowseColumnConfigInternal,
        ICtrlIPBrowseColumnConfig
    {
        #region public properties
        /// <summary>
        /// List of "wide" columns
        /// </summary>
        public List<ICtrlColumn> Columns
        { get; set; }

        /// <summary>
        /// Liste of "thin" columns (used to search by field)
        /// </summary>
        public List<ICtrlColumn> SearchFields
        { get; set; }

        /// <summary>
        /// First line used to display asset item infos
        /// </summary>
        public ICtrlColumn MadLine1
        { get; set; }

        /// <summary>
        /// Second line used to display asset item infos
        /// </summary>
        public ICtrlColumn MadLine2
        { get; set; }

        /// <summary>
        /// Third line used to display asset item infos
        /// </summary>
        public ICtrlColumn MadLine3
        { get; set; }

        /// <summary>
        /// The logic object this configuration was built from
        /// </summary>
        public ILogicIPBrowseColumnConfig Source
        { get; private set; }
        #endregion

        #region CTOR/DTOR management
        #endregion
    }
}
