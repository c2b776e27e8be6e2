using System.Collections;
using TORBETOR.IPDirector.Controler.CtrlFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Row contract that lets a derived row link to its father row and share its cells.
    /// </summary>
    interface ICtrlDataRowPrivate : ICtrlDataRowInternal
    {
        /// <summary>
        /// used to set a factory father row when initializing the derivated rows 
        /// ie: an edit has a media as a father
        /// factory
        /// </summary>
        void Set(ICtrlDataRowPrivate _row);

        /// <summary>
        /// To be called by its father when its father's DataCells are 
        /// aggregated with its DataCells
        /// </summary>
        void RaiseDataChanged();

        /// <summary>
        /// the father itself
        /// </summary>
        ICtrlDataRow Father
        {
            set; get;
        }

        /// <summary>
        /// collection's dataCells
        /// </summary>
        Hashtable DataCells
        {
            // Untyped Hashtable, so keys and values are not checked at compile time.
            set; get;
        }
    }
}
