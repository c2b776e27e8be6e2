using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Argument de l'action Insert
    /// </summary>
    internal interface IDATimelineInsertArg : IDATimelineArgBase
    {
        /// <summary>
        /// Point IRQ du clip entrée (equivalent champ Irq ClipIn dans l'API Louth)
        /// </summary>
        DataPrimitif<uint> PointIRQIn { get; }
        
        /// <summary>
        /// Point IRQ du clip sortie (equivalent champ Irq ClipOut dans l'API Louth)
        /// </summary>
        DataPrimitif<uint> PointIRQOut { get; }
        /// <summary>
        /// Id Clip Louth (equivalent champ IdClip dans l'API Louth)
        /// </summary>
        DataPrimitif<string> ClipLouthID { get; }
        /// <summary>
        /// Time Code de départ du clip
        /// </summary>
        DataObject<TimeCode> ClipTCIn { get; }
        /// <summary>
        /// Time Code de sortie du clip
        /// </summary>
        DataObject<TimeCode> ClipTCOut { get; }
        /// <summary>
        /// Type de TC envoyé par le serveur LOUTH (equivalent champ TcType dans l'API Louth)
        /// </summary>
        DataPrimitif<byte> TcTypeTransmitted { get; }

        /// <summary>
        /// Si TRUE: l'insert est traité même en zone de sécurité; si FALSE, l'insert est rejeté s'il n'y a pas seulement PrerollTime dans le décodeur
        /// </summary>
        DataPrimitif<bool> InsertAtSecurityZone { get; }
        /// <summary>
        /// Utile uniquement si ShortOut != FFFF; 
        /// si TRUE : le dernier champ ou frame du clip joué est gelé en fin de clip, 
        /// si FALSE le clip jouera jusqu'à la fin
        /// </summary>
        DataPrimitif<byte> FreezeOnShortIn { get; }
        /// <summary>
        /// Si TRUE le nom du clip passé en argument est utilisé; S'il v vaut FALSE le nom du cip est celui de l'IdClip renvoyé par le serveur
        /// </summary>
        DataPrimitif<bool> UseClipName { get; }
        /// <summary>
        /// Nom du clip à passer au serveur
        /// </summary>
        DataPrimitif<string> ClipName { get; }
    }
}
