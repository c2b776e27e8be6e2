using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Argument du remplacement (clip)
    /// </summary>
    internal interface IDATimelineReplaceTagArg : IDATimelineArgBase
    {
        /// <summary>
        /// Numéro de la piste. Dans le cas d'un remplacement multi-tag ce paramètre permet d'appliquer 1 clip source sur plusieurs pistes. \n
        /// Valeur ignorée lorsque MUTLITAG != 0
        /// </summary>
        DataPrimitif<ushort> TagTrack { get; }

        /// <summary>
        /// Indice du point d'entrée du clip dans la structure. Soit la position physique sur la piste vidéo
        /// </summary>
        DataPrimitif<uint> IRQIn { get; }

        /// <summary>
        /// DEPRECATED PARAMETER, FORMELY USED BY LICOC TO TRIGGER LIVE EDITING POINT
        /// </summary> 
        DataPrimitif<uint> Offset { get; }

        /// <summary>
        /// array of IPTimelineData[10], représente un lot d'autres informations nécessaires pour certains types de remplacement ( voir API)
        /// </summary>     
        byte[] Param { get; set; }
    }
}
