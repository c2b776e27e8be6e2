/*
 * Declares a category contract: a settable Int32 ID paired with a settable Name.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicCategory
    {
        Int32 ID { get; set; }

        String Name { get; set; }
    }
}
