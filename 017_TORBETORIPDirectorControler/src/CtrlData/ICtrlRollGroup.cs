using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// A roll group of players, identified by a byte ID and holding an observable player
    /// collection.
    /// </summary>
    interface ICtrlRollGroup
    {
        /// <summary>
        /// Roll Groupe ID
        /// </summary>
        Byte ID { get; }
        /// <summary>
        /// Roll Groupe Name
        /// </summary>
        String Name { get; }
        /// <summary>
        /// Observable collection Players
        /// </summary>
        ICtrlObservableCollection<ICtrlPlayerItem> Players { get;}
    }
}
