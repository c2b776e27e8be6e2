using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Move Timeline argument
    /// </summary>
    internal interface IDATimelineMoveArg : IDATimelineArgBase
    {
        /// <summary>
        /// Point IRQ du debut de la plage à déplacer
        /// </summary>
        DataPrimitif<uint> MoveInPointIrq { get; }
        /// <summary>
        /// Point IRQ de fin de la plage à déplacer
        /// </summary>
        DataPrimitif<uint> MoveOutPointIrq { get; }
        /// <summary>
        /// Point IRQ du nouveau point d'entrée du bloc à déplacer
        /// </summary>
        DataPrimitif<uint> MoveTargetPointIrq { get; }
        /// <summary>
        /// Track de départ du clip. Si déplacement tous piste ce champ est ignoré
        /// </summary>
        DataPrimitif<byte> MoveSourceTrack { get; }
        /// <summary>
        /// Track d'arrivée du clip. Si déplacement multi-piste ce champ sert d'offset entre la position de départ et la position d'arrivée
        /// \remark la valeur 99 est réservée à LSM et signifie que la timeline étant la target ou la source elle doit être l'unique timeline à être traitée
        /// </summary>
        DataPrimitif<byte> MoveTargetTrack { get; }
        /// <summary>
        /// Mode de déplacement :
        /// -   bit #1 : PositionRelative\n\n
        /// Si mis à dans ce mode le paramètre MoveTargetTrack et MoveTargetPointIrq ne définit plus \n
        /// le point d'arrivée du clip mais le déplacement vertical et horizontal que doit subir la sélection.
        /// Pour que la sélection soit déplacée de 2 minutes en avant et d 2 pistes plus haut (Track monte) MoveTargetPointIrq sera égale à la différence entre le point In des clips sélectionnés 
        /// et l'endroit où ils auront atteris. MoveTargetTrack sera egal à 2 \n
        /// En pratique cela signifie que le point d'arrivée, Target point, est définit dans un repere KL et non CM \n\n 
        ///
        /// -   bit #2 : PushMove\n\n
        /// Le déplacement se fait en mode EB
        /// </summary>
        DataPrimitif<byte> MoveMode { get; }
        /// <summary>
        /// Ecrite uniquement si MoveMode & PushMove et permet de limiter le déplacement à une piste particulière \n
        /// 0   -   Toutes les pistes sont impactées, y compris la piste source \n
        /// 1->99 - Piste unique impactée. La piste source fait office d'offset pour le calcul de la piste destination \n
        /// E.g si offsetTrack vaut 1, le clip déplacé sur track 1 atterira sur track 2.
        /// </summary>
        DataPrimitif<byte> OffsetTrack { get; }
        /// <summary>
        /// Décide de changer la tag A ou la tag B d'une clip lors d'un déplacement vertical \n
        /// 0: On ne change pas les tags  \n
        /// 1 : on change la tag A  \n
        /// 2 : on change la tag B
        /// </summary>
        DataPrimitif<byte> ChangeTags { get; }
    }
}
