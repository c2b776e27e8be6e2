using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// This structure represent the request of users for a Replacement in the Timeline
    /// </summary>   
    internal interface IDATimelineReplaceArg : IDATimelineArgBase
    {
        /// <summary>
        /// Valeur en Frame du guardband phisical a utiliser \n
        /// uniquement si UseGuardBand = TRUE
        /// </summary>   
        DataPrimitif<ushort> EditGuardBand { get; }

        /// <summary>
        /// Numero de camera du clip de grossissement\n
        /// uniquement si UseGrowingClip = TRUE
        /// </summary>   
        DataPrimitif<byte> GrowingClipCam { get; }
        /// <summary>
        /// Identifiant Louth du clip de grossissement\n
        /// uniquement si UseGrowingClip = TRUE
        /// represent the cam number of the growing clip ( if used in the Doctor)
        /// </summary>   
        DataPrimitif<string> GrowingClipName { get; }

        /// <summary>
        /// Nombre de clip d'a partir duquel le clip de grossissement démarre \n
        /// uniquement si UseGrowingClip = TRUE
        /// </summary>   
        DataPrimitif<ushort> GrowingNumClipLsm { get; }

        /// <summary>
        /// Point IRQ d'in du clip de remplacement \n
        /// uniquement en multi-tag
        /// </summary>   
        DataPrimitif<uint> InPointIrq { get; }

        /// <summary>
        /// Point IRQ d'in du clip audio de remplacement \n
        /// uniquement en multi-tag
        /// </summary>   
        DataPrimitif<uint> InPointIrqAudio { get; }

        /// <summary>
        /// Vaut TRUE si les machines sélectionnées doivent etre mutées,
        /// FALSE sinon.
        /// </summary>   
        DataPrimitif<byte> MuteOnSelectedTrack { get; }

        /// <summary>
        /// Bitmap des pistes  à switcher. 
        /// C'est sur cels pistes que seront appliqués les réglages volume/mute \n
        /// Exemple : Si piste 1 à 16 sont à On :  Mask = FFFF \n
        /// Si pistes 2, 4, 6, 10 sont à on : Mask = 0x014A
        /// </summary>   
        DataPrimitif<ushort> MuteTracks { get; }

        /// <summary>
        /// Nombre de tag de remplacement.\n
        /// Si NbrTag == 0 il s'agit d'un remplacement simple tag multi-track.\n
        /// Si NbrTag > 0 il s'agit d'un remplacement multi-tag.\n
        /// </summary>   
        DataPrimitif<byte> NbrTag { get; }
        /// <summary>
        /// Liste olean : array of ushort[5],\n
        /// Décalage en nombre de frame du point de remplacement par rapport au clip video a ajouter à la valeur de pre-roll.\n
        /// uniquement si NbrTags != 0
        /// </summary>       
        List<ushort> OffsetTC { get; set; }

        /// <summary>
        /// Point IRQ d'out du clip de remplacement \n
        /// uniquement en multi-tag
        /// </summary>   
        DataPrimitif<uint> OutPointIrq { get; }
        /// <summary>
        /// Valeur en Frame du pre-roll phisical a utiliser
        /// </summary>   
        DataPrimitif<ushort> PostRoll { get; }
        /// <summary>
        /// Valeur en Frame du pre-roll phisical a utiliser  \n
        /// </summary>   
        DataPrimitif<ushort> PreRoll { get; }

        /// <summary>
        /// Mode de remplacement \n
        /// - 0 = notification de replacement à jouer
        /// - 1 = notification de la programmation du remplacement
        /// </summary>   
        DataPrimitif<byte> ReplaceMode { get; }
        /// <summary>
        /// tableau des tags si NbrTags != 0
        /// </summary>   
        List<IDATimelineReplaceTagArg> Tags { get; set; }
        /// <summary>
        /// Vaut TRUE si le clip de grossissement est utilisé,
        /// FALSE sinon
        /// </summary>
        DataPrimitif<byte> UseGrowingClip { get; }
        /// <summary>
        /// Vaut TRUE si l'option overwrite suite est utilisée, 
        /// FALSE sinon.
        /// </summary>   
        DataPrimitif<byte> UseOverwrite { get; }
        /// <summary>
        /// Vaut TRUE si on souhaite que le remplacement soit joué,
        /// FALSE sinon.
        /// </summary>   
        DataPrimitif<byte> UseTake { get; }
    }
}
