using System.Collections;
using System.Text;

namespace RenlaNix
{
    public static class IEnumerableExtension
    {
        /// <summary>The items' texts, separated by _Separator (e.g. the IDs of an IN (...) list).</summary>
        public static string JoinToString(this IEnumerable _Items, string _Separator)
        {
            StringBuilder l_Text = new StringBuilder();
            foreach (object l_Item in _Items)
            {
                if (l_Text.Length > 0)
                    l_Text.Append(_Separator);
                l_Text.Append(l_Item);
            }
            return l_Text.ToString();
        }
    }
}
