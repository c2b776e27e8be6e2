/*
 * Describes a lightweight timeline entry as listed inside a bin, identified by Guid and carrying a
 * UserOrder value.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSTimelineInBin
    {
        Guid ID { get; set; }
        String Name { get; set; }
        String VarID { get; set; }
        Int32 LsmSerialNum { get; set; }
        String LsmTimelineNum { get; set; }
        Int32 UserOrder { get; set; }

    }
}
