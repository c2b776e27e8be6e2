/*
 * Declares a cloneable choice entry with two int values, two display strings and a settable
 * Checked flag.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicChoiceValue : ICloneable
    {
        int Id { get; set; }
        String DisplayValue { get; set; }
        int Param { get; set; }
        String DisplayValueFilter { get; set; }
        Boolean Checked { get; set; }
    }
}
