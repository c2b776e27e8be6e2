namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Selects which filter control a column uses; None (0) means no specific control.
    /// </summary>
    enum DAFilterUCType
    {
        None,
        FilterAssetItem,
        FilterCombo,
        FilterDate,
        FilterDuration,
        FilterNumber,
        FilterSendTo,
        FilterTimeCode,
        FilterKeyword
    }
}
