using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAFilter;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// interface de IDAClipStatusProviderCache static
    /// </summary>
    internal interface IDAClipStatusProviderCacheStatic
    {
        /// <summary>
        /// Methode qui permet de récuperer les information sur les clips dans une seule requête SQL
        /// </summary>
        /// <param name="_IDs">Liste des identifant des items a traiter</param>
        /// <param name="_ElementType">type d'élément (clip, F&K ...)</param>
        /// <returns>Liste des informations de base des clips(propriété retourné dans la thread passé en param)</returns>
        ReturnCodeGeneric<List<IDAClipStatusProviderCache>> GetClipStatusProviderCacheFromIDs(List<int> _IDs, DAElementType _ElementType);

        /// <summary>
        /// Return if clip has a Fill with Key
        /// </summary>
        /// <param name="_AssetID">AsssetItem ID.</param>
        /// <returns></returns>
        ReturnCodeGeneric<Boolean> IsFillAssetWithKey(int _AssetID);        
        
        /// <summary>
        /// Retourne si les clips sont copyable
        /// </summary>
        /// <param name="_Ids">Liste des clips</param>
        /// <param name="_ElementType">type d'élément (clip, F&K ...)</param>
        /// <returns></returns>
        ReturnCodeGeneric<Boolean> IsCopyAble(List<int> _Ids, DAElementType _ElementType);

        /// <summary>
        /// Retourne si le média est protégé en IP
        /// </summary>
        /// <param name="_ID">item id</param>
        /// <param name="_ElementType">type d'élément (clip, F&K ...)</param>
        /// <returns></returns>
        ReturnCodeGeneric<bool> IsIPProtected(int _ID, DAElementType _ElementType);

        /// <summary>
        /// Retourne si les clips sont linkable
        /// </summary>
        /// <param name="_Ids">Liste des clips</param>
        /// <param name="_ElementType">type d'élément (clip, F&K ...)</param>
        /// <returns></returns>
        ReturnCodeGeneric<Boolean> IsLinkAble(List<int> _Ids, DAElementType _ElementType);

        /// <summary>
        /// Retourne si les clips sont linkable
        /// </summary>
        /// <param name="_Ids">Liste des clips</param>
        /// <param name="_ElementType">type d'élément (clip, F&K ...)</param>
        /// <returns></returns>
        ReturnCodeGeneric<Boolean> IsUnLinkAble(List<int> _Ids, DAElementType _ElementType);

        /// <summary>
        /// Retourne si les clips sont linkable
        /// </summary>
        /// <param name="_Ids">Liste des clips</param>
        /// <param name="_ElementType">type d'élément (clip, F&K ...)</param>
        /// <returns></returns>
        ReturnCodeGeneric<Boolean> IsSendToArchive(List<int> _Ids, DAElementType _ElementType);

        /// <summary>
        /// Retourn si seul les timelines sont selectionne ou les storages name
        /// TimeLineLsmTimeLineNum != -1 pour les storages names
        /// TimeLineLsmTimeLineNum == -1 les trains
        /// N'utilisee que pour les timelines
        /// </summary>
        /// <param name="_Ids">Liste des ids des timelines</param>
        /// <param name="_ElementType">type d'élément (clip, F&K ...)</param>
        /// <returns>Si au moins un item est different de timeline, return false sinon true</returns>
        ReturnCodeGeneric<bool> IsOnlyTrainSelected(List<int> _Ids, DAElementType _ElementType);
    }
}
