using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Item du Move
    /// </summary>
    internal interface IDATimelineMoveItem:IDADataObjectBase<IDATimelineMoveItem>
    {
        /// <summary>
        /// Version de la structure. Champ permettant une retro compatibilité. \n
        /// 2 valeurs possibles pour l'instant : 0 ou 1  \n
        /// 0  : valeur des champs OnAir permet de connaitre que sélection de la page 1 \n
        /// 1  : valeur des champs OnAir ne permet plus de connaitre que selection de la page 1 (cas LSM, LSM peut piloter tous les OnAir)
        /// </summary>
        DataPrimitif<byte> StructVersion { get; }
        /// <summary>
        /// Indice du point In dans la liste des points In du timeline element \remark le timeline element contient 3 IN (clip / MARK / TAG)  \n
        /// Pour récupérer l'IRQ effectif (TCM) il suffit d'extraire l'IRQ du timeline element a l'indice donné ()
        /// </summary>
        DataPrimitif<uint> IRQIn { get; }
        /// <summary>
        /// Indice du point out de la plage a déplacer (overlapé ou non)
        /// </summary>
        DataPrimitif<uint> IRQOut { get; }
        /// <summary>
        /// Piste qui doit etre déplacé (overlapée ou non)
        /// </summary>
        DataPrimitif<ushort> Track { get; }
        /// <summary>
        /// Indice du nouveau point in, position où sera déplacée la plage
        /// </summary>
        DataPrimitif<uint> NewIRQIn { get; }
        /// <summary>
        /// Nouvelle piste, n° de la piste où sera déplacée la plage
        /// </summary>
        DataPrimitif<ushort> NewTrack { get; }
        /// <summary>
        /// Identifiant Guid du timeline element a déplacer
        /// </summary>
        DataPrimitif<string> GuidElem { get; }
    }
}
