#region "Using..."
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Columns of one level and element type; that level and type come from IDAListTypeElem.
    /// </summary>
    interface IDAListColumn : IDAListTypeElem, IList<IDAColumn>, IFrameworkList<IDAColumn>, ICloneable, IDisposable
    {
        bool IsLastLevel { get; set; }

        /// <summary>
        /// Retourne la liste des Colonnes se trouvant au niveau actuel sans celles de userfield
        /// </summary>
        List<IDAColumnSaved> GetColumnSaved();
        /// <summary>
        /// _Id is the user-field column id, the same id that IDAColumnFactory takes.
        /// </summary>
        bool ContainsUFColumn(int _Id);
        void SetListColumn(IDAListColumn _NewListColumn);
        /// <summary>
        /// Removes only user-field columns; predefined ones stay.
        /// </summary>
        void RemoveUFColumn();
    }
}
