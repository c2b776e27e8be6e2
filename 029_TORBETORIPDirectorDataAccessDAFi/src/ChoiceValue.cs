/*
 * A selectable filter choice: an integer id, the text shown to the user, an optional separate text
 * used for filtering, and an extra integer parameter that defaults to -1.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    class ChoiceValue : IDAChoiceValue
    {
        public int Id { get; set; }
        public string DisplayValue { get; set; }
        public int Param { get; set; }

        private string m_DisplayValueFilter = string.Empty;
        public string DisplayValueFilter
        {
            get
            {
                // Only an exactly empty stored text falls back to DisplayValue; a null assigned
                // here is returned as null.
                if (m_DisplayValueFilter != string.Empty)
                {
                    return m_DisplayValueFilter;
                }
                else
                {
                    return DisplayValue;
                }
            }
            set
            {
                m_DisplayValueFilter = value;
            }
        }

        /// <summary>
        /// int.MinValue marks an absent id. This constructor passes an empty filter text, so
        /// DisplayValueFilter falls back to DisplayValue here.
        /// </summary>
        public ChoiceValue()
            : this(int.MinValue, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Builds an id-less choice whose filter text is the display text itself.
        /// </summary>
        public ChoiceValue(string _DisplayValue)
            : this(int.MinValue, _DisplayValue, "")
        {
        }

        public ChoiceValue(int _Id, string _DisplayValue, string _DisplayValueFilter = "", int _Param = -1)
        {
            Id = _Id;
            DisplayValue = _DisplayValue;
            DisplayValueFilter = _DisplayValueFilter;
            Param = _Param;
        }
    }
}
