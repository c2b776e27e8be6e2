/*
 * Extends ILogicChoiceValue with settable fields for one choice: an integer Id and Param, a
 * display value with a separate filter form of it, and a Checked flag. It also adds conversion to
 * and from IDAChoiceValue, and cloning.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What ChoiceValue offers through this interface.
    /// </summary>
    internal interface ILogicChoiceValueInternal : ILogicChoiceValue
    {
        int Id { get; set; }
        string DisplayValue { get; set; }
        int Param { get; set; }
        string DisplayValueFilter { get; set; }
        bool Checked { get; set; }
        void From(IDAChoiceValue _obj);
        IDAChoiceValue To();
        object Clone();
    }
}
