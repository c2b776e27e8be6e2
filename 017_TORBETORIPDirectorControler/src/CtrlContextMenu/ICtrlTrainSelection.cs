/*
 * Train selection menu bound by Guid to both a player logic object and a timeline logic object. It
 * lists trains flat and grouped, with one load command.
 */
using System.Windows.Input;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlContextMenu
{
    internal interface ICtrlTrainSelection : ICtrlContextMenuBase,
                                             ICtrlLogicActionView
    {
        #region Methods
        void SetCtrlLogicPlayerSF(System.Guid _CtrlLogicPlayerSFGuid);
        void SetCtrlLogicTimelineSF(System.Guid _CtrlLogicTimelineSFGuid);
        #endregion Methods

        #region Properties
        ObservableCollection<ICtrlAsset> TrainFlat { get; }
        /// <summary>
        /// Each string key maps to a Tuple of two asset collections, read as Item1 and Item2.
        /// </summary>
        ObservableDictionary<string, System.Tuple<ObservableCollection<ICtrlAsset>, ObservableCollection<ICtrlAsset>>> TrainHierarchy { get; }
        #endregion Properties

        #region Commands
        ICommand LoadTrainCommand { get; }
        #endregion Commands
    }
}
