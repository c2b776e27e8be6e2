/*
 * Describes one licence option, whose code and descriptions are read-only while its start date,
 * end date and status can be set.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicLicenceManagement
{
    internal interface ILogicLicenceOption
    {
        LogicLicenceCodeModule Code { get; }

        string Description { get; }

        DateTime StartDate { get; set; }

        DateTime EndDate { get; set; }

        LogicLicenceStatus Status { get; set; }

        string StatusDescription { get; }
    }

    /// <summary>
    /// NONE is 0, ADD0 to ADD3 are 100 to 400 and MAX0 to MAX3 are 1000 to 4000, so no two members
    /// share a value.
    /// </summary>
    internal enum LogicExtradataMask
    {
        NONE = 0x00,

        ADD0 = 0x00 + 100,

        ADD1 = 0x00 + 200,

        ADD2 = 0x00 + 300,

        ADD3 = 0x00 + 400,

        MAX0 = 0x00 + 1000,

        MAX1 = 0x00 + 2000,

        MAX2 = 0x00 + 3000,

        MAX3 = 0x00 + 4000
    }
}
