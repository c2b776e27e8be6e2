using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Interface grouppant les informations d'une notification d'action sur une timeline
    /// </summary>
    internal interface IDATimelineNotify : IDADataObjectBase<IDATimelineNotify>
    {
        /// <summary>
        /// Layout version of the notification, a single byte read before the other fields.
        /// </summary>
        DataPrimitif<byte> Version { get; }
        /// <summary>
        /// Type de l'instruction relative a une notification
        /// </summary>
        DataPrimitif<byte> Type { get; }
        /// <summary>
        /// Numéro d'instance de l'API
        /// </summary>
        DataPrimitif<byte> Instance { get; }
        /// <summary>
        /// Numéro d'utilisateur de l'API
        /// </summary>
        DataPrimitif<byte> NumUser { get; }
        /// <summary>
        /// Timeline number, signed short like the copy timeline numbers.
        /// </summary>
        DataPrimitif<short> NumTimeline { get; }
        /// <summary>
        /// Numéro de colonne prise comme référence
        /// </summary>
        DataPrimitif<short> TrackNumber { get; }
        /// <summary>
        /// Ticket associé au fill
        /// </summary>
        DataPrimitif<uint> TicketUser { get; }
        /// <summary>
        /// Identifiant unique de la notification
        /// </summary>
        DataPrimitif<ushort> ID { get; }
        /// <summary>
        /// IRQ d'entrée
        /// </summary>
        DataPrimitif<uint> IRQIn { get; }
        /// <summary>
        /// Identifiant Louth du clip
        /// </summary>
        DataPrimitif<string> ClipLouthID { get; }
        /// <summary>
        /// Time Code TC in de timeline element
        /// </summary>
        DataObject<TimeCode> TCIn { get; }
        /// <summary>
        /// Time Code TC out de timeline element
        /// </summary>
        DataObject<TimeCode> TCOut { get; }
        /// <summary>
        /// Type de TC transmis entre le server Louth et le contrôleur (usage habituel GMT)
        /// </summary>
        DataPrimitif<byte> TcTypeTransmitted { get; }
        /// <summary>
        /// Partie entière de la vitesse de lecture
        /// </summary>
        DataPrimitif<short> SpeedN { get; }
        /// <summary>
        /// Partie fractionnaire de la vitesse de lecture
        /// </summary>
        DataPrimitif<ushort> SpeedD { get; }
        /// <summary>
        /// Type d'effet appliqué pour la manipulation de temps
        /// </summary>
        DataPrimitif<byte> EffectType { get; }
        /// <summary>
        /// Durée de l'effet appliqué pour la manipulation de temps
        /// </summary>
        DataPrimitif<ushort> EffectDuration { get; }
        /// <summary>
        /// Position de l'effet par rapport au début du clip \warning la position de l'effet s'exprime en remplissage, ainsi l'effet démarre a une position spécifique et non au tout début du clip.
        /// </summary>
        DataPrimitif<ushort> EffectPos { get; }
        /// <summary>
        /// sous-frame sync offset of sync pair
        /// </summary>
        DataPrimitif<uint> Sync { get; }
        /// <summary>
        /// First offset of the affected range, an unsigned IRQ-style value.
        /// </summary>
        DataPrimitif<uint> FirstOffset { get; }
        /// <summary>
        /// Last offset of the affected range, paired with FirstOffset.
        /// </summary>
        DataPrimitif<uint> LastOffset { get; }
        /// <summary>
        /// offset between elements (counted in track, negative means upper track)
        /// </summary>
        DataPrimitif<int> Offset { get; }
        /// <summary>
        /// Code de notification d'action si traitement à échoué
        /// </summary>
        DataPrimitif<ushort> ReturnCode { get; }
        /// <summary>
        /// Numéro de l'erreur s'il y a lieu
        /// </summary>
        DataPrimitif<ushort> ErrorCode { get; }
        /// <summary>
        /// Bitmap mask containing machine "close to On air status" for the action (thumbnail checking is needed).
        /// Machine considered in this case are the one close to be on air and their thumbnail must be valid.
        /// </summary>
        DataPrimitif<uint> Bitmap { get; }
        /// <summary>
        /// Tag type in recursive action in the net
        /// </summary>
        DataPrimitif<byte> TagType { get; }
        /// <summary>
        /// Start IRQ point of a massive move; the move pattern is in, out, then target.
        /// </summary>
        DataPrimitif<uint> MassiveMoveIrqIn { get; }
        /// <summary>
        /// End IRQ point of the massive move range.
        /// </summary>
        DataPrimitif<uint> MassiveMoveIrqOut { get; }
        /// <summary>
        /// Target IRQ point where the massive move range lands.
        /// </summary>
        DataPrimitif<uint> MassiveMoveIrqTarget { get; }
        /// <summary>
        /// Freeze behaviour, a byte flag like FreezeOnShortIn in the insert arguments.
        /// </summary>
        DataPrimitif<byte> FreezeMode { get; }
        /// <summary>
        /// Paramètre associé à une action de type TAGACTION (DIGA uniquement)
        /// \warning 7 octets + 1 => gestion des OWP comme pour TAG_ACTION
        /// </summary>
        byte[] TagParam { get; set; }
        /// <summary>
        /// Informations d'en tête pour une notification d'action sur la Timeline
        /// </summary>
        IDATimelineHeaderNotify TimelineHeaderNotify { get; set; }
    }
}
