/*
 * Carries the Text and Mode for a num-pad box request as plain settable properties. It has no
 * change notification, validation or defaults beyond the language's.
 */
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Controler.CtrlTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicUserManager;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class ShowNumPadBoxParams : ICtrlShowNumPadBoxParams
    {
        #region Properties

        #region Base property implementation
        public string Text { get; set; }
        public CtrlNumPadMode Mode { get; set; }
        


        #endregion
        #endregion
    }
}
