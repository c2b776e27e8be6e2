/*
 * Pairs a named log filter definition with its filter column type and its columns. It starts with
 * exactly one column, obtained from ColumnFactory at level 0.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class LogColumndefinition : IDALogColumndefinition
    {
        public string name { get; set; }
        public DAFilterColumnTypeEnum FilterColumnType { get; set; }
        public List<IDAColumn> DAColumns { get; set; }

        public LogColumndefinition(string _name, DAFilterColumnTypeEnum _filterColumnType, DAColumnName _daColumnName, DAElementType _daElementType)
        {
            name = _name;
            FilterColumnType = _filterColumnType;
            DAColumns = new List<IDAColumn>
            {
                FactoryPrivate.Instance.ColumnFactory.GetColumn(_daColumnName, 0, _daElementType),
            };
        }

        /// <summary>
        /// Returns a read-only wrapper over the list DAColumns holds at the moment of reading;
        /// assigning a new list to DAColumns later does not affect wrappers already handed out.
        /// </summary>
        public ReadOnlyCollection<IDAColumn> Columns {
            get { return DAColumns.AsReadOnly(); }
        }
    }
}
