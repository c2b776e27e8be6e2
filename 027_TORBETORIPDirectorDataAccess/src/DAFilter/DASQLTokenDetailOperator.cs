namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// None is last, so a default-initialised value is Condition.
    /// </summary>
    enum DASQLTokenDetailOperator
    {
        Condition,
        Contains,
        Other,
        None,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        And = 4,
        LOGIC_OR = 5,
        AUCUN = None,
        BiggerOpe = Condition,
        CONTAINS = Contains,
        DA_SQL_TOKEN_DETAIL_OPERATOR_FULL_TEXT = Contains,
        DA_SQL_TOKEN_DETAIL_OPERATOR_LIKE = Condition,
        DA_SQL_TOKEN_DETAIL_OPERATOR_OTHER = Other,
        EQUAL = Condition,
        Like = Condition,
        Value = Other,
        none = None,
    }
}
