/*
 * Adds to the internal and public token contracts two methods that cross between controller tokens
 * and ILogicToken, each taking a father on the opposite layer.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Private Version of Logsheetcontroller
    /// Logsheets are implemented as Token-Trees
    /// </summary>
    internal interface ICtrlTokenPrivate : ICtrlTokenInternal, ICtrlToken
    {
        /// <summary>
        /// Takes a logic-side token together with a controller-side father and returns nothing.
        /// </summary>
        void From(ILogicToken _obj, ICtrlTokenInternal _father);

        /// <summary>
        /// Takes a controller-side token with a logic-side father and returns an ILogicToken.
        /// </summary>
        ILogicToken To(ICtrlTokenInternal _token, ILogicToken _father);
    }
}
