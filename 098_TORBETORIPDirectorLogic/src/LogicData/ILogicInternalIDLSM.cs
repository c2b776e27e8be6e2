using TORBETOR.IPDirector.DataAccess.DADataObject;
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// 
    /// Définition d'un ILogicInternalIDLSM
    /// 
    /// </summary>
    internal interface ILogicInternalIDLSM : ILogicIDLSM, IEquatable<ILogicIDLSM>, IComparable, ICloneable
    {

        /// <summary>
        /// Return a DAObject from this
        /// </summary>
        /// <returns></returns>
        IDAIDLSM ToIDA();

    }
}
