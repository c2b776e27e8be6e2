/*
 * Combines the internal and public ingest-group controller contracts into one assembly-internal
 * interface with a get-only property returning an ILogicIngestGroup.
 */
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using System.Xml.Serialization;
using System.Xml.Schema; 

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlIngestGroupPrivate: ICtrlIngestGroupInternal, ICtrlIngestGroup
    {        
        ILogicIngestGroup SourceIngestGroup { get; }
    }
}
