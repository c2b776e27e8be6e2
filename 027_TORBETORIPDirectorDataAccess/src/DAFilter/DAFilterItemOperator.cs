/*
 * Operators that join filter tokens, each one bit from 0x01 to 0x10, matching DATokenOperator's
 * first five values.
 */
#region "Using..."
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    enum DAFilterItemOperator : uint
    {
        None = 0x00,
        /// <summary>
        /// AND entre 2 tokens
        /// </summary>
        And = 0x01,
        Or  = 0x02,
        From  = 0x04,
        To  = 0x08,
        Not = 0x10
    }
}
