using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Parameters for updating the in and out fields of the playlist element identified by
    /// ElemGuid.
    /// </summary>
    internal interface ILogicUpdatePLaylistElemParams : ILogicActionParamsBase
    {
        /// <summary>
        /// idCLip : Guid de l Element
        /// </summary>
        Guid ElemGuid { get; set; }
        /// <summary>
        /// field IN à appliquer
        /// </summary>
        uint FieldIn { get; set; }
        /// <summary>
        /// field OUT à appliquer
        /// </summary>
        uint FieldOut { get; set; }
        /// <summary>
        /// Flag permettant de savoir si l on doit tester la valeur ou non
        /// </summary>
        bool CheckField { get; set; }
    }
}
