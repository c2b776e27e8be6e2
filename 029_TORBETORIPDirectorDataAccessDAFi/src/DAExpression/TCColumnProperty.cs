using TORBETOR.IPDirector.DataAccess.DAExpression;

namespace TORBETOR.IPDirector.DataAccess.DAFilter.DAExpression
{
    /// <summary>
    /// Adds nothing to ColumnProperty; full-text lookup still requires exactly one dot in the name.
    /// </summary>
    internal class TCColumnProperty : ColumnProperty
    {
        /// <summary>
        /// Format MUST be Table.Column
        /// </summary>
        /// <param name="_name"></param>
        /// <param name="_parent"></param>
        public TCColumnProperty(string _name, IExpression _parent)
            :base(_name, _parent)
        {
        }
    }
}
