using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Private view of a logsheet controller, adding its logic source, its parent and load-state
    /// flags.
    /// </summary>
    internal interface ICtrlLogsheetPrivate: ICtrlLogsheetInternal, ICtrlLogsheet
    {
        /// <summary>
        /// Logic logsheet wrapped here; read-only.
        /// </summary>
        ILogicLogsheet SourceLogsheet { get; }

        /// <summary>
        /// Parent logsheet in private form, so code walking up the hierarchy keeps access to the
        /// parent's logic source; settable so it can be re-linked.
        /// </summary>
        ICtrlLogsheetPrivate ParentLogsheetPrivate { get; set; }

        /// <summary>
        /// This value can be changed on logic level by the LogIdFactory
        /// when the logsheet is saved.. so the value of the logsheet must be changed here
        /// so we gain access to this.. 
        /// </summary>
        bool LogIdsLoaded { get; }

        /// <summary>
        /// Gets a value indicating whether [are revelant media loaded].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [are revelant media loaded]; otherwise, <c>false</c>.
        /// </value>
        bool AreRevelantMediaLoaded { get; }

    }
}
