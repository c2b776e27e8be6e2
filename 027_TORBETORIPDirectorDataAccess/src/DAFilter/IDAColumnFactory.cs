/*
 * Creates an IDAColumn from a saved column, a column name or a user-field id; the last two also
 * take a level and type.
 */
#region "Using..."
using TORBETOR.IPDirector.DataAccess.DADataObject;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAColumnFactory
    {
        IDAColumn GetColumn(IDAColumnSaved _ColumnSaved);
        IDAColumn GetColumn(DAColumnName _Column,int _Level,DAElementType _Type);
        IDAColumn GetColumn(int _UFColumnID, int _Level, DAElementType _Type);
    }
}
