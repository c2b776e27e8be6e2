using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface pour les méthodes static de la classe clip
    /// </summary>
    internal interface IDAClipStatic
    { 
        /// <summary>
        /// Retourne l'id du material si material est différent de clipMaterialID sinon 0
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <returns>MaterialID</returns>
        ReturnCodeGeneric<int> CheckAssetItemWithMediaMatID(int _AssetItemID);


        /// <summary>
        /// Retourne l'id du material si material est différent de clipMaterialID sinon 0
        /// </summary>
        /// <param name="assetItem"></param>
        /// <returns>MaterialID</returns>
        ReturnCodeGeneric<int> CheckAssetItemWithMediaMatID(IDAAssetItem assetItem);


        /// <summary>
        /// Insert un log sheet asset
        /// </summary>
        /// <param name="LogsheetID"></param>
        /// <param name="ProtectedMedia"></param>
        /// <param name="assetItem"></param>
        void InsertInLogsheetAsset(int LogsheetID, bool ProtectedMedia, IDAAssetItem assetItem);

        /// <summary>
        /// Get the clip information in elementary pls if Clip ID = 0 , return ReturnLevel.ERRORDATA
        /// </summary>
        /// <param name="_clipID">Clip Key</param>        
        /// <returns>Clip information object or null</returns>
        ReturnCodeGeneric<IDAClipInfoInElemPls> GetClipInfoInElemPls(int _clipID);

        /// <summary>
        /// Is Train
        /// </summary>
        /// <param name="_AssetItem">Asset Item ID</param>
        /// <returns>Is a train</returns>
        ReturnCodeGeneric<bool> IsTrain(int _AssetItem);

        /// <summary>
        /// Is Train
        /// </summary>
        /// <param name="_AssetItemIds">Item ids</param>
        /// <returns>Return Liste des id d'item qui ne sont pas des trains</returns>
        ReturnCodeGeneric<List<int>> IsTrain(List<int> _AssetItemIds);


        /// <summary>
        /// Retourne la liste de tous les bank et timelines d'un lsm et crée un asset pour eux
        /// </summary>
        /// <param name="_serialNum">SN du LSM</param>
        /// <returns>liste des clips, message</returns>
        ReturnCodeGeneric<Dictionary<String,IDAClip>> GetAllDBClipsOfAnXT(uint _serialNum);


        /// <summary>
        /// Vérifie si le nom du clip à changer ou non
        /// </summary>
        /// <param name="_oldName"></param>
        /// <param name="_newName"></param>
        /// <returns></returns>
        Boolean HasClipNameChanged(string _oldName, string _newName);


        /// <summary>
        /// Retourne si un média est protégé (is Locked) à path du statut de l'Asset
        /// </summary>
        /// <param name="_assetId"></param>
        /// <returns></returns>
        Boolean CheckIfProtectMedia(int _assetId);
    }
}
