using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Information sur une timeline en cours de copie
    /// </summary>
    internal interface IDATimelineInfoCopy : IDADataObjectBase<IDATimelineInfoCopy>
    {
        /// <summary>
        /// Numéro de la timeline source
        /// </summary>
        DataPrimitif<short> NumTLSource { get; }
        /// <summary>
        /// numéro de la machine (pour la timeline source)
        /// </summary>
        DataPrimitif<byte> NumMachineSource { get; }
        /// <summary>
        /// Numéro de la timeline cible
        /// </summary>
        DataPrimitif<short> NumTLDest { get; }
        /// <summary>
        /// Numéro de la machine (pour la timeline cible)
        /// </summary>
        DataPrimitif<byte> NumMachineDest { get; }
        /// <summary>
        /// Copie les clip en intégralité si TRUE ? ou uniquement les clip IN-OUT ??
        /// </summary>
        DataPrimitif<byte> CopyWithClip { get; }
        /// <summary>
        /// Copie tous les clip en commençant leur origine TC au timecode du trim-in si TRUE ?
        /// </summary>
        DataPrimitif<byte> ShortCopy { get; }
        /// <summary>
        /// Durée en trames du guard band 
        /// </summary>
        DataPrimitif<uint> Guardband { get; }
        /// <summary>
        /// Numéro de la page de destination (page courante, si exécuté depuis une console DIGA)
        /// </summary>
        DataPrimitif<short> NumPage { get; }
        /// <summary>
        /// Numéro de l'utilisateur qui a demandé la copie
        /// </summary>
        DataPrimitif<short> NumUser { get; }
        /// <summary>
        /// Nom de la timeline choisi dans l'éditeur
        /// </summary>
        DataPrimitif<string> TLName { get; }
        /// <summary>
        /// Count of clips of the track already copied; read with NbClipInTrackToBeCopied to follow
        /// progress, e.g. 3 of 12 clips done.
        /// </summary>
        DataPrimitif<short> ClipInTrack_Copied { get; }
        /// <summary>
        /// Total clips of the track to copy; zero means nothing to copy, so any ratio with
        /// ClipInTrack_Copied must guard against it.
        /// </summary>
        DataPrimitif<short> NbClipInTrackToBeCopied { get; }
        /// <summary>
        /// Error code of the copy processing, kept as a short like the timeline numbers.
        /// </summary>
        DataPrimitif<short> Processing_Error { get; }
        /// <summary>
        /// Byte flag, same convention as CopyWithClip and ShortCopy.
        /// </summary>
        DataPrimitif<byte> CopyRequestedByTLine { get; }
        /// <summary>
        /// Byte flag; IdClipOnAir is only defined when this is set.
        /// </summary>
        DataPrimitif<byte> ChannelOnAir { get; }
        /// <summary>
        /// Identifiant du ticket à supprimmer en fin de traitement (si le ticket doit être supprimé)
        /// </summary>
        DataPrimitif<uint> Ticket { get; }
        /// <summary>
        /// Copy progress of the current clip in percent, held in a ushort though meaningful values
        /// stay within 0 to 100.
        /// </summary>
        DataPrimitif<ushort> PercentClipCopying { get; }
        /// <summary>
        /// Ownership (applicatif expéditeur) de la notification REQ_COPY_TIMELINE.s
        /// \warning ownership est unique pour une tache de copie; il est envoyé lorsque la timeline est arrivée à destination
        /// </summary>
        DataPrimitif<uint> Ownership { get; }
        /// <summary>
        /// Byte flag telling whether duplicate clip IDs are accepted at the destination, as in the
        /// pull argument.
        /// </summary>
        DataPrimitif<byte> DuplicateRec { get; }
        /// <summary>
        /// IRQ element index, the same unsigned 32-bit point unit used by the insert and move
        /// arguments.
        /// </summary>
        DataPrimitif<uint> IRQElem { get; }
        /// <summary>
        /// Kept as a string, unlike the numeric identifiers around it.
        /// </summary>
        DataPrimitif<string> VarID { get; }
        /// <summary>
        /// Int, wider than the short timeline numbers NumTLSource and NumTLDest.
        /// </summary>
        DataPrimitif<int> OriginalPlaylistNum { get; }
        /// <summary>
        /// Int identifier, not the short timeline number used for source and destination.
        /// </summary>
        DataPrimitif<int> TimelineID { get; }
        /// <summary>
        /// \warning indéfini si ClipOnAir == FALSE
        /// </summary>
        char[] IdClipOnAir { get; set; }
        /// <summary>
        /// Clip identifier on the source side of the clip currently being copied.
        /// </summary>
        char[] IdClipCopyingSource { get; set; }
        /// <summary>
        /// Clip identifier on the destination side, paired with IdClipCopyingSource.
        /// </summary>
        char[] IdClipCopyingDest { get; set; }
    }
}
