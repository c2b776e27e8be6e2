/*
 * Internal side of a controller logsheet: it is tied to an ILogicLogsheet, can be compared by
 * object or by integer ID, can be filled from a source logsheet, and can reload its logs.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlLogsheetInternal: ICtrlLogsheet, ICtrlDataBaseInternal<ICtrlLogsheetInternal, ILogicLogsheet>, IEquatable<ILogicLogsheet>, ICtrlDataBaseInternal<ILogicLogsheet>
    {
        bool Equals(int _logsheetID);
        void From(ILogicLogsheet _sourceLogsheet, bool _FromOnParentToo);
        void ReloadLogs();
    }
}
