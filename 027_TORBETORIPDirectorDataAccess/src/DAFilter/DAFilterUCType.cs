/*
 * Kinds of input control a filter column can use. The first nine names take 0 to 8 in order, Bool
 * and Text take 9 and 10, and every later name is an alias that shares one of those numbers.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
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
        FilterKeyword,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        Bool = 9,
        Text = 10,
        /// <summary>
        /// Because aliases share numbers, ToString on a value may return any name with that number,
        /// and a switch cannot list an alias and its target as separate cases.
        /// </summary>
        CONTROLBOOL = Bool,
        CONTROLCOMBO = FilterCombo,
        CONTROLTEXTINT = FilterNumber,
        CONTROLTEXTSTRING = Text,
        /// <summary>
        /// Default, FilterUCTypeAutomatic and UNKNOWN all equal None (0), so a zero-initialised
        /// field matches each of them.
        /// </summary>
        Default = None,
        FilterUCTypeAutomatic = None,
        FilterUCTypeComboBox = FilterCombo,
        FilterUCTypeDateTimePicker = FilterDate,
        FilterUCTypeDurationTextBox = FilterDuration,
        FilterUCTypeKeyword = FilterKeyword,
        FilterUCTypeNumTextBox = FilterNumber,
        FilterUCTypeTCTextBox = FilterTimeCode,
        FilterUCTypeTextBox = Text,
        /// <summary>
        /// Num is FilterNumber, and Options and ucList are FilterCombo, so comparisons against
        /// either spelling give the same result.
        /// </summary>
        Num = FilterNumber,
        Options = FilterCombo,
        UNKNOWN = None,
        ucList = FilterCombo,
    }
}
