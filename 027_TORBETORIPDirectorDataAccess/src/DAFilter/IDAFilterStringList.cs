#region "Using..."
using System;
using System.Collections.Generic;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAFilterStringList:IList<IDAFilterString>
    {
        /// <summary>
        /// Clear tous les filtres(string) associés à une origine
        /// </summary>
        /// <param name="_origin"></param>
        void RemoveFilterAll(DAFiltersOrigin _origin);
        /// <summary>
        /// Renvoi tous les filtres(String) associés à une origine
        /// </summary>
        /// <param name="_origin"></param>
        /// <returns></returns>
        List<IDAFilterString> GetByOrigin(DAFiltersOrigin _origin);
        /// <summary>
        /// Permet d'ajouter un Filtre(String) associé à une origine
        /// </summary>
        /// <param name="_origin"></param>
        /// <param name="_value"></param>
        void Add(DAFiltersOrigin _origin, String _value);
        /// <summary>
        /// Retourne true si le filtre(String) existe dans la liste sinon false;
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        bool Contains(String _value);
        /// <summary>
        /// Retourne la liste des filtres(Associés que à des chaines de caractères) sans les doublons
        /// </summary>
        /// <returns></returns>
        List<String> GetDistinctString();
        /// <summary>
        /// Verifie si l'origine existe dans la liste des filtres
        /// </summary>
        /// <param name="_filtersOrigin"></param>
        /// <returns></returns>
        bool ContainsFilterOrigin(DAFiltersOrigin _filtersOrigin);
        /// <summary>
        /// Verifie si l'un des origines existe autre que celle entré en paramettre
        /// </summary>
        /// <param name="_filtersOrigin"></param>
        /// <returns></returns>
        bool ContainsOtherFilterOrigin(DAFiltersOrigin _filtersOrigin);
    }
}
