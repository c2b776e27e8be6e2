using System;
using System.Collections;

namespace KeywordOperations
{
	/// <summary>
    /// Comparateur de champ "Mot Directeur" pour efficacité du tri. <see cref="System.Collections.IComparer"/>
	/// </summary>
    internal class KWDComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Type de module pour le logguage
        /// </summary>
        private int m_LogType = 14;

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public KWDComparer()
		{
		}

        /// <summary>
        /// Compare deux mots directeurs par numéro, ou sinon comme chaînes de caractères.
        /// </summary>
        /// <param name="x">Premier élément</param>
        /// <param name="y">Second élément</param>
        /// <returns>Négatif, zéro ou positif</returns>
        public int Compare(object x, object y)
        {
            try
            {
			    // #### Ce sont des mots directeurs
			    try
			    {
				    // A cast failure on either argument drops to text comparison rather than
				    // mixing the two orderings.
				    CKeywordData kx = (CKeywordData)x;
				    CKeywordData ky = (CKeywordData)y;
				    // Subtraction can overflow for Num values far apart, e.g. int.MaxValue minus
				    // -1, flipping the sign.
				    return (kx.Num - ky.Num);
			    }
			    // #### Sinon, comparaison de chaînes de caractères
			    catch
			    {
				    // Used for non-keyword items; throws if the values are not mutually
				    // comparable, which the outer catch turns into an order by type name.
				    return CaseInsensitiveComparer.Default.Compare(x,y);
			    }
            }
            catch (Exception ex)
			{
                Log.CLog.Log.AddException(m_LogType,ex);
                // On failure, order by type name so that (x,y) and (y,x) give opposite results.
                return string.CompareOrdinal(x == null ? "" : x.GetType().FullName, y == null ? "" : y.GetType().FullName);
			}
        }
	}
}
