/*
 * Internal filter contract that adds plugin save, load and remove, database-grid initialisation,
 * and a second set of layout methods beside the inherited ICtrlLogicLayout ones.
 */
using System.Collections.Generic;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Controler.CtrlLogicLayout;
using TORBETOR.IPDirector.Controler.CtrlFilter;

using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

namespace TORBETOR.IPDirector.Controler.CtrlLogicFilterSF
{
    internal interface ICtrlLogicFilterSFInternal : ICtrlLogicFilterSF, ICtrlLogicLayout
    {
        double SubHeaderWidth { get; set; }

        int RealRowNbDisplayed { get; }

        ILogicFilterManager LogicFilter { get; }

        /// <summary>
        /// These three Bis members repeat the signatures of the inherited layout methods under
        /// separate names, so both sets exist side by side.
        /// </summary>
        void SynchronousExecuteLayoutBeforeDisplayBis(List<ILogicLayoutTag> _layoutTags);

        ReturnCodeGeneric<List<ILogicLayoutTag>> ExecuteGetLayoutBis();

        void ASynchronousExecuteLayoutAfterDisplayBis(List<ILogicLayoutTag> _layoutTags);

        /// <summary>
        /// All three plugin methods are keyed on grid type, origin and origin id; only LoadOnPlugin
        /// also takes bin rules and a merge flag.
        /// </summary>
        ReturnCode SaveOnPlugin(LogicFilterType _PluginGrid, CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID);

        ReturnCode LoadOnPlugin(ILogicBinRules _BinRules, LogicFilterType _PluginGrid, CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID, bool _Merge);

        ReturnCode RemoveOnPlugin(LogicFilterType _PluginGrid, CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID);

        ReturnCode InitialisationCDB(List<ILogicLayoutTag> _layoutTags);

        ReturnCode InitialisationCDBForIpBrowse();
    }
}
