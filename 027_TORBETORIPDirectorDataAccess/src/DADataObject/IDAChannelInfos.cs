using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Objet generique channel
    /// </summary>
    internal interface IDAChannelInfos
    {
        
        /// <summary>
        /// Récupère ou met à jour le numéro de série du LSM
        /// </summary>
        /// <value>The LSM serial num.</value>        
        uint LsmSerialNum { get; set; }
        /// <summary>
        /// Récupére ou met à jour le nom du channel
        /// </summary>
        /// <value>The name.</value>        
        string Name { get; set; }
        /// <summary>
        /// Récupère ou met à jour l'id du multisource
        /// </summary>
        /// <value>The MS list ID.</value>        
        int? MSListID { get; set; }
        /// <summary>
        /// Récupère ou met à jour la position du multisource
        /// </summary>
        /// <value>The MS list pos.</value>        
        byte? MSListPos { get; set; }
        /// <summary>
        /// Récupère ou met à jour le type de multisource
        /// </summary>
        /// <value>The MS list type.</value>        
        byte? MSListType { get; set; }
        /// <summary>
        /// Récupère ou met à jour l'ID du fillkey si channel recorder
        /// </summary>
        /// <value>The fill key ID.</value>        
        int? FillKeyID { get; set; }
        /// <summary>
        /// Récupère ou met à jour la position du fill/key si channel recorder
        /// </summary>
        /// <value>The fill key pos.</value>        
        byte? FillKeyPos { get; set; }
        /// <summary>
        /// Récupère ou met à jour le type du fill/key si channel recorder
        /// 0 pour pas fill/key 1 pour fill 2 pour key )
        /// </summary>
        /// <value>The type of the fill key.</value>        
        byte? FillKeyType { get; set; }
        /// <summary>
        /// Récupère ou met à jour le numéro de serie du LSM du player
        /// </summary>
        /// <value>The player live train LSM SN.</value>        
        uint? PlayerLiveTrainLsmSN { get; set; }
        /// <summary>
        /// Récupère ou metà jour la caméra du player
        /// </summary>
        /// <value>The player live train camera.</value>        
        string PlayerLiveTrainCamera { get; set; }
        /// <summary>
        /// Récupère ou met à jour la synchro
        /// </summary>
        /// <value>The MS unsync.</value>        
        byte? MSUnsync { get; set; }
        /// <summary>
        /// Récupère ou met à jour le mode
        /// </summary>
        /// <value>The mode.</value>        
        CIPRemoteConstants.Mode? Mode { get; set; }
    }
}
