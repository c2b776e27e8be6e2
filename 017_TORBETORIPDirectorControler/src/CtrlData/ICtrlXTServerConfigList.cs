using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// L'interface ICtrlXTServerConfigList
    /// </summary>
    internal interface ICtrlXTServerConfigList
    {
        /// <summary>
        /// Stockage des LSM Config en fonction de leur ID
        /// </summary>
        ObservableDictionary<int, ICtrlXTServerConfigInfo> Configs
        {
            // Configs, Names and Colors all use the same config ID as their key, so a config added
            // to one should be added to the others.
            get;
        }

        /// <summary>
        /// Stockage du nom des LSM Config en fonction de leur ID
        /// </summary>
        Dictionary<int, string> Names
        {
            get;
            set;
        }

        /// <summary>
        /// Stockage de la couleur des LSM Config en fonction de leur ID
        /// </summary>
        Dictionary<int, string> Colors
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut de L'instance de l'element LSMConfigInfo.
        /// </summary>
        ICtrlXTServerConfigInfo ActiveConfig
        {
            // The config that is in use now.
            get;
            set;
        }
    }

}
