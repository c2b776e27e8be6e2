using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Classe interface du clip
    /// </summary>
    internal interface IDAClip : IDADataObjectBase<IDAClip>
    {
        /// <summary>
        /// Rapport hauter largeur
        /// </summary>
        DataPrimitif<byte> AspectRatio
        { get; }

        /// <summary>
        /// Guid de l'asset version 4
        /// </summary>
        DataPrimitif<Guid> AssetGuid
        { get; }

        /// <summary>
        /// ID de l'asset
        /// </summary>
        DataPrimitif<int> AssetID
        { get; }

        /// <summary>
        /// Audio mode
        /// </summary>
        DataPrimitif<byte> AudioMode
        { get; }

        /// <summary>
        /// Type d'audio
        /// </summary>
        DataPrimitif<byte> AudioType
        { get; }

        /// <summary>
        /// Point d'entrée
        /// </summary>
        DataPrimitif<UInt32> BorneIn
        { get; }

        /// <summary>
        /// Point d'entrée de sauvegarde
        /// </summary>
        DataPrimitif<UInt32> BorneInBackUp
        { get; }

        /// <summary>
        /// Point de retour
        /// </summary>
        DataPrimitif<UInt32> BorneOut
        { get; }

        /// <summary>
        /// Point de retour de sauvegarde
        /// </summary>
        DataPrimitif<UInt32> BorneOutBackUp
        { get; }

        /// <summary>
        /// Camera
        /// </summary>
        DataPrimitif<char> Camera
        { get; }

        /// <summary>
        /// Camera preferentiel à lire
        /// </summary>
        DataPrimitif<byte> CameraPref
        { get; }

        /// <summary>
        /// maximum: video 0-> 15. film 1000 -> 1183
        /// </summary>
        DataPrimitif<Int32> Category
        { get; }

        /// <summary>
        /// Version du clip
        /// </summary>
        DataPrimitif<Int16> CClipVersion
        { get; }

        /// <summary>
        /// SID du material
        /// </summary>
        DataPrimitif<string> ClipLouthID
        { get; }

        /// <summary>
        /// Matériel du clip
        /// <remarks>Obsolete must be use clipLouthID</remarks>
        /// </summary>
        DataPrimitif<string> ClipMaterialID
        { get; }

        /// <summary>
        /// Traversée de nuit voir @Num_Day_Xsfer
        /// </summary>
        ///<value>True if it is true</value>
        DataPrimitif<bool> ClipOverTwoDays
        { get; }

        /// <summary>
        /// Nb de clip qui partage le Material ID
        /// </summary>
        DataPrimitif<Int16> ClipRedundancyCount
        { get; }

        /// <summary>
        /// True pour les clips créés pour des timelines. default = 0
        /// </summary>
        ///<value>True if it created for produce another material</value>
        DataPrimitif<bool> CreatedForTimeLine
        { get; }

        /// <summary>
        /// Differential status de l'enregistrement 
        /// 0 rien 1 annulé 2 pause normale 3 Trim en cours 4 dans la corbeille 5 le media associé existe pas
        /// 6 Message checking 7 Message pour les fichiers compressés verrouillé dans le cache 
        /// il faut payer
        /// </summary>
        DataEnum<CIPRemoteConstants.LsmClipStatus, byte> DiffStatus
        { get; }

        /// <summary>
        /// Lsmkey du media a l'affichage
        /// </summary>
        DataPrimitif<string> DisplayLsmKey
        { get; }

        /// <summary>
        /// Video Stéréo
        /// </summary>
        DataPrimitif<bool> DualStream
        { get; }

        /// <summary>
        /// Type d'entrée
        /// </summary>
        DataPrimitif<bool> EditIn
        { get; }

        /// <summary>
        /// Type de sortie
        /// </summary>
        DataPrimitif<bool> EditOut
        { get; }

        /// <summary>
        /// Nom du fichier udta
        /// </summary>
        DataPrimitif<string> FileName
        { get; }

        /// <summary>
        /// Guid du fill and key
        /// </summary>
        DataPrimitif<Guid> FillAndKeyGuid
        { get; }

        /// <summary>
        /// Louth id du fill and key
        /// </summary>
        DataPrimitif<string> FillAndKeyLouthID
        { get; }

        /// <summary>
        /// Type de fill and key
        /// </summary>
        DataPrimitif<byte> FillAndKeyType
        { get; }

        /// <summary>
        /// Provenance du clip
        /// </summary>
        DataEnum<CIPRemoteConstants.MakeClipSource, byte> FromChannelExplorer
        { get; }

        /// <summary>
        /// Guid unique pour l'ipdir
        /// </summary>
        DataPrimitif<Guid> GangGuid
        { get; }

        /// <summary>
        /// Guid du groupe
        /// </summary>
        DataPrimitif<string> GroupGuid
        { get; }

        /// <summary>
        /// type de cliper imagine pour faire les hilo :
        /// 1 pour AKI/AKB 2 pour AKP - 3 pour RockSolid HD 4 pour LiveS5
        /// </summary>
        DataPrimitif<byte> GroupType
        { get; }

        /// <summary>
        /// Louth ID
        /// </summary>
        DataPrimitif<string> HiLoLouthID
        { get; }

        /// <summary>
        /// -2 la vue haute. -1 la vue basse. 
        /// ces deux codes sont reservés à la vue haute (HD) et à la vue basse (HU)
        /// 0  qu'on vient d'attribuer au nouveau clip (lors du lancement de l'enregistrement)
        /// </summary>
        DataPrimitif<byte> HiLoType
        {
            // HiLoType is a byte, yet the summary lists -2 and -1 as reserved codes. Those
            // negative codes cannot be held by a byte as written, so check how values are stored
            // before relying on them.
            get;
        }

        /// <summary>
        /// informations sur la machine d'enregistrement. 
        /// IL operateur, Shelf ID, etc...
        /// </summary>
        IDAIDLSMEx IDLSMEx
        { get; }

        /// <summary>
        /// La position obsolete
        /// <remarks>Obsolete</remarks>
        /// </summary>
        DataPrimitif<byte> InterestLevel
        { get; }

        /// <summary>
        /// ID CDM du clip
        /// </summary>
        DataPrimitif<Int32> IPClipID
        { get; }

        /// <summary>
        /// Nom du media
        /// </summary>
        DataPrimitif<string> IPClipName
        { get; }

        /// <summary>
        /// format video de la modele LSM
        /// </summary>
        DataPrimitif<int> IpdVideoFormat
        { get; }

        /// <summary>
        /// Video 3D
        /// </summary>
        DataPrimitif<bool> Is3D
        { get; }

        /// <summary>
        /// Video DNxHD10b
        /// </summary>
        DataPrimitif<bool> IsDNxHD10b
        {
            // IsDNxHD10b is one of only two members of IDAClip with a setter; every other clip
            // property is read-only through this interface.
            get;
            // Since it is settable, anything that writes it through the interface changes the clip
            // in place, so callers that cache or compare clips must account for it.
            set;
        }

        /// <summary>
        /// Media est un train
        /// </summary>
        DataPrimitif<bool> IsTrain
        { get; }

        /// <summary>
        /// Visuels/mots clefs  obsoletes
        /// </summary>
        DataPrimitif<string>[] Keywords
        { get; }

        /// <summary>
        /// date de la dernière demande de création d’un nouveau clip à partir d’un clip de référence
        /// </summary>
        DataPrimitif<DateTime> LastCreationRequest
        { get; }

        /// <summary>
        /// duree maximum d'un clip (en frames)
        /// </summary>
        DataPrimitif<Int32> LimitDuration
        { get; }

        /// <summary>
        /// Point d'entrée en frame
        /// </summary>
        DataObject<TimeCode> LimitIn
        { get; }

        /// <summary>
        /// obsolete
        /// </summary>
        DataObject<TimeCode> LimitInTOD
        { get; }

        /// <summary>
        /// obsolete
        /// </summary>
        DataObject<TimeCode> LimitInUSR
        { get; }

        /// <summary>
        /// Point de retour en frame
        /// </summary>
        DataObject<TimeCode> LimitOut
        { get; }

        /// <summary>
        /// obsolete
        /// </summary>
        DataObject<TimeCode> LimitOutTOD
        { get; }

        /// <summary>
        /// obsolete
        /// </summary>
        DataObject<TimeCode> LimitOutUSR
        { get; }

        /// <summary>
        /// The modele LSM id du record
        /// </summary>
        DataPrimitif<short> LsmID
        { get; }

        /// <summary>
        /// numéro de serie XT
        /// </summary>
        DataPrimitif<UInt32> LsmSerialNum
        { get; }

        /// <summary>
        /// Creation date (obsolete, sauf IP+)
        /// </summary>
        DataPrimitif<DateTime> MaterialCreationDate
        { get; }

        /// <summary>
        /// Utilisé pour savoir pour sauvegarder le clip en fin de fonction
        /// </summary>
        bool MetadataWasChanged
        {
            // MetadataWasChanged is a bare bool, not a DataPrimitif, and it is settable. Per its
            // summary it tells the caller whether to save the clip at the end of the operation.
            get;
            // Whoever changes clip metadata must set this flag, otherwise the end-of-function save
            // is skipped.
            set;
        }

        /// <summary>
        /// Mode du clip godzilla 1080i50 HD422, 1080i50 HD420, 1080i50 HD420 422P@H14, 1080i50 HD420 422P@ML, 
        /// 720p50 HD420 422P@H14, 720p50 HD420 422P@ML, Godzilla HEVC, Godzilla H264, Godzilla H264 yuv422p10@ML
        /// </summary>
        DataEnum<CIPRemoteConstants.Mode, byte> Mode
        { get; }

        /// <summary>
        /// ID du multisource obsolete
        /// </summary>
        DataPrimitif<Int32> MSListID
        { get; }

        /// <summary>
        /// Position obsolete
        /// </summary>
        DataPrimitif<byte> MSListPos
        { get; }

        /// <summary>
        /// Nb de channel V/A
        /// </summary>
        DataEnum<CIPRemoteConstants.AssetItemSLSMType, byte> NbChannelAV
        { get; }

        /// <summary>
        /// nb de jours ecoules ou date de creation pour les dates en TOD. 0 le jour même
        /// </summary>
        DataPrimitif<int> NbDaysTOD
        { get; }

        /// <summary>
        /// nb de jours ecoules ou date de creation pour les dates en USR (UserBit). 0 le jour même
        /// </summary>
        DataPrimitif<int> NbDaysUSR
        { get; }

        /// <summary>
        /// Offset du clip distant
        /// </summary>
        DataPrimitif<Int64> OffsetTC
        { get; }

        /// <summary>
        /// Locked pour autres ports du LSM
        /// </summary>
        DataPrimitif<byte> OperationPending
        { get; }

        /// <summary>
        /// Media appartien à la personne
        /// </summary>
        DataPrimitif<string> Owner
        { get; }

        /// <summary>
        /// Type de TC primaire
        /// </summary>
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType
        { get; }

        /// <summary>
        /// Type de TC primaire de la source
        /// </summary>
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTypeTCSource
        { get; }

        /// <summary>
        /// profil de compression
        /// </summary>
        DataObject<IDAProfile> Profile
        { get; }

        /// <summary>
        /// Id du profil
        /// </summary>
        DataPrimitif<Int32> ProfileID
        { get; }

        /// <summary>
        /// Niveau d'accès du média
        /// </summary>
        DataEnum<CIPRemoteConstants.LsmClipProtectedStatus, short> ProtectedStatus
        { get; }

        /// <summary>
        /// ProtectIn is an unsigned 32-bit value, like BorneIn and BorneOut, and so cannot hold a
        /// negative point.
        /// </summary>
        DataPrimitif<UInt32> ProtectIn
        { get; }

        /// <summary>
        /// ProtectOut is unsigned 32-bit as well. When computing a span from ProtectIn to
        /// ProtectOut, subtract in a wider signed type so that out &lt; in gives a negative result
        /// rather than wrapping; for example 10 - 20 in UInt32 wraps to 4294967286.
        /// </summary>
        DataPrimitif<UInt32> ProtectOut
        { get; }

        /// <summary>
        /// 3= rouge, 2 =orange, 1= gris, 0=verd
        /// </summary>
        DataPrimitif<byte> ProtocolStatus
        { get; }

        /// <summary>
        /// Date de purge obsolete
        /// </summary>
        DataPrimitif<DateTime> PurgeDate
        { get; }

        /// <summary>
        /// 0
        /// </summary>
        DataPrimitif<byte> RetryCounter
        { get; }

        /// <summary>
        /// Type de TC secondaire
        /// </summary>
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> SecondaryType
        { get; }

        /// <summary>
        /// Object non implanté
        /// </summary>
        DataPrimitif<string> SortLsmKey1
        { get; }

        /// <summary>
        /// Object non implanté
        /// </summary>
        DataPrimitif<string> SortLsmKey2
        { get; }

        /// <summary>
        /// Object non implanté
        /// </summary>
        DataPrimitif<string> SortLsmKey3
        { get; }

        /// <summary>
        /// Object non implanté
        /// </summary>
        DataPrimitif<string> SortLsmKey4
        { get; }

        /// <summary>
        /// SID de la source
        /// </summary>
        DataPrimitif<string> SourceLouthID
        { get; }

        /// <summary>
        /// etiquette ou numero de ruban)
        /// </summary>
        DataPrimitif<string> SourceName
        { get; }

        /// <summary>
        /// Statut du clip en base. 0 - n'existe en principe pas (ne jamais le poster, juste le lire)
        /// 1 - en cours d'enregistrement 2 - etat normal) 3 - en cours de purge / effacement 99 - un morceau de clip utilisé pour Hilo
        /// </summary>
        DataPrimitif<byte> SQLStatus
        { get; }

        /// <summary>
        /// etiquette ou numero de ruban >>> A DESCIRE obsolete car remplacer par csr
        /// </summary>
        DataPrimitif<string> TapeID
        { get; }

        /// <summary>
        /// Dureé sans premier et dernier frame
        /// </summary>
        DataPrimitif<Int32> TCDuration
        { get; }

        /// <summary>
        /// Point d'entrée
        /// </summary>
        DataObject<TimeCode> TCIn
        { get; }

        /// <summary>
        /// Obsolete
        /// </summary>
        DataObject<TimeCode> TCInTOD
        { get; }

        /// <summary>
        /// Obsolete
        /// </summary>
        DataObject<TimeCode> TCInUSR
        { get; }

        /// <summary>
        /// TC Drop (ne sert pas)
        /// </summary>
        DataPrimitif<byte> TCNoDrop
        { get; }

        /// <summary>
        /// Point de sortie
        /// </summary>
        DataObject<TimeCode> TCOut
        { get; }

        /// <summary>
        /// Obsolete
        /// </summary>
        DataObject<TimeCode> TCOutTOD
        { get; }

        /// <summary>
        /// Obsolete
        /// </summary>
        DataObject<TimeCode> TCOutUSR
        { get; }

        /// <summary>
        /// Obsolete
        /// </summary>
        DataObject<TimeCode> TCSourceTOD
        { get; }

        /// <summary>
        /// Obsolete
        /// </summary>
        DataObject<TimeCode> TCSourceUSR
        { get; }

        /// <summary>
        /// Extra Metadonnée 
        /// </summary>
        DataPrimitif<string> ThirdParty_ID
        { get; }

        /// <summary>
        /// Path du thumb ref
        /// </summary>
        DataPrimitif<string> ThumbnailTCRefPath
        { get; }

        /// <summary>
        /// validité du clip. 0x00 : clip valide pret a etre joué
        /// 0x01 : channel already busy, 0x02 : Record in progress, 0x03 : NAV RTFMT Error, 0x04 : Port in use
        /// 0x10 : LSM in use, 0x11 : clip incompatible, 0x12 bad GUID (render), 0x13 clip off line
        /// 0x14 bad range in out, 0x15 bad sequence, 0x16 channel not present, 0x17 out of memory, 0x18 time out
        /// 0x19 lsm no present, 0x20 cdm request time out, 0x21 no license, 0x22 format clip != format shelf
        /// 0x23 clip closed ?, 0x24 no disk space available, 0x25 clip locked, 0x26 media not found
        /// 0x27 player not found, 0x28 bad video or audio format, 0x29 bad params, 0x30 no matching rule
        /// 0x31 code not implemanted, 0x32 external error, 0x50 : TV standard is not analog (omneon)
        /// 0x80
        /// </summary>
        DataPrimitif<byte> TrainValid
        { get; }

        /// <summary>
        /// Mot clef obsolete
        /// </summary>
        DataPrimitif<string> VarID
        { get; }

        /// <summary>
        /// Flag des VBI
        /// </summary>
        DataPrimitif<byte> VBI
        { get; }

        /// <summary>
        /// Taux de compression en pourcent
        /// </summary>
        DataPrimitif<UInt16> VideoCompressionRate
        { get; }

        /// <summary>
        /// Type de compression
        /// </summary>
        DataPrimitif<byte> VideoCompressionType
        { get; }

        /// <summary>
        /// format video de la modele LSM
        /// </summary>
        DataPrimitif<byte> VideoFormat
        { get; }

        /// <summary>
        /// Video frequency 1 =24 and 2=30
        /// </summary>
        DataPrimitif<byte> VideoFrequency
        { get; }

        /// <summary>
        /// Camera presentée
        /// </summary>
        DataPrimitif<char> VirtualCamera
        { get; }

        /// <summary>
        /// Lsm key du matériel à l'affichage
        /// </summary>
        DataPrimitif<string> VirtualDisplayLsmKey
        { get; }

        /// <summary>
        /// informations sur la machine d'enregistrement. 
        /// IL operateur, Shelf ID, etc...
        /// </summary>
        IDAIDLSMEx VirtualIDLSMEx
        { get; }

        /// <summary>
        /// Id du modele LSM
        /// </summary>
        DataPrimitif<short> VirtualLsmID
        { get; }

        /// <summary>
        /// numéro de serie XT
        /// </summary>
        DataPrimitif<UInt32> VirtualLsmSerialNum
        { get; }

        /// <summary>
        /// La position obsolete
        /// <remarks>Obsolete</remarks>
        /// </summary>
        DataPrimitif<string> VirtualSortLsmKey1
        { get; }

        /// <summary>
        /// Object non implanté
        /// </summary>
        DataPrimitif<string> VirtualSortLsmKey2
        { get; }

        /// <summary>
        /// Object non implanté
        /// </summary>
        DataPrimitif<string> VirtualSortLsmKey3
        { get; }

        /// <summary>
        /// Object non implanté
        /// </summary>
        DataPrimitif<string> VirtualSortLsmKey4
        { get; }

        /// <summary>
        /// Status of dynamic relinking (file existence) 0 - unknown 1 - found 2 - not found 3 - virtual media CR

        /// </summary>
        DataPrimitif<byte> XFileStatus
        { get; }

        /// <summary>
        /// Get or Set le type d'item 
        /// </summary>
        DataEnum<CIPRemoteConstants.AssetItemType, byte> AssetItemType
        { get; }

        /// <summary>
        /// Get le Guid qui identifie le media version 5
        /// </summary>
        DataPrimitif<Guid> Guid
        { get; }

        /// <summary>
        /// Media light
        /// </summary>
        DataPrimitif<Boolean> IsLight
        { get; }

        /// <summary>
        /// Compare le clip actuelle avec le clip en param 
        /// </summary>
        /// <param name="_clip">clip a comparer</param>
        /// <returns>Si les deux sont identique return true</returns>
        bool IsTheSameAs(IDAClip _clip);
    }
}
