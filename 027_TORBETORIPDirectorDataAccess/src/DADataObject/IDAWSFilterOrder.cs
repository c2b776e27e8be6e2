/*
 * Pairs a settable column name with a settable DAOrderType value.
 */
#region using

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDAWSFilterOrder
    {
        #region properties

        string ColumnName { get; set; }
        DAOrderType OrderType { get; set; }

        #endregion
    }
}
