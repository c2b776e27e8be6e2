using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{   
    /// <summary>
    /// Gestion des desc. de structure <see cref="BinRulesStat"/>
    /// </summary>
    internal class BinRulesStat : IDABinRulesStat
    {
        #region Properties

        /// <summary>
        /// Get Date
        /// </summary>
        public DateTime Date { get; private set; }

        /// <summary>
        /// Get Nb
        /// </summary>
        public int Nb { get; private set; }

        #endregion

        /// <summary>
        /// Constructeur de la classe <see cref="BinRulesStat"/>
        /// </summary>
        /// <param name="_date"><see cref="Date"/></param>
        /// <param name="_nb"><see cref="Nb"/></param>
        public BinRulesStat(DateTime _date, int _nb)
        {
            // Date and count are set only here and are read-only afterwards through private
            // setters.
            Date = _date;
            Nb = _nb;
        }

    }

}
