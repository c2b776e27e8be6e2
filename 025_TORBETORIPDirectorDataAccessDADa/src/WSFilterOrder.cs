/*
 * Pairs a column name with a DAOrderType behind IDAWSFilterOrder. Both backing fields keep their
 * defaults, null and the enum's zero value, until a caller sets them.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class WSFilterOrder : IDAWSFilterOrder
    {
        #region Public Member

        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }

        public DAOrderType OrderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }

        #endregion

        #region Private Member

        private string _columnName;

        private DAOrderType _orderType;

        #endregion
    }
}
