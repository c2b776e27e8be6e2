using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Argument de l'action Insert Air Edit
    /// </summary>
    internal interface IDATimelineInsertAirEditArg : IDATimelineArgBase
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
        /// Nombre de champ de l'in d'un clip (equivalent champ ShortIn dans l'API Louth)
        /// </summary>
        DataPrimitif<uint> FieldShortIn { get; }

        /// <summary>
        /// Nombre de champ de l'out d'un clip (equivalent champ ShortOut dans l'API Louth)
        /// </summary>
        DataPrimitif<uint> FieldShortOut { get; }

        /// <summary>
        /// Si TRUE: l'insert est traité même en zone de sécurité; si FALSE, l'insert est rejeté s'il n'y a pas seulement PrerollTime dans le décodeur
        /// </summary>
        DataPrimitif<byte> InsertAtSecurityZone { get; }
        /// <summary>
        /// Utile uniquement si ShortOut != FFFF; 
        /// si TRUE : le dernier champ ou frame du clip joué est gelé en fin de clip, 
        /// si FALSE le clip jouera jusqu'à la fin
        /// </summary>
        DataPrimitif<byte> FreezeOnShortIn { get; }
    }
}
