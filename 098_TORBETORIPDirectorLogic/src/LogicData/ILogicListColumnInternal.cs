using TORBETOR.IPDirector.DataAccess.DAFilter;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Définition d'un ILogicListColumnInternal
    /// 
    /// </summary>
    internal interface ILogicListColumnInternal : ILogicListColumn, IConvertible<IDAListColumn>
    {
        /// <summary>
        /// 
        /// Est-ce le dernier niveau (permet de savoir s'il faut ajoute les éléments low format ou high format)
        /// 
        /// </summary>
        bool IsLastLevel { get; set; }

        /// <summary>
        /// 
        /// Permet de voir l'index de la première colonne modifiable par l'utilisateur
        /// 
        /// </summary>
        int FirstMovableColumnIndex { get; }

        /// <summary>
        /// 
        /// Retourne un objet DA
        /// 
        /// </summary>
        /// <param name="_onlyVisible">true historiquement, et purement pour le DataGrid</param>
        /// <returns>un objet DA</returns>
        IDAListColumn To(bool _onlyVisible);
    }
}
