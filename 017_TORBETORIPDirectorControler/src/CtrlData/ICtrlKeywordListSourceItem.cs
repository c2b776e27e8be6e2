/*
 * Internal entry for a keyword list source: ID, name, and separate IsGrid and IsTree flags.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlKeywordListSourceItem
    {
        int ID { get; set; }
        String Name { get; set; }
        Boolean IsGrid { get; set; }
        Boolean IsTree { get; set; }
    }
}
